namespace ClothingSales
{
    partial class frmXiaoShouBillCount
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmXiaoShouBillCount));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.txtProduct = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtBeginDate = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.txtEndDate = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.txtBrand = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblDate = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem3 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem4 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem4 = new DevComponents.DotNetBar.ControlContainerItem();
            this.btnSearch = new DevComponents.DotNetBar.ButtonItem();
            this.btnPrint = new DevComponents.DotNetBar.ButtonItem();
            this.btnExit = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.txtNum = new DevComponents.DotNetBar.LabelItem();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.gridViewMain = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.客户 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.色号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.S155 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.S160 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.S165 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.S170 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.S175 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.S180 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.S185 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.S190 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.bar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBeginDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDate)).BeginInit();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).BeginInit();
            this.SuspendLayout();
            // 
            // bar1
            // 
            this.bar1.Controls.Add(this.txtBeginDate);
            this.bar1.Controls.Add(this.txtEndDate);
            this.bar1.Controls.Add(this.txtBrand);
            this.bar1.Controls.Add(this.txtProduct);
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblDate,
            this.controlContainerItem1,
            this.labelItem1,
            this.controlContainerItem2,
            this.labelItem2,
            this.controlContainerItem3,
            this.labelItem4,
            this.controlContainerItem4,
            this.btnSearch,
            this.btnPrint,
            this.btnExit,
            this.labelItem3,
            this.txtNum});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(1103, 28);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabIndex = 0;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // txtProduct
            // 
            this.txtProduct.DisplayMember = "Text";
            this.txtProduct.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.txtProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtProduct.FormattingEnabled = true;
            this.txtProduct.ItemHeight = 17;
            this.txtProduct.Location = new System.Drawing.Point(479, 2);
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Size = new System.Drawing.Size(101, 23);
            this.txtProduct.TabIndex = 3;
            this.txtProduct.SelectedIndexChanged += new System.EventHandler(this.txtProduct_SelectedIndexChanged);
            // 
            // txtBeginDate
            // 
            this.txtBeginDate.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtBeginDate.ButtonDropDown.Visible = true;
            this.txtBeginDate.Location = new System.Drawing.Point(62, 2);
            this.txtBeginDate.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.txtBeginDate.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.txtBeginDate.MonthCalendar.ClearButtonVisible = true;
            this.txtBeginDate.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.txtBeginDate.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.txtBeginDate.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.txtBeginDate.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtBeginDate.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.txtBeginDate.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.txtBeginDate.MonthCalendar.DisplayMonth = new System.DateTime(2009, 7, 1, 0, 0, 0, 0);
            this.txtBeginDate.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.txtBeginDate.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.txtBeginDate.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.txtBeginDate.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.txtBeginDate.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.txtBeginDate.MonthCalendar.TodayButtonVisible = true;
            this.txtBeginDate.Name = "txtBeginDate";
            this.txtBeginDate.Size = new System.Drawing.Size(104, 23);
            this.txtBeginDate.TabIndex = 1;
            this.txtBeginDate.Value = new System.DateTime(2009, 7, 3, 0, 0, 0, 0);
            // 
            // txtEndDate
            // 
            this.txtEndDate.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtEndDate.ButtonDropDown.Visible = true;
            this.txtEndDate.Location = new System.Drawing.Point(189, 2);
            this.txtEndDate.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.txtEndDate.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.txtEndDate.MonthCalendar.ClearButtonVisible = true;
            this.txtEndDate.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.txtEndDate.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.txtEndDate.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.txtEndDate.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtEndDate.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.txtEndDate.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.txtEndDate.MonthCalendar.DisplayMonth = new System.DateTime(2009, 7, 1, 0, 0, 0, 0);
            this.txtEndDate.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.txtEndDate.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.txtEndDate.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.txtEndDate.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.txtEndDate.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.txtEndDate.MonthCalendar.TodayButtonVisible = true;
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.Size = new System.Drawing.Size(107, 23);
            this.txtEndDate.TabIndex = 2;
            this.txtEndDate.Value = new System.DateTime(2009, 7, 3, 0, 0, 0, 0);
            // 
            // txtBrand
            // 
            this.txtBrand.DisplayMember = "Text";
            this.txtBrand.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.txtBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtBrand.FormattingEnabled = true;
            this.txtBrand.ItemHeight = 17;
            this.txtBrand.Location = new System.Drawing.Point(337, 2);
            this.txtBrand.Name = "txtBrand";
            this.txtBrand.Size = new System.Drawing.Size(101, 23);
            this.txtBrand.TabIndex = 1;
            this.txtBrand.SelectedIndexChanged += new System.EventHandler(this.txtBrand_SelectedIndexChanged);
            // 
            // lblDate
            // 
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "查询日期:";
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.Control = this.txtBeginDate;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "至";
            // 
            // controlContainerItem2
            // 
            this.controlContainerItem2.AllowItemResize = false;
            this.controlContainerItem2.Control = this.txtEndDate;
            this.controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem2.Name = "controlContainerItem2";
            // 
            // labelItem2
            // 
            this.labelItem2.BeginGroup = true;
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.Text = "品牌:";
            // 
            // controlContainerItem3
            // 
            this.controlContainerItem3.AllowItemResize = false;
            this.controlContainerItem3.Control = this.txtBrand;
            this.controlContainerItem3.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem3.Name = "controlContainerItem3";
            // 
            // labelItem4
            // 
            this.labelItem4.BeginGroup = true;
            this.labelItem4.Name = "labelItem4";
            this.labelItem4.Text = "商品:";
            // 
            // controlContainerItem4
            // 
            this.controlContainerItem4.AllowItemResize = false;
            this.controlContainerItem4.Control = this.txtProduct;
            this.controlContainerItem4.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem4.Name = "controlContainerItem4";
            // 
            // btnSearch
            // 
            this.btnSearch.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImagePaddingHorizontal = 8;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "查询";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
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
            // labelItem3
            // 
            this.labelItem3.Name = "labelItem3";
            this.labelItem3.Text = "数量统计:";
            // 
            // txtNum
            // 
            this.txtNum.Name = "txtNum";
            this.txtNum.Text = "txtNum";
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx2.Controls.Add(this.gridViewMain);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 28);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(1103, 655);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 3;
            // 
            // gridViewMain
            // 
            this.gridViewMain.AllowUserToAddRows = false;
            this.gridViewMain.AllowUserToDeleteRows = false;
            this.gridViewMain.AllowUserToResizeColumns = false;
            this.gridViewMain.AllowUserToResizeRows = false;
            this.gridViewMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.客户,
            this.色号,
            this.S155,
            this.S160,
            this.S165,
            this.S170,
            this.S175,
            this.S180,
            this.S185,
            this.S190,
            this.TotalNum});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridViewMain.DefaultCellStyle = dataGridViewCellStyle1;
            this.gridViewMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridViewMain.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.gridViewMain.Location = new System.Drawing.Point(0, 0);
            this.gridViewMain.MultiSelect = false;
            this.gridViewMain.Name = "gridViewMain";
            this.gridViewMain.ReadOnly = true;
            this.gridViewMain.RowHeadersVisible = false;
            this.gridViewMain.RowTemplate.Height = 23;
            this.gridViewMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridViewMain.Size = new System.Drawing.Size(1103, 655);
            this.gridViewMain.TabIndex = 12;
            // 
            // 客户
            // 
            this.客户.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.客户.HeaderText = "客户";
            this.客户.Name = "客户";
            this.客户.ReadOnly = true;
            // 
            // 色号
            // 
            this.色号.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.色号.HeaderText = "色号";
            this.色号.Name = "色号";
            this.色号.ReadOnly = true;
            // 
            // S155
            // 
            this.S155.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.S155.HeaderText = "155(S)";
            this.S155.Name = "S155";
            this.S155.ReadOnly = true;
            // 
            // S160
            // 
            this.S160.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.S160.HeaderText = "160(M)";
            this.S160.Name = "S160";
            this.S160.ReadOnly = true;
            // 
            // S165
            // 
            this.S165.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.S165.HeaderText = "165(L)";
            this.S165.Name = "S165";
            this.S165.ReadOnly = true;
            // 
            // S170
            // 
            this.S170.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.S170.HeaderText = "170(XL)";
            this.S170.Name = "S170";
            this.S170.ReadOnly = true;
            // 
            // S175
            // 
            this.S175.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.S175.HeaderText = "175(2XL)";
            this.S175.Name = "S175";
            this.S175.ReadOnly = true;
            // 
            // S180
            // 
            this.S180.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.S180.HeaderText = "180(3XL)";
            this.S180.Name = "S180";
            this.S180.ReadOnly = true;
            // 
            // S185
            // 
            this.S185.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.S185.HeaderText = "185(4XL)";
            this.S185.Name = "S185";
            this.S185.ReadOnly = true;
            // 
            // S190
            // 
            this.S190.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.S190.HeaderText = "190(5XL)";
            this.S190.Name = "S190";
            this.S190.ReadOnly = true;
            // 
            // TotalNum
            // 
            this.TotalNum.HeaderText = "合计";
            this.TotalNum.Name = "TotalNum";
            this.TotalNum.ReadOnly = true;
            // 
            // frmXiaoShouBillCount
            // 
            this.ClientSize = new System.Drawing.Size(1103, 683);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.bar1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmXiaoShouBillCount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "客户销售情况";
            this.Load += new System.EventHandler(this.frmXiaoShouBillCount_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.bar1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBeginDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDate)).EndInit();
            this.panelEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).EndInit();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput txtEndDate;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput txtBeginDate;
        private DevComponents.DotNetBar.LabelItem lblDate;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx txtBrand;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem3;
        private DevComponents.DotNetBar.ButtonItem btnSearch;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.Controls.DataGridViewX gridViewMain;
        private DevComponents.DotNetBar.ButtonItem btnPrint;
        private DevComponents.DotNetBar.ButtonItem btnExit;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.LabelItem txtNum;
        private DevComponents.DotNetBar.Controls.ComboBoxEx txtProduct;
        private DevComponents.DotNetBar.LabelItem labelItem4;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem4;
        private System.Windows.Forms.DataGridViewTextBoxColumn 客户;
        private System.Windows.Forms.DataGridViewTextBoxColumn 色号;
        private System.Windows.Forms.DataGridViewTextBoxColumn S155;
        private System.Windows.Forms.DataGridViewTextBoxColumn S160;
        private System.Windows.Forms.DataGridViewTextBoxColumn S165;
        private System.Windows.Forms.DataGridViewTextBoxColumn S170;
        private System.Windows.Forms.DataGridViewTextBoxColumn S175;
        private System.Windows.Forms.DataGridViewTextBoxColumn S180;
        private System.Windows.Forms.DataGridViewTextBoxColumn S185;
        private System.Windows.Forms.DataGridViewTextBoxColumn S190;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalNum;
        private System.Data.DataTable dtPrint;
    }
}
