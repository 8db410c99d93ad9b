namespace ClothingSales
{
    using Core;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.Editors.DateTimeAdv;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Shared layout of the stock forms: a row of fields and buttons at the top (bar) over grids
    /// whose column names are the data columns they show.
    /// </summary>
    public class frmStockBase : Office2007Form
    {
        protected FlowLayoutPanel bar;
        protected DateTimeInput dtBegin;
        protected DateTimeInput dtEnd;

        protected void InitializeBase(string title, int width, int height)
        {
            this.bar = new FlowLayoutPanel();
            this.bar.Dock = DockStyle.Top;
            this.bar.Height = 34;
            this.bar.Padding = new Padding(4, 4, 4, 0);
            base.Controls.Add(this.bar);
            base.ClientSize = new Size(width, height);
            base.StartPosition = FormStartPosition.CenterScreen;
            base.MinimizeBox = false;
            this.Font = new Font("宋体", 9f);
            this.Text = title;
        }

        /// <summary>
        /// A grid docked as given; each column is "name" or "name:header", a name ending in ID is a
        /// hidden key, and only the columns named in editable take input.
        /// </summary>
        protected DataGridViewX NewGrid(string name, DockStyle dock, string editable, params string[] columns)
        {
            DataGridViewX grid = new DataGridViewX();
            grid.Name = name;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.BackgroundColor = Color.White;
            grid.GridColor = Color.FromArgb(208, 215, 229);
            grid.Dock = dock;
            foreach (string c in columns)
            {
                string[] p = c.Split(':');
                int i = grid.Columns.Add(p[0], p[p.Length - 1]);
                grid.Columns[i].Visible = !p[0].EndsWith("ID");
                grid.Columns[i].ReadOnly = Array.IndexOf(editable.Split(','), p[0]) < 0;
                grid.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            base.Controls.Add(grid);
            grid.BringToFront();
            return grid;
        }

        protected ButtonX NewButton(string name, string text, EventHandler click)
        {
            ButtonX btn = new ButtonX();
            btn.Name = name;
            btn.Text = text;
            btn.AutoSize = true;
            btn.Click += click;
            this.bar.Controls.Add(btn);
            return btn;
        }

        /// <summary>A labelled field of the bar.</summary>
        protected T NewField<T>(string name, string label, int width) where T : Control, new()
        {
            LabelX lbl = new LabelX();
            lbl.Text = label;
            lbl.AutoSize = true;
            lbl.Margin = new Padding(6, 7, 0, 0);
            this.bar.Controls.Add(lbl);
            T field = new T();
            field.Name = name;
            field.Width = width;
            this.bar.Controls.Add(field);
            return field;
        }

        protected ComboBoxEx NewCombo(string name, string label, int width)
        {
            ComboBoxEx cbo = this.NewField<ComboBoxEx>(name, label, width);
            cbo.DropDownStyle = ComboBoxStyle.DropDownList;
            return cbo;
        }

        /// <summary>The period of the report forms: its dates (this month so far) and 查询, 关闭.</summary>
        protected void NewPeriod(EventHandler query)
        {
            this.dtBegin = this.NewField<DateTimeInput>("dtBegin", "开始日期", 100);
            this.dtBegin.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            this.dtEnd = this.NewField<DateTimeInput>("dtEnd", "结束日期", 100);
            this.NewButton("btnQuery", "查询", query);
            this.NewButton("btnExit", "关闭", new EventHandler(this.btnExit_Click));
        }

        /// <summary>Binds a combo to a table: shows one column, its value is the ID.</summary>
        internal static void Bind(ComboBoxEx cbo, DataTable table, string display)
        {
            cbo.DisplayMember = display;
            cbo.ValueMember = "ID";
            cbo.DataSource = table;
        }

        internal static int SelectedID(ComboBoxEx cbo)
        {
            return cbo.SelectedValue == null ? 0 : Convert.ToInt32(cbo.SelectedValue);
        }

        /// <summary>Adds a grid row per table row, each cell from the table column of its name.</summary>
        protected static void Fill(DataGridView grid, DataTable table)
        {
            grid.Rows.Clear();
            foreach (DataRow dr in table.Rows)
            {
                int i = grid.Rows.Add();
                foreach (DataGridViewColumn col in grid.Columns)
                    if (table.Columns.Contains(col.Name))
                        grid.Rows[i].Cells[col.Index].Value = dr[col.Name];
            }
        }

        protected static int CellInt(DataGridViewRow row, string col)
        {
            object v = row.Cells[col].Value;
            return (v == null || v == DBNull.Value) ? 0 : Convert.ToInt32(v);
        }

        /// <summary>
        /// Reads a whole number of at least 0 from a cell; an empty cell gives -1 when empty is allowed.
        /// Anything else is refused with a message naming the row, and gives false.
        /// </summary>
        protected static bool ReadQuantity(DataGridViewRow row, string col, bool emptyAllowed, out int number)
        {
            string text = Convert.ToString(row.Cells[col].Value).Trim();
            number = -1;
            if ((text == "" && emptyAllowed) || (int.TryParse(text, out number) && number >= 0))
                return true;
            MessageBoxEx.Show(string.Format("第{0}行的{1}不正确，请输入0或正整数。", row.Index + 1, row.DataGridView.Columns[col].HeaderText), "提示");
            row.DataGridView.CurrentCell = row.Cells[col];
            return false;
        }

        /// <summary>An operator is logged in when the program runs; 0 when none is (tests).</summary>
        protected static int OperatorID
        {
            get { return BaseForm.LoginUser == null ? 0 : BaseForm.LoginUser.ID; }
        }

        protected void btnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>A period ending before it starts is refused with a message.</summary>
        protected bool ReadRange()
        {
            if (this.dtEnd.Value.Date >= this.dtBegin.Value.Date)
            {
                return true;
            }
            MessageBoxEx.Show("结束日期不能早于开始日期。", "提示");
            return false;
        }
    }
}
