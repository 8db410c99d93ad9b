/*
 * Lists supplier records in a grid and lets the user add, edit or delete one. Clicking a row sets
 * the Check column so that only one row is checked. The edit and delete buttons act on the first
 * checked row's hidden ID. Each successful action calls the Load handler again, which rebuilds the
 * grid from the data source.
 */
namespace ClothingSales
{
    using Core;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmSupplier : Office2007Form
    {
        private IContainer components;
        private DataGridViewTextBoxColumn Address;
        private ButtonItem btnAdd;
        private ButtonItem btnDelete;
        private ButtonItem btnExit;
        private ButtonItem btnUpdate;
        /// <summary>
        /// Marks the selected row. It is read-only, so only gridView_CellClick and a reload change
        /// it.
        /// </summary>
        private DataGridViewCheckBoxColumn Check;
        private ControlContainerItem controlContainerItem1;
        private DataGridViewTextBoxColumn EmpName;
        private DataGridViewTextBoxColumn EmpPhone;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewX gridView;
        private Bar netBar;
        private DataGridViewTextBoxColumn Operator;
        private DataGridViewTextBoxColumn Remark;

        public frmSupplier()
        {
            this.InitializeComponent();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            frmAddSupplier supplier = new frmAddSupplier();
            if (supplier.ShowDialog() == DialogResult.OK)
            {
                // Reloads only when the dialog returns OK, so a cancelled add leaves the grid
                // unchanged.
                this.frmSupplier_Load(sender, e);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            int id = 0;
            // Takes the first checked row. If none is checked, id stays 0 and nothing else
            // happens.
            for (int i = 0; i < this.gridView.Rows.Count; i++)
            {
                if (Convert.ToBoolean(this.gridView.Rows[i].Cells["Check"].Value))
                {
                    id = Convert.ToInt32(this.gridView.Rows[i].Cells["ID"].Value);
                    break;
                }
            }
            // Short-circuit order matters: with no selection nothing is asked, DeleteALL runs only
            // after OK, and the grid reloads only when it returns true.
            if ((id != 0) && (MessageBoxEx.Show("您确定要删除所选择的供货商信息？", "提醒", MessageBoxButtons.OKCancel) == DialogResult.OK) && 商家信息.DeleteALL(id, BaseForm.conn))
            {
                this.frmSupplier_Load(sender, e);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            int id = 0;
            for (int i = 0; i < this.gridView.Rows.Count; i++)
            {
                if (Convert.ToBoolean(this.gridView.Rows[i].Cells["Check"].Value))
                {
                    id = Convert.ToInt32(this.gridView.Rows[i].Cells["ID"].Value);
                    break;
                }
            }
            if (id != 0)
            {
                // Passing the ID opens the dialog on that record instead of a blank one.
                frmAddSupplier supplier = new frmAddSupplier(id);
                if (supplier.ShowDialog() == DialogResult.OK)
                {
                    this.frmSupplier_Load(sender, e);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmSupplier_Load(object sender, EventArgs e)
        {
            this.gridView.Rows.Clear();
            foreach (DataRow row in 商家信息.GetList(0, BaseForm.conn).Rows)
            {
                // Values must match the AddRange order: Check, ID, EmpName, Operator, EmpPhone,
                // Address, Remark. Check starts false, so every reload clears the selection.
                this.gridView.Rows.Add(new object[] { false, row["ID"], row["名称"], row["联系人"], row["联系电话"], row["联系地址"], row["备注"] });
            }
        }

        private void gridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                // Unchecks every row first, so after the click exactly one row is checked.
                for (int i = 0; i < this.gridView.Rows.Count; i++)
                {
                    this.gridView.Rows[i].Cells["Check"].Value = false;
                }
                this.gridView.Rows[e.RowIndex].Cells["Check"].Value = true;
            }
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmSupplier));
            this.gridView = new DataGridViewX();
            this.controlContainerItem1 = new ControlContainerItem();
            this.btnAdd = new ButtonItem();
            this.btnUpdate = new ButtonItem();
            this.btnDelete = new ButtonItem();
            this.btnExit = new ButtonItem();
            this.netBar = new Bar();
            this.Check = new DataGridViewCheckBoxColumn();
            this.ID = new DataGridViewTextBoxColumn();
            this.EmpName = new DataGridViewTextBoxColumn();
            this.Operator = new DataGridViewTextBoxColumn();
            this.EmpPhone = new DataGridViewTextBoxColumn();
            this.Address = new DataGridViewTextBoxColumn();
            this.Remark = new DataGridViewTextBoxColumn();
            ((ISupportInitialize) this.gridView).BeginInit();
            ((ISupportInitialize) this.netBar).BeginInit();
            base.SuspendLayout();
            this.gridView.AllowUserToAddRows = false;
            this.gridView.AllowUserToResizeColumns = false;
            this.gridView.AllowUserToResizeRows = false;
            this.gridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridView.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gridView.Columns.AddRange(new DataGridViewColumn[] { this.Check, this.ID, this.EmpName, this.Operator, this.EmpPhone, this.Address, this.Remark });
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = SystemColors.Highlight;
            cellStyle.SelectionForeColor = SystemColors.ControlText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.gridView.DefaultCellStyle = cellStyle;
            this.gridView.Dock = DockStyle.Fill;
            this.gridView.GridColor = Color.FromArgb(208, 215, 229);
            this.gridView.Location = new Point(0, 25);
            this.gridView.MultiSelect = false;
            this.gridView.Name = "gridView";
            this.gridView.ReadOnly = true;
            this.gridView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.gridView.RowHeadersVisible = false;
            this.gridView.RowTemplate.Height = 23;
            this.gridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridView.Size = new Size(830, 475);
            this.gridView.TabIndex = 4;
            this.gridView.CellClick += new DataGridViewCellEventHandler(this.gridView_CellClick);
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.MenuVisibility = eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            this.btnAdd.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnAdd.Image = (Image) manager.GetObject("btnAdd.Image");
            this.btnAdd.ImagePaddingHorizontal = 8;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "新增";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnUpdate.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnUpdate.Image = (Image) manager.GetObject("btnUpdate.Image");
            this.btnUpdate.ImagePaddingHorizontal = 8;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Text = "修改";
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            this.btnDelete.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnDelete.Image = (Image) manager.GetObject("btnDelete.Image");
            this.btnDelete.ImagePaddingHorizontal = 8;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnExit.BeginGroup = true;
            this.btnExit.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnExit.Image = (Image) manager.GetObject("btnExit.Image");
            this.btnExit.ImagePaddingHorizontal = 8;
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "取消";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.netBar.Dock = DockStyle.Top;
            this.netBar.Items.AddRange(new BaseItem[] { this.btnAdd, this.btnUpdate, this.btnDelete, this.btnExit });
            this.netBar.Location = new Point(0, 0);
            this.netBar.Name = "netBar";
            this.netBar.Size = new Size(830, 25);
            this.netBar.Stretch = true;
            this.netBar.Style = eDotNetBarStyle.StyleManagerControlled;
            this.netBar.TabIndex = 3;
            this.netBar.TabStop = false;
            this.netBar.Text = "bar1";
            this.Check.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Check.FillWeight = 40f;
            this.Check.HeaderText = "选择";
            this.Check.Name = "Check";
            this.Check.ReadOnly = true;
            this.ID.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            this.EmpName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.EmpName.HeaderText = "供货商名称";
            this.EmpName.Name = "EmpName";
            this.EmpName.ReadOnly = true;
            this.Operator.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Operator.HeaderText = "联系人";
            this.Operator.Name = "Operator";
            this.Operator.ReadOnly = true;
            this.EmpPhone.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.EmpPhone.HeaderText = "联系电话";
            this.EmpPhone.Name = "EmpPhone";
            this.EmpPhone.ReadOnly = true;
            this.Address.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Address.HeaderText = "联系地址";
            this.Address.Name = "Address";
            this.Address.ReadOnly = true;
            this.Remark.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Remark.HeaderText = "附加说明";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            base.ClientSize = new Size(830, 500);
            base.Controls.Add(this.gridView);
            base.Controls.Add(this.netBar);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmSupplier";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "供货商管理";
            this.Load += new EventHandler(this.frmSupplier_Load);
            ((ISupportInitialize) this.gridView).EndInit();
            ((ISupportInitialize) this.netBar).EndInit();
            base.ResumeLayout(false);
        }
    }
}
