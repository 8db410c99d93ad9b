/*
 * Base form for entering opening amounts in a grid. On load it clears the grid and the subclass
 * fills it through LoadRows. 保存 commits the cell being edited, checks every non-empty cell of the
 * editable columns as a decimal, and only then calls SaveRow for each row. It then reloads the
 * grid from LoadRows.
 */
namespace ClothingSales
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Opening balances entered in a grid (frmQCYSYF, frmQCXJYH): the editable columns hold
    /// amounts; 保存 checks them all, then writes every row through SaveRow.
    /// </summary>
    public abstract class frmBeginMoney : Office2007Form
    {
        private Bar netBar;
        private ButtonItem btnSave;
        private ButtonItem btnExit;
        protected DataGridViewX gridView;

        protected frmBeginMoney(string title)
        {
            this.InitializeComponent();
            this.Text = title;
        }

        /// <summary>Adds the rows; values in column order, the hidden ID first.</summary>
        protected abstract void LoadRows();

        /// <summary>
        /// Called once per grid row, only after every editable cell has passed the number check.
        /// </summary>
        protected abstract void SaveRow(DataGridViewRow row);

        /// <summary>
        /// The ReadOnly flag set here also decides which cells btnSave_Click checks as numbers.
        /// Editable columns are shaded light yellow.
        /// </summary>
        protected void AddColumn(string name, string header, bool edit)
        {
            this.gridView.Columns.Add(name, header);
            this.gridView.Columns[name].ReadOnly = !edit;
            if (edit)
            {
                this.gridView.Columns[name].DefaultCellStyle.BackColor = Color.LightYellow;
            }
        }

        /// <summary>An amount cell; an empty one is 0.</summary>
        protected static decimal Money(DataGridViewRow row, string column)
        {
            string text = Convert.ToString(row.Cells[column].Value).Trim();
            // decimal.Parse throws on text that is not a number. btnSave_Click turns such text
            // away in editable columns before any SaveRow runs.
            return text.Length == 0 ? 0 : decimal.Parse(text);
        }

        private void frmBeginMoney_Load(object sender, EventArgs e)
        {
            // Clearing first keeps the reload after a save from doubling the rows.
            this.gridView.Rows.Clear();
            this.LoadRows();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // EndEdit commits the value of a cell still being edited, so that value is checked and
            // saved too.
            this.gridView.EndEdit();
            decimal money;
            foreach (DataGridViewRow row in this.gridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    string text = Convert.ToString(cell.Value).Trim();
                    // Empty cells pass and read as 0 through Money. Read-only cells are never
                    // checked.
                    if (!cell.OwningColumn.ReadOnly && text.Length > 0 && !decimal.TryParse(text, out money))
                    {
                        MessageBoxEx.Show(cell.OwningColumn.HeaderText + "必须是数字!!");
                        this.gridView.CurrentCell = cell;
                        return;
                    }
                }
            }
            // Saving starts only after the whole grid has passed, so one bad cell leaves every row
            // unsaved.
            foreach (DataGridViewRow row in this.gridView.Rows)
            {
                this.SaveRow(row);
            }
            this.frmBeginMoney_Load(sender, e);
            MessageBoxEx.Show("保存成功!");
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.netBar = new Bar();
            this.btnSave = new ButtonItem { Name = "btnSave", Text = "保存", ButtonStyle = eButtonStyle.ImageAndText };
            this.btnExit = new ButtonItem { Name = "btnExit", Text = "关闭", ButtonStyle = eButtonStyle.ImageAndText, BeginGroup = true };
            this.gridView = new DataGridViewX();
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.netBar.Items.AddRange(new BaseItem[] { this.btnSave, this.btnExit });
            this.netBar.Dock = DockStyle.Top;
            this.netBar.Name = "netBar";
            this.netBar.Height = 25;
            this.gridView.AllowUserToAddRows = false;
            this.gridView.AllowUserToDeleteRows = false;
            this.gridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridView.BackgroundColor = SystemColors.Window;
            this.gridView.Dock = DockStyle.Fill;
            this.gridView.Name = "gridView";
            this.gridView.RowHeadersVisible = false;
            this.gridView.Columns.Add("ID", "ID");
            this.gridView.Columns["ID"].Visible = false;
            this.ClientSize = new Size(640, 360);
            this.Controls.Add(this.gridView);
            this.Controls.Add(this.netBar);
            this.Font = new Font("宋体", 9f);
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.frmBeginMoney_Load);
        }
    }
}
