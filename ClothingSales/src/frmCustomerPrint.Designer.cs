namespace ClothingSales
{
    partial class frmCustomerPrint
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( frmCustomerPrint ) );
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.bt_End = new DevComponents.DotNetBar.ButtonX();
            this.bt_MoveDown = new DevComponents.DotNetBar.ButtonX();
            this.bt_MoveUp = new DevComponents.DotNetBar.ButtonX();
            this.bt_Delet = new DevComponents.DotNetBar.ButtonX();
            this.bt_Add = new DevComponents.DotNetBar.ButtonX();
            this.listNew = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.listOld = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.gridview = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.gridview ) ).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add( this.bt_End );
            this.panelEx1.Controls.Add( this.bt_MoveDown );
            this.panelEx1.Controls.Add( this.bt_MoveUp );
            this.panelEx1.Controls.Add( this.bt_Delet );
            this.panelEx1.Controls.Add( this.bt_Add );
            this.panelEx1.Controls.Add( this.listNew );
            this.panelEx1.Controls.Add( this.listOld );
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point( 0, 0 );
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size( 809, 269 );
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // bt_End
            // 
            this.bt_End.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bt_End.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bt_End.Location = new System.Drawing.Point( 618, 111 );
            this.bt_End.Name = "bt_End";
            this.bt_End.Size = new System.Drawing.Size( 129, 40 );
            this.bt_End.TabIndex = 6;
            this.bt_End.Text = "确定";
            this.bt_End.Click += new System.EventHandler( this.bt_End_Click );
            // 
            // bt_MoveDown
            // 
            this.bt_MoveDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bt_MoveDown.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bt_MoveDown.Location = new System.Drawing.Point( 525, 170 );
            this.bt_MoveDown.Name = "bt_MoveDown";
            this.bt_MoveDown.Size = new System.Drawing.Size( 33, 54 );
            this.bt_MoveDown.TabIndex = 5;
            this.bt_MoveDown.Text = "↓";
            this.bt_MoveDown.Click += new System.EventHandler( this.bt_MoveDown_Click );
            // 
            // bt_MoveUp
            // 
            this.bt_MoveUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bt_MoveUp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bt_MoveUp.Location = new System.Drawing.Point( 525, 35 );
            this.bt_MoveUp.Name = "bt_MoveUp";
            this.bt_MoveUp.Size = new System.Drawing.Size( 33, 53 );
            this.bt_MoveUp.TabIndex = 4;
            this.bt_MoveUp.Text = "↑";
            this.bt_MoveUp.Click += new System.EventHandler( this.bt_MoveUp_Click );
            // 
            // bt_Delet
            // 
            this.bt_Delet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bt_Delet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bt_Delet.Location = new System.Drawing.Point( 210, 170 );
            this.bt_Delet.Name = "bt_Delet";
            this.bt_Delet.Size = new System.Drawing.Size( 75, 32 );
            this.bt_Delet.TabIndex = 3;
            this.bt_Delet.Text = "<<<";
            this.bt_Delet.Click += new System.EventHandler( this.bt_Delet_Click );
            // 
            // bt_Add
            // 
            this.bt_Add.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bt_Add.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bt_Add.Location = new System.Drawing.Point( 210, 55 );
            this.bt_Add.Name = "bt_Add";
            this.bt_Add.Size = new System.Drawing.Size( 75, 33 );
            this.bt_Add.TabIndex = 2;
            this.bt_Add.Text = ">>>";
            this.bt_Add.Click += new System.EventHandler( this.bt_Add_Click );
            // 
            // listNew
            // 
            this.listNew.Border.Class = "ListViewBorder";
            this.listNew.Location = new System.Drawing.Point( 291, 3 );
            this.listNew.MultiSelect = false;
            this.listNew.Name = "listNew";
            this.listNew.Size = new System.Drawing.Size( 206, 263 );
            this.listNew.TabIndex = 1;
            this.listNew.UseCompatibleStateImageBehavior = false;
            this.listNew.View = System.Windows.Forms.View.List;
            // 
            // listOld
            // 
            this.listOld.Border.Class = "ListViewBorder";
            this.listOld.Dock = System.Windows.Forms.DockStyle.Left;
            this.listOld.Location = new System.Drawing.Point( 0, 0 );
            this.listOld.MultiSelect = false;
            this.listOld.Name = "listOld";
            this.listOld.Size = new System.Drawing.Size( 204, 269 );
            this.listOld.TabIndex = 0;
            this.listOld.UseCompatibleStateImageBehavior = false;
            this.listOld.View = System.Windows.Forms.View.List;
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb( 101, 147, 207 );
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb( 101, 147, 207 );
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb( 0, 0, 0 );
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb( 0, 0, 0 );
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb( 227, 239, 255 );
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb( 252, 151, 61 );
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb( 255, 184, 94 );
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb( 101, 147, 207 );
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb( 0, 0, 0 );
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb( 101, 147, 207 );
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb( 227, 239, 255 );
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point( 0, 269 );
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size( 809, 3 );
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 1;
            this.expandableSplitter1.TabStop = false;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.Controls.Add( this.gridview );
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point( 0, 272 );
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size( 809, 294 );
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 2;
            this.panelEx2.Text = "panelEx2";
            // 
            // gridview
            // 
            this.gridview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font( "宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 134 ) ) );
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridview.DefaultCellStyle = dataGridViewCellStyle1;
            this.gridview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridview.GridColor = System.Drawing.Color.FromArgb( 208, 215, 229 );
            this.gridview.Location = new System.Drawing.Point( 0, 0 );
            this.gridview.Name = "gridview";
            this.gridview.RowHeadersVisible = false;
            this.gridview.RowTemplate.Height = 23;
            this.gridview.Size = new System.Drawing.Size( 809, 294 );
            this.gridview.TabIndex = 0;
            // 
            // frmCustomerPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 809, 566 );
            this.Controls.Add( this.panelEx2 );
            this.Controls.Add( this.expandableSplitter1 );
            this.Controls.Add( this.panelEx1 );
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCustomerPrint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "自定义报表打印";
            this.Load += new System.EventHandler( this.frmCustomerPrint_Load );
            this.panelEx1.ResumeLayout( false );
            this.panelEx2.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.gridview ) ).EndInit();
            this.ResumeLayout( false );
        }

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.Controls.ListViewEx listOld;
        private DevComponents.DotNetBar.ButtonX bt_MoveDown;
        private DevComponents.DotNetBar.ButtonX bt_MoveUp;
        private DevComponents.DotNetBar.ButtonX bt_Delet;
        private DevComponents.DotNetBar.ButtonX bt_Add;
        private DevComponents.DotNetBar.Controls.ListViewEx listNew;
        private DevComponents.DotNetBar.ButtonX bt_End;
        private DevComponents.DotNetBar.Controls.DataGridViewX gridview;
    }
}
