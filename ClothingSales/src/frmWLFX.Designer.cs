namespace ClothingSales
{
    partial class frmWLFX
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWLFX));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.netBar = new DevComponents.DotNetBar.Bar();
            this.btnZhangEFenXi = new DevComponents.DotNetBar.ButtonItem();
            this.btnZhangLingFenXi = new DevComponents.DotNetBar.ButtonItem();
            this.btnUpdateXianE = new DevComponents.DotNetBar.ButtonItem();
            this.btnWangLaiDuiZhang = new DevComponents.DotNetBar.ButtonItem();
            this.btnPrint = new DevComponents.DotNetBar.ButtonItem();
            this.btnExit = new DevComponents.DotNetBar.ButtonItem();
            this.gridView = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.SupplierID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SupplierName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BrandName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BrandID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YingShouMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YingFuMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YingShouShangXian = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YingFuShangXian = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YingShouYueXian = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YingFuYueXian = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.netBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // netBar
            // 
            this.netBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.netBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnZhangEFenXi,
            this.btnZhangLingFenXi,
            this.btnUpdateXianE,
            this.btnWangLaiDuiZhang,
            this.btnPrint,
            this.btnExit});
            this.netBar.Location = new System.Drawing.Point(0, 0);
            this.netBar.Name = "netBar";
            this.netBar.Size = new System.Drawing.Size(732, 25);
            this.netBar.Stretch = true;
            this.netBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.netBar.TabIndex = 13;
            this.netBar.TabStop = false;
            this.netBar.Text = "bar1";
            // 
            // btnZhangEFenXi
            // 
            this.btnZhangEFenXi.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnZhangEFenXi.Image = ((System.Drawing.Image)(resources.GetObject("btnZhangEFenXi.Image")));
            this.btnZhangEFenXi.ImagePaddingHorizontal = 8;
            this.btnZhangEFenXi.Name = "btnZhangEFenXi";
            this.btnZhangEFenXi.Text = "帐额分析";
            this.btnZhangEFenXi.Click += new System.EventHandler(this.btnZhangEFenXi_Click);
            // 
            // btnZhangLingFenXi
            // 
            this.btnZhangLingFenXi.BeginGroup = true;
            this.btnZhangLingFenXi.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnZhangLingFenXi.Image = ((System.Drawing.Image)(resources.GetObject("btnZhangLingFenXi.Image")));
            this.btnZhangLingFenXi.ImagePaddingHorizontal = 8;
            this.btnZhangLingFenXi.Name = "btnZhangLingFenXi";
            this.btnZhangLingFenXi.Text = "帐龄分析";
            this.btnZhangLingFenXi.Click += new System.EventHandler(this.btnZhangLingFenXi_Click);
            // 
            // btnUpdateXianE
            // 
            this.btnUpdateXianE.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnUpdateXianE.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateXianE.Image")));
            this.btnUpdateXianE.ImagePaddingHorizontal = 8;
            this.btnUpdateXianE.Name = "btnUpdateXianE";
            this.btnUpdateXianE.Text = "修改往来限额";
            this.btnUpdateXianE.Click += new System.EventHandler(this.btnUpdateXianE_Click);
            // 
            // btnWangLaiDuiZhang
            // 
            this.btnWangLaiDuiZhang.BeginGroup = true;
            this.btnWangLaiDuiZhang.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnWangLaiDuiZhang.Image = ((System.Drawing.Image)(resources.GetObject("btnWangLaiDuiZhang.Image")));
            this.btnWangLaiDuiZhang.ImagePaddingHorizontal = 8;
            this.btnWangLaiDuiZhang.Name = "btnWangLaiDuiZhang";
            this.btnWangLaiDuiZhang.Text = "往来对账";
            this.btnWangLaiDuiZhang.Click += new System.EventHandler(this.btnWangLaiDuiZhang_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BeginGroup = true;
            this.btnPrint.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImagePaddingHorizontal = 8;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExit
            // 
            this.btnExit.BeginGroup = true;
            this.btnExit.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImagePaddingHorizontal = 8;
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "取消";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // gridView
            // 
            this.gridView.AllowUserToAddRows = false;
            this.gridView.AllowUserToDeleteRows = false;
            this.gridView.AllowUserToOrderColumns = true;
            this.gridView.AllowUserToResizeColumns = false;
            this.gridView.AllowUserToResizeRows = false;
            this.gridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SupplierID,
            this.SupplierName,
            this.BrandName,
            this.BrandID,
            this.YingShouMoney,
            this.YingFuMoney,
            this.YingShouShangXian,
            this.YingFuShangXian,
            this.YingShouYueXian,
            this.YingFuYueXian});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.gridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.gridView.Location = new System.Drawing.Point(0, 25);
            this.gridView.MultiSelect = false;
            this.gridView.Name = "gridView";
            this.gridView.ReadOnly = true;
            this.gridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.gridView.RowHeadersVisible = false;
            this.gridView.RowTemplate.Height = 23;
            this.gridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridView.ShowCellErrors = false;
            this.gridView.ShowCellToolTips = false;
            this.gridView.ShowEditingIcon = false;
            this.gridView.Size = new System.Drawing.Size(732, 354);
            this.gridView.TabIndex = 14;
            this.gridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridView_CellDoubleClick);
            // 
            // SupplierID
            // 
            this.SupplierID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SupplierID.HeaderText = "ID";
            this.SupplierID.Name = "SupplierID";
            this.SupplierID.ReadOnly = true;
            this.SupplierID.Visible = false;
            // 
            // SupplierName
            // 
            this.SupplierName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SupplierName.HeaderText = "供货商名称";
            this.SupplierName.Name = "SupplierName";
            this.SupplierName.ReadOnly = true;
            // 
            // BrandName
            // 
            this.BrandName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.BrandName.HeaderText = "品牌";
            this.BrandName.Name = "BrandName";
            this.BrandName.ReadOnly = true;
            // 
            // BrandID
            // 
            this.BrandID.HeaderText = "品牌ID";
            this.BrandID.Name = "BrandID";
            this.BrandID.ReadOnly = true;
            this.BrandID.Visible = false;
            // 
            // YingShouMoney
            // 
            this.YingShouMoney.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.YingShouMoney.HeaderText = "应收款";
            this.YingShouMoney.Name = "YingShouMoney";
            this.YingShouMoney.ReadOnly = true;
            // 
            // YingFuMoney
            // 
            this.YingFuMoney.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.YingFuMoney.HeaderText = "应付款";
            this.YingFuMoney.Name = "YingFuMoney";
            this.YingFuMoney.ReadOnly = true;
            // 
            // YingShouShangXian
            // 
            this.YingShouShangXian.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.YingShouShangXian.HeaderText = "应收上限";
            this.YingShouShangXian.Name = "YingShouShangXian";
            this.YingShouShangXian.ReadOnly = true;
            // 
            // YingFuShangXian
            // 
            this.YingFuShangXian.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.YingFuShangXian.HeaderText = "应付上限";
            this.YingFuShangXian.Name = "YingFuShangXian";
            this.YingFuShangXian.ReadOnly = true;
            // 
            // YingShouYueXian
            // 
            this.YingShouYueXian.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.YingShouYueXian.HeaderText = "应收越限";
            this.YingShouYueXian.Name = "YingShouYueXian";
            this.YingShouYueXian.ReadOnly = true;
            // 
            // YingFuYueXian
            // 
            this.YingFuYueXian.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.YingFuYueXian.HeaderText = "应付越限";
            this.YingFuYueXian.Name = "YingFuYueXian";
            this.YingFuYueXian.ReadOnly = true;
            // 
            // frmWLFX
            // 
            this.ClientSize = new System.Drawing.Size(732, 379);
            this.Controls.Add(this.gridView);
            this.Controls.Add(this.netBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWLFX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "往来分析";
            this.Load += new System.EventHandler(this.frmWLFX_Load);
            ((System.ComponentModel.ISupportInitialize)(this.netBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Bar netBar;
        private DevComponents.DotNetBar.ButtonItem btnZhangEFenXi;
        private DevComponents.DotNetBar.ButtonItem btnZhangLingFenXi;
        private DevComponents.DotNetBar.ButtonItem btnUpdateXianE;
        private DevComponents.DotNetBar.ButtonItem btnWangLaiDuiZhang;
        private DevComponents.DotNetBar.ButtonItem btnPrint;
        private DevComponents.DotNetBar.ButtonItem btnExit;
        private DevComponents.DotNetBar.Controls.DataGridViewX gridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn SupplierID;
        private System.Windows.Forms.DataGridViewTextBoxColumn SupplierName;
        private System.Windows.Forms.DataGridViewTextBoxColumn BrandName;
        private System.Windows.Forms.DataGridViewTextBoxColumn BrandID;
        private System.Windows.Forms.DataGridViewTextBoxColumn YingShouMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn YingFuMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn YingShouShangXian;
        private System.Windows.Forms.DataGridViewTextBoxColumn YingFuShangXian;
        private System.Windows.Forms.DataGridViewTextBoxColumn YingShouYueXian;
        private System.Windows.Forms.DataGridViewTextBoxColumn YingFuYueXian;
    }
}
