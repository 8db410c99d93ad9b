namespace ClothingSales
{
    partial class frmCustomerAccounts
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomerAccounts));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnPrint = new DevComponents.DotNetBar.ButtonItem();
            this.txtBeginDate = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.txtEndDate = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.netBar = new DevComponents.DotNetBar.Bar();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem3 = new DevComponents.DotNetBar.ControlContainerItem();
            this.btnQt = new DevComponents.DotNetBar.ButtonItem();
            this.btnExit = new DevComponents.DotNetBar.ButtonItem();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.gridView = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.SupperID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SupperName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BankMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FuKuanBiLi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDate = new DevComponents.DotNetBar.LabelItem();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.btnSearch = new DevComponents.DotNetBar.ButtonItem();
            this.controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
            ((System.ComponentModel.ISupportInitialize)(this.txtBeginDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.netBar)).BeginInit();
            this.netBar.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPrint
            // 
            this.btnPrint.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPrint.Image = global::ClothingSales.Properties.Resources.btnPrint_Image;
            this.btnPrint.ImagePaddingHorizontal = 8;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // txtBeginDate
            // 
            this.txtBeginDate.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtBeginDate.ButtonDropDown.Visible = true;
            this.txtBeginDate.Location = new System.Drawing.Point(3, 2);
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
            this.txtBeginDate.Size = new System.Drawing.Size(110, 23);
            this.txtBeginDate.TabIndex = 3;
            this.txtBeginDate.Value = new System.DateTime(2009, 7, 3, 0, 0, 0, 0);
            this.txtBeginDate.Click += new System.EventHandler(this.txtBeginDate_Click);
            // 
            // txtEndDate
            // 
            this.txtEndDate.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtEndDate.ButtonDropDown.Visible = true;
            this.txtEndDate.Location = new System.Drawing.Point(117, 2);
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
            this.txtEndDate.Size = new System.Drawing.Size(117, 23);
            this.txtEndDate.TabIndex = 5;
            this.txtEndDate.Value = new System.DateTime(2009, 7, 3, 0, 0, 0, 0);
            this.txtEndDate.Click += new System.EventHandler(this.txtEndDate_Click);
            // 
            // netBar
            // 
            this.netBar.Controls.Add(this.txtBeginDate);
            this.netBar.Controls.Add(this.txtEndDate);
            this.netBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.netBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem1,
            this.controlContainerItem3,
            this.btnQt,
            this.btnPrint,
            this.btnExit});
            this.netBar.Location = new System.Drawing.Point(0, 0);
            this.netBar.Name = "netBar";
            this.netBar.Size = new System.Drawing.Size(627, 28);
            this.netBar.Stretch = true;
            this.netBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.netBar.TabIndex = 8;
            this.netBar.TabStop = false;
            this.netBar.Text = "bar1";
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.Control = this.txtBeginDate;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // controlContainerItem3
            // 
            this.controlContainerItem3.AllowItemResize = false;
            this.controlContainerItem3.Control = this.txtEndDate;
            this.controlContainerItem3.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem3.Name = "controlContainerItem3";
            // 
            // btnQt
            // 
            this.btnQt.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnQt.Image = ((System.Drawing.Image)(resources.GetObject("btnQt.Image")));
            this.btnQt.ImagePaddingHorizontal = 8;
            this.btnQt.Name = "btnQt";
            this.btnQt.Text = "查询";
            this.btnQt.Click += new System.EventHandler(this.btnQt_Click);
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
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx2.Controls.Add(this.gridView);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 28);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(627, 417);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 10;
            // 
            // gridView
            // 
            this.gridView.AllowUserToAddRows = false;
            this.gridView.AllowUserToDeleteRows = false;
            this.gridView.AllowUserToResizeColumns = false;
            this.gridView.AllowUserToResizeRows = false;
            this.gridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SupperID,
            this.SupperName,
            this.InMoney,
            this.OutMoney,
            this.BankMoney,
            this.EndMoney,
            this.FuKuanBiLi});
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
            this.gridView.Location = new System.Drawing.Point(0, 0);
            this.gridView.MultiSelect = false;
            this.gridView.Name = "gridView";
            this.gridView.ReadOnly = true;
            this.gridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.gridView.RowHeadersVisible = false;
            this.gridView.RowTemplate.Height = 23;
            this.gridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridView.Size = new System.Drawing.Size(627, 417);
            this.gridView.TabIndex = 5;
            this.gridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridView_CellDoubleClick);
            // 
            // SupperID
            // 
            this.SupperID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SupperID.HeaderText = "SupperID";
            this.SupperID.Name = "SupperID";
            this.SupperID.ReadOnly = true;
            this.SupperID.Visible = false;
            this.SupperID.Width = 40;
            // 
            // SupperName
            // 
            this.SupperName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SupperName.HeaderText = "客户名称";
            this.SupperName.Name = "SupperName";
            this.SupperName.ReadOnly = true;
            // 
            // InMoney
            // 
            this.InMoney.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.InMoney.HeaderText = "总进货金额";
            this.InMoney.Name = "InMoney";
            this.InMoney.ReadOnly = true;
            // 
            // OutMoney
            // 
            this.OutMoney.HeaderText = "总退货金额";
            this.OutMoney.Name = "OutMoney";
            this.OutMoney.ReadOnly = true;
            // 
            // BankMoney
            // 
            this.BankMoney.HeaderText = "总打款金额";
            this.BankMoney.Name = "BankMoney";
            this.BankMoney.ReadOnly = true;
            // 
            // EndMoney
            // 
            this.EndMoney.HeaderText = "总剩余金额";
            this.EndMoney.Name = "EndMoney";
            this.EndMoney.ReadOnly = true;
            // 
            // FuKuanBiLi
            // 
            this.FuKuanBiLi.HeaderText = "付款比例";
            this.FuKuanBiLi.Name = "FuKuanBiLi";
            this.FuKuanBiLi.ReadOnly = true;
            // 
            // lblDate
            // 
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "查询日期:";
            // 
            // labelItem2
            // 
            this.labelItem2.BeginGroup = true;
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.Text = "供货商:";
            // 
            // btnSearch
            // 
            this.btnSearch.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImagePaddingHorizontal = 8;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "查询";
            // 
            // controlContainerItem2
            // 
            this.controlContainerItem2.AllowItemResize = false;
            this.controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem2.Name = "controlContainerItem2";
            // 
            // frmCustomerAccounts
            // 
            this.ClientSize = new System.Drawing.Size(627, 445);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.netBar);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCustomerAccounts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "客户对账单";
            this.Load += new System.EventHandler(this.frmCustomerAccounts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtBeginDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.netBar)).EndInit();
            this.netBar.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.ButtonItem btnPrint;
        private DevComponents.DotNetBar.Bar netBar;
        private DevComponents.DotNetBar.ButtonItem btnExit;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput txtBeginDate;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput txtEndDate;
        private DevComponents.DotNetBar.LabelItem lblDate;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.ButtonItem btnSearch;
        private DevComponents.DotNetBar.ButtonItem btnQt;
        private DevComponents.DotNetBar.Controls.DataGridViewX gridView;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem2;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem3;
        private System.Windows.Forms.DataGridViewTextBoxColumn SupperID;
        private System.Windows.Forms.DataGridViewTextBoxColumn SupperName;
        private System.Windows.Forms.DataGridViewTextBoxColumn InMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn BankMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn FuKuanBiLi;
    }
}
