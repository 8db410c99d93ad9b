namespace ClothingSales
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The record a BasicList event is about: ID 0 means a new one, Row is the checked grid row.
    /// A handler sets Done when it wrote the change, which reloads the list.
    /// </summary>
    public class BasicListEventArgs : EventArgs
    {
        public int ID;
        public DataGridViewRow Row;
        public bool Done;
    }

    /// <summary>
    /// Toolbar, edit fields and grid of the basic data forms, with frmSupplier's checked-row
    /// pattern: a cell click checks one row and shows it in the fields; 新增 saves the fields as a
    /// new record, 修改 saves them over the checked one, 删除 asks and deletes the checked one.
    /// </summary>
    public class BasicList : Panel
    {
        public Bar netBar;
        public ButtonItem btnAdd;
        public ButtonItem btnUpdate;
        public ButtonItem btnDelete;
        public ButtonItem btnExit;
        public FlowLayoutPanel panelEdit;
        public DataGridViewX gridView;
        public string Title;

        public event EventHandler LoadList;
        public event EventHandler<BasicListEventArgs> SaveItem;
        public event EventHandler<BasicListEventArgs> DeleteItem;
        public event EventHandler<BasicListEventArgs> ShowItem;

        /// <summary>
        /// title names a record in messages; exit adds the 取消 button that closes the form.
        /// </summary>
        public BasicList(string name, string title, bool exit)
        {
            this.Name = name;
            this.Title = title;
            this.gridView = new DataGridViewX();
            this.panelEdit = new FlowLayoutPanel();
            this.netBar = new Bar();
            this.btnAdd = this.AddButton("btnAdd", "新增", this.btnAdd_Click);
            this.btnUpdate = this.AddButton("btnUpdate", "修改", this.btnUpdate_Click);
            this.btnDelete = this.AddButton("btnDelete", "删除", this.btnDelete_Click);
            this.btnExit = this.AddButton("btnExit", "取消", this.btnExit_Click);
            this.btnExit.BeginGroup = true;
            this.btnExit.Visible = exit;
            this.gridView.AllowUserToAddRows = false;
            this.gridView.AllowUserToResizeRows = false;
            this.gridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridView.BackgroundColor = SystemColors.Window;
            this.gridView.Dock = DockStyle.Fill;
            this.gridView.MultiSelect = false;
            this.gridView.Name = "gridView";
            this.gridView.ReadOnly = true;
            this.gridView.RowHeadersVisible = false;
            this.gridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridView.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Check", HeaderText = "选择", FillWeight = 40f });
            this.AddColumn("ID", "ID").Visible = false;
            this.gridView.CellClick += new DataGridViewCellEventHandler(this.gridView_CellClick);
            this.panelEdit.AutoSize = true;
            this.panelEdit.Dock = DockStyle.Top;
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Visible = false;
            this.netBar.Dock = DockStyle.Top;
            this.netBar.Height = 25;
            this.netBar.Name = "netBar";
            this.netBar.Stretch = true;
            this.netBar.Style = eDotNetBarStyle.StyleManagerControlled;
            this.Dock = DockStyle.Fill;
            this.Controls.Add(this.gridView);
            this.Controls.Add(this.panelEdit);
            this.Controls.Add(this.netBar);
        }

        /// <summary>
        /// Adds a toolbar button before 取消.
        /// </summary>
        public ButtonItem AddButton(string name, string text, EventHandler click)
        {
            ButtonItem item = new ButtonItem();
            item.ButtonStyle = eButtonStyle.ImageAndText;
            item.Name = name;
            item.Text = text;
            item.Click += click;
            this.netBar.Items.Insert(this.btnExit == null ? this.netBar.Items.Count : this.netBar.Items.IndexOf(this.btnExit), item);
            return item;
        }

        public DataGridViewColumn AddColumn(string name, string header)
        {
            this.gridView.Columns.Add(name, header);
            return this.gridView.Columns[name];
        }

        /// <summary>
        /// Puts a label and its box in the edit fields, which show once they hold one.
        /// </summary>
        public T AddField<T>(string name, string label, T box, int width) where T : Control
        {
            LabelX lbl = new LabelX();
            lbl.AutoSize = true;
            lbl.Margin = new Padding(6, 7, 0, 0);
            lbl.Text = label;
            box.Name = name;
            box.Width = width;
            box.Margin = new Padding(0, 4, 6, 4);
            this.panelEdit.Controls.Add(lbl);
            this.panelEdit.Controls.Add(box);
            this.panelEdit.Visible = true;
            return box;
        }

        /// <summary>
        /// Adds a row; values start with the ID, then the added columns in order. It starts
        /// unchecked.
        /// </summary>
        public void AddRow(params object[] values)
        {
            object[] cells = new object[values.Length + 1];
            cells[0] = false;
            values.CopyTo(cells, 1);
            this.gridView.Rows.Add(cells);
        }

        /// <summary>
        /// The first checked row, or null when none is checked.
        /// </summary>
        public DataGridViewRow CheckedRow
        {
            get
            {
                foreach (DataGridViewRow row in this.gridView.Rows)
                {
                    if (Convert.ToBoolean(row.Cells["Check"].Value))
                    {
                        return row;
                    }
                }
                return null;
            }
        }

        public int CheckedID
        {
            get { return this.CheckedRow == null ? 0 : Convert.ToInt32(this.CheckedRow.Cells["ID"].Value); }
        }

        /// <summary>
        /// Clears the rows and the edit fields, then lets the form fill the rows again.
        /// </summary>
        public void Reload()
        {
            this.gridView.Rows.Clear();
            foreach (Control c in this.panelEdit.Controls)
            {
                if (c is TextBoxBase) c.Text = "";
                else if (c is ComboBox) ((ComboBox) c).SelectedIndex = -1;
                else if (c is CheckBox) ((CheckBox) c).Checked = false;
            }
            if (this.LoadList != null)
            {
                this.LoadList(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Refuses, with a message, an empty name or one the Core class's IsExits... check counts
        /// already; an edit that keeps the row's own name (column) is no duplicate. With no column
        /// the check always runs (it then leaves the record itself out).
        /// </summary>
        public bool NameOK(Control box, string what, Func<string, int> exists, BasicListEventArgs e, string column)
        {
            string name = box.Text.Trim();
            string msg = null;
            if (name.Length == 0)
            {
                msg = "请输入" + what + "!!";
            }
            else if ((e.Row == null || column == null || name != Convert.ToString(e.Row.Cells[column].Value)) && exists(name) > 0)
            {
                msg = what + "不能重复!!";
            }
            if (msg == null)
            {
                return true;
            }
            MessageBoxEx.Show(msg);
            box.Focus();
            return false;
        }

        /// <summary>
        /// Reads an amount; empty is 0, other text that is no number is refused with a message.
        /// </summary>
        public static bool MoneyOK(object text, string what, out decimal value)
        {
            string s = Convert.ToString(text).Trim();
            value = 0;
            if (s.Length == 0 || decimal.TryParse(s, out value))
            {
                return true;
            }
            MessageBoxEx.Show(what + "必须是数字!!");
            return false;
        }

        private bool Raise(EventHandler<BasicListEventArgs> handler, int id, DataGridViewRow row)
        {
            BasicListEventArgs e = new BasicListEventArgs { ID = id, Row = row };
            if (handler != null)
            {
                handler(this, e);
            }
            if (e.Done)
            {
                this.Reload();
            }
            return e.Done;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.Raise(this.SaveItem, 0, null);
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // No checked row: nothing happens, as in frmSupplier.
            DataGridViewRow row = this.CheckedRow;
            if (row != null)
            {
                this.Raise(this.SaveItem, this.CheckedID, row);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = this.CheckedRow;
            if ((row != null) && (MessageBoxEx.Show("您确定要删除所选择的" + this.Title + "？", "提醒", MessageBoxButtons.OKCancel) == DialogResult.OK))
            {
                this.Raise(this.DeleteItem, this.CheckedID, row);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.FindForm().Close();
        }

        private void gridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click (-1) changes nothing; otherwise only the clicked row stays checked.
            if (e.RowIndex >= 0)
            {
                foreach (DataGridViewRow row in this.gridView.Rows)
                {
                    row.Cells["Check"].Value = row.Index == e.RowIndex;
                }
                if (this.ShowItem != null)
                {
                    this.ShowItem(this, new BasicListEventArgs { ID = this.CheckedID, Row = this.gridView.Rows[e.RowIndex] });
                }
            }
        }
    }

    /// <summary>
    /// A basic data form holding one BasicList (list), loaded when the form shows; the form
    /// fills, saves and deletes its records.
    /// </summary>
    public abstract class frmBasicList : Office2007Form
    {
        protected BasicList list;

        protected frmBasicList(string title, string text, int width, int height)
        {
            this.list = new BasicList("list", title, true);
            this.list.LoadList += new EventHandler(this.list_LoadList);
            this.list.ShowItem += new EventHandler<BasicListEventArgs>(this.list_ShowItem);
            this.list.SaveItem += new EventHandler<BasicListEventArgs>(this.list_SaveItem);
            this.list.DeleteItem += new EventHandler<BasicListEventArgs>(this.list_DeleteItem);
            base.ClientSize = new Size(width, height);
            base.Controls.Add(this.list);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = text;
            this.Load += new EventHandler(this.frmBasicList_Load);
        }

        protected abstract void list_LoadList(object sender, EventArgs e);

        protected abstract void list_SaveItem(object sender, BasicListEventArgs e);

        protected abstract void list_DeleteItem(object sender, BasicListEventArgs e);

        /// <summary>
        /// Forms with edit fields fill them here from the clicked row.
        /// </summary>
        protected virtual void list_ShowItem(object sender, BasicListEventArgs e)
        {
        }

        private void frmBasicList_Load(object sender, EventArgs e)
        {
            this.list.Reload();
        }
    }

    /// <summary>
    /// A basic data form of groups (list, on the left) and the items of the checked group (items).
    /// </summary>
    public abstract class frmGroupList : frmBasicList
    {
        protected BasicList items;

        protected frmGroupList(string title, string text, string itemTitle) : base(title, text, 700, 420)
        {
            this.items = new BasicList("items", itemTitle, false);
            this.items.LoadList += new EventHandler(this.items_LoadList);
            this.items.ShowItem += new EventHandler<BasicListEventArgs>(this.items_ShowItem);
            this.items.SaveItem += new EventHandler<BasicListEventArgs>(this.items_SaveItem);
            this.items.DeleteItem += new EventHandler<BasicListEventArgs>(this.items_DeleteItem);
            this.list.Dock = DockStyle.Left;
            this.list.Width = 300;
            base.Controls.Add(this.items);
            this.items.BringToFront();
        }

        protected abstract void items_LoadList(object sender, EventArgs e);

        protected abstract void items_ShowItem(object sender, BasicListEventArgs e);

        protected abstract void items_SaveItem(object sender, BasicListEventArgs e);

        protected abstract void items_DeleteItem(object sender, BasicListEventArgs e);

        /// <summary>
        /// The checked group's ID for a new or edited item; with no group checked it says so and
        /// gives 0.
        /// </summary>
        protected int GroupID()
        {
            int id = this.list.CheckedID;
            if (id == 0)
            {
                MessageBoxEx.Show("请先选择" + this.list.Title + "!!");
            }
            return id;
        }
    }
}
