/*
 * Maintains operator accounts and the functions each one is denied. Load reads every function into
 * funcIds and lstFunc at matching positions, then fills the grid. Clicking a row loads that
 * operator into the edit panel and checks its denied functions. operId is the shared state: 0
 * means the panel holds a new operator, otherwise it holds the ID being edited, and save and
 * delete act on it. Saving writes the operator first, then replaces its rights with the checked
 * items.
 */
namespace ClothingSales
{
    using Core;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Operators (操作员信息) and, per operator, the functions (功能权限) denied to it (操作员权限):
    /// frmMain hides the control each denied function names, unless the operator is a master.
    /// A grid click shows an operator in the fields; 新增 clears them for a new one.
    /// </summary>
    public class frmOperator : Office2007Form
    {
        private Bar netBar;
        private ButtonItem btnAdd;
        private ButtonItem btnSave;
        private ButtonItem btnDelete;
        private ButtonItem btnExit;
        private DataGridViewX gridView;
        private Panel panelEdit;
        private TextBoxX txtAccount;
        private TextBoxX txtName;
        private TextBoxX txtPassword;
        private CheckBoxX chkMaster;
        private CheckedListBox lstFunc;
        /// <summary>
        /// funcIds[i] is the function ID of lstFunc item i. The two lists are filled together in
        /// Load and must keep the same order.
        /// </summary>
        private List<int> funcIds = new List<int>();
        /// <summary>
        /// 0 means the panel is for a new operator, and any other value is the ID of the one being
        /// edited.
        /// </summary>
        private int operId = 0;

        public frmOperator()
        {
            this.InitializeComponent();
        }

        private void frmOperator_Load(object sender, EventArgs e)
        {
            foreach (DataRow row in 功能权限.GetList(BaseForm.conn).Rows)
            {
                this.funcIds.Add(Convert.ToInt32(row["ID"]));
                this.lstFunc.Items.Add(row["功能名称"].ToString());
            }
            this.LoadList();
        }

        private void LoadList()
        {
            this.gridView.Rows.Clear();
            foreach (DataRow row in 操作员信息.GetList(BaseForm.conn).Rows)
            {
                // The values go in the order of the grid columns made in InitializeComponent: ID,
                // account, name, master.
                this.gridView.Rows.Add(row["ID"], row["操作员帐号"], row["操作员姓名"], row["IsMaster"]);
            }
        }

        private void gridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            // The operator is read again by ID rather than from the grid cells, because the grid
            // has no password column.
            操作员信息 info = 操作员信息.GetInfoByUserID(Convert.ToInt32(this.gridView.Rows[e.RowIndex].Cells["ID"].Value), BaseForm.conn);
            this.operId = info.ID;
            this.txtAccount.Text = info.操作员帐号;
            this.txtName.Text = info.操作员姓名;
            this.txtPassword.Text = info.密码;
            this.chkMaster.Checked = info.IsMaster;
            List<int> denied = new List<int>();
            foreach (DataRow row in 操作员权限.GetListByOperID(info.ID, BaseForm.conn).Rows)
            {
                denied.Add(Convert.ToInt32(row["功能ID"]));
            }
            // Each item is set explicitly, checked or not, so checks from the operator shown
            // before do not carry over.
            for (int i = 0; i < this.funcIds.Count; i++)
            {
                this.lstFunc.SetItemChecked(i, denied.Contains(this.funcIds[i]));
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.operId = 0;
            this.txtAccount.Text = this.txtName.Text = this.txtPassword.Text = "";
            this.chkMaster.Checked = false;
            for (int i = 0; i < this.lstFunc.Items.Count; i++)
            {
                this.lstFunc.SetItemChecked(i, false);
            }
            this.txtAccount.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string account = this.txtAccount.Text.Trim();
            // Only the account is required. Name and password may be empty, and the password is
            // not trimmed.
            if (account.Length == 0)
            {
                MessageBoxEx.Show("请输入操作员帐号!!");
                this.txtAccount.Focus();
                return;
            }
            操作员信息 info = (this.operId == 0) ? new 操作员信息() : 操作员信息.GetInfoByUserID(this.operId, BaseForm.conn);
            // The duplicate check runs for a new operator, or when an existing one's account
            // changed, so saving again under its own account does not clash with itself.
            if ((this.operId == 0 || account != info.操作员帐号) && 操作员信息.IsExitsAccount(account, BaseForm.conn) > 0)
            {
                MessageBoxEx.Show("操作员帐号不能重复!!");
                this.txtAccount.Focus();
                return;
            }
            info.操作员帐号 = account;
            info.操作员姓名 = this.txtName.Text.Trim();
            info.密码 = this.txtPassword.Text;
            info.IsMaster = this.chkMaster.Checked;
            // Add returns the new ID. An update keeps operId when it reports more than 0 rows, and
            // otherwise yields 0, which is treated as an error.
            int id = (this.operId == 0) ? info.Add(BaseForm.conn) : (info.Update(BaseForm.conn) > 0 ? this.operId : 0);
            if (id <= 0)
            {
                MessageBoxEx.Show("系统出错,请稍后再试!!");
                return;
            }
            // The rights are replaced: all go, then the checked functions are denied again.
            操作员权限.Delete(id, BaseForm.conn);
            // CheckedIndices are positions in lstFunc and map to function IDs through funcIds.
            foreach (int i in this.lstFunc.CheckedIndices)
            {
                操作员权限 right = new 操作员权限();
                right.操作员ID = id;
                right.功能ID = this.funcIds[i];
                right.Add(BaseForm.conn);
            }
            // After a new operator is saved, operId takes its ID, so a second save updates it
            // instead of adding another.
            this.operId = id;
            this.LoadList();
            MessageBoxEx.Show("保存成功!");
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.operId == 0)
            {
                return;
            }
            // The logged-in operator cannot delete its own account.
            if (BaseForm.LoginUser != null && BaseForm.LoginUser.ID == this.operId)
            {
                MessageBoxEx.Show("不能删除当前登录的操作员!!");
                return;
            }
            // Rights are removed only after the operator delete reports a row. btnAdd_Click then
            // clears the panel and sets operId back to 0.
            if (MessageBoxEx.Show("您确定要删除所选择的操作员？", "提醒", MessageBoxButtons.OKCancel) == DialogResult.OK && 操作员信息.Delete(this.operId, BaseForm.conn) > 0)
            {
                操作员权限.Delete(this.operId, BaseForm.conn);
                this.btnAdd_Click(sender, e);
                this.LoadList();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Puts a label at x 8, 3 px lower so it lines up with the box text, and the box at x 80
        /// with width 170 at the same y. It returns the box typed as passed in.
        /// </summary>
        private T AddField<T>(string label, T box, int y) where T : Control
        {
            this.panelEdit.Controls.Add(new LabelX { Text = label, Location = new Point(8, y + 3), AutoSize = true });
            box.Location = new Point(80, y);
            box.Width = 170;
            this.panelEdit.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// The grid is added before the panel and the bar, so its Fill dock takes only the space
        /// left by the right-docked panel and the top-docked bar.
        /// </summary>
        private void InitializeComponent()
        {
            this.netBar = new Bar();
            this.btnAdd = new ButtonItem { Name = "btnAdd", Text = "新增", ButtonStyle = eButtonStyle.ImageAndText };
            this.btnSave = new ButtonItem { Name = "btnSave", Text = "保存", ButtonStyle = eButtonStyle.ImageAndText };
            this.btnDelete = new ButtonItem { Name = "btnDelete", Text = "删除", ButtonStyle = eButtonStyle.ImageAndText };
            this.btnExit = new ButtonItem { Name = "btnExit", Text = "关闭", ButtonStyle = eButtonStyle.ImageAndText, BeginGroup = true };
            this.gridView = new DataGridViewX();
            this.panelEdit = new Panel();
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.netBar.Items.AddRange(new BaseItem[] { this.btnAdd, this.btnSave, this.btnDelete, this.btnExit });
            this.netBar.Dock = DockStyle.Top;
            this.netBar.Name = "netBar";
            this.netBar.Height = 25;
            this.gridView.AllowUserToAddRows = false;
            this.gridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridView.BackgroundColor = SystemColors.Window;
            this.gridView.Dock = DockStyle.Fill;
            this.gridView.MultiSelect = false;
            this.gridView.Name = "gridView";
            this.gridView.ReadOnly = true;
            this.gridView.RowHeadersVisible = false;
            this.gridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridView.Columns.Add("ID", "ID");
            this.gridView.Columns["ID"].Visible = false;
            this.gridView.Columns.Add("Account", "操作员帐号");
            this.gridView.Columns.Add("UserName", "操作员姓名");
            this.gridView.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Master", HeaderText = "超级管理员" });
            this.gridView.CellClick += new DataGridViewCellEventHandler(this.gridView_CellClick);
            this.panelEdit.Dock = DockStyle.Right;
            this.panelEdit.Width = 270;
            this.txtAccount = this.AddField("操作员帐号:", new TextBoxX { Name = "txtAccount" }, 10);
            this.txtName = this.AddField("操作员姓名:", new TextBoxX { Name = "txtName" }, 38);
            this.txtPassword = this.AddField("密码:", new TextBoxX { Name = "txtPassword", PasswordChar = '*' }, 66);
            this.chkMaster = this.AddField("", new CheckBoxX { Name = "chkMaster", Text = "超级管理员(不受权限限制)" }, 94);
            this.lstFunc = this.AddField("禁用功能:", new CheckedListBox { Name = "lstFunc", CheckOnClick = true, Height = 230 }, 124);
            this.ClientSize = new Size(640, 400);
            this.Controls.Add(this.gridView);
            this.Controls.Add(this.panelEdit);
            this.Controls.Add(this.netBar);
            this.Font = new Font("宋体", 9f);
            this.MaximizeBox = false;
            this.Name = "frmOperator";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "操作员管理";
            this.Load += new EventHandler(this.frmOperator_Load);
        }
    }
}
