namespace ClothingSales
{
    partial class frmAddProduct
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddProduct));
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            this.lblNo = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.txtProductNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtProductType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtProductUnit = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtProductName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtProductPinPai = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtCardNum = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtColorGroup = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtSizeGroup = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtMaxStock = new DevComponents.Editors.IntegerInput();
            this.txtMinStock = new DevComponents.Editors.IntegerInput();
            this.txtMadeAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtRemark = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtModule = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txtProductLevel = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinStock)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSave.Location = new System.Drawing.Point(164, 209);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExit.Location = new System.Drawing.Point(263, 208);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 15;
            this.btnExit.Text = "取消(&E)";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblNo
            // 
            this.lblNo.AutoSize = true;
            this.lblNo.Location = new System.Drawing.Point(7, 11);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(68, 18);
            this.lblNo.TabIndex = 2;
            this.lblNo.Text = "商品编号：";
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.Location = new System.Drawing.Point(171, 11);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(68, 18);
            this.labelX1.TabIndex = 3;
            this.labelX1.Text = "商品名称：";
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.Location = new System.Drawing.Point(335, 63);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(68, 18);
            this.labelX3.TabIndex = 7;
            this.labelX3.Text = "颜 色 组：";
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            this.labelX4.Location = new System.Drawing.Point(171, 38);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(68, 18);
            this.labelX4.TabIndex = 6;
            this.labelX4.Text = "商品单位：";
            // 
            // labelX5
            // 
            this.labelX5.AutoSize = true;
            this.labelX5.Location = new System.Drawing.Point(7, 37);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(68, 18);
            this.labelX5.TabIndex = 5;
            this.labelX5.Text = "商品类别：";
            // 
            // labelX6
            // 
            this.labelX6.AutoSize = true;
            this.labelX6.Location = new System.Drawing.Point(7, 89);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(68, 18);
            this.labelX6.TabIndex = 10;
            this.labelX6.Text = "库存上限：";
            // 
            // labelX7
            // 
            this.labelX7.AutoSize = true;
            this.labelX7.Location = new System.Drawing.Point(7, 114);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(68, 18);
            this.labelX7.TabIndex = 9;
            this.labelX7.Text = "商品产地：";
            // 
            // labelX8
            // 
            this.labelX8.AutoSize = true;
            this.labelX8.Location = new System.Drawing.Point(335, 11);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(68, 18);
            this.labelX8.TabIndex = 8;
            this.labelX8.Text = "商品条码：";
            // 
            // labelX9
            // 
            this.labelX9.AutoSize = true;
            this.labelX9.Location = new System.Drawing.Point(171, 89);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(68, 18);
            this.labelX9.TabIndex = 13;
            this.labelX9.Text = "库存下限：";
            // 
            // labelX10
            // 
            this.labelX10.AutoSize = true;
            this.labelX10.Location = new System.Drawing.Point(335, 89);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(68, 18);
            this.labelX10.TabIndex = 12;
            this.labelX10.Text = "尺 码 组：";
            this.labelX10.Visible = false;
            // 
            // labelX12
            // 
            this.labelX12.AutoSize = true;
            this.labelX12.Location = new System.Drawing.Point(335, 38);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(68, 18);
            this.labelX12.TabIndex = 14;
            this.labelX12.Text = "商品品牌：";
            // 
            // labelX13
            // 
            this.labelX13.AutoSize = true;
            this.labelX13.Location = new System.Drawing.Point(7, 141);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(68, 18);
            this.labelX13.TabIndex = 15;
            this.labelX13.Text = "附加说明：";
            // 
            // txtProductNo
            // 
            this.txtProductNo.Border.Class = "TextBoxBorder";
            this.txtProductNo.Location = new System.Drawing.Point(67, 9);
            this.txtProductNo.Name = "txtProductNo";
            this.txtProductNo.Size = new System.Drawing.Size(98, 21);
            this.txtProductNo.TabIndex = 0;
            // 
            // txtProductType
            // 
            this.txtProductType.DisplayMember = "Text";
            this.txtProductType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.txtProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtProductType.FormattingEnabled = true;
            this.txtProductType.ItemHeight = 15;
            this.txtProductType.Location = new System.Drawing.Point(67, 35);
            this.txtProductType.Name = "txtProductType";
            this.txtProductType.Size = new System.Drawing.Size(98, 21);
            this.txtProductType.TabIndex = 3;
            // 
            // txtProductUnit
            // 
            this.txtProductUnit.DisplayMember = "Text";
            this.txtProductUnit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.txtProductUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtProductUnit.FormattingEnabled = true;
            this.txtProductUnit.ItemHeight = 15;
            this.txtProductUnit.Location = new System.Drawing.Point(232, 36);
            this.txtProductUnit.Name = "txtProductUnit";
            this.txtProductUnit.Size = new System.Drawing.Size(97, 21);
            this.txtProductUnit.TabIndex = 4;
            // 
            // txtProductName
            // 
            this.txtProductName.Border.Class = "TextBoxBorder";
            this.txtProductName.Location = new System.Drawing.Point(232, 9);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.Size = new System.Drawing.Size(97, 21);
            this.txtProductName.TabIndex = 1;
            // 
            // txtProductPinPai
            // 
            this.txtProductPinPai.DisplayMember = "Text";
            this.txtProductPinPai.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.txtProductPinPai.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtProductPinPai.FormattingEnabled = true;
            this.txtProductPinPai.ItemHeight = 15;
            this.txtProductPinPai.Location = new System.Drawing.Point(396, 36);
            this.txtProductPinPai.Name = "txtProductPinPai";
            this.txtProductPinPai.Size = new System.Drawing.Size(91, 21);
            this.txtProductPinPai.TabIndex = 5;
            // 
            // txtCardNum
            // 
            this.txtCardNum.Border.Class = "TextBoxBorder";
            this.txtCardNum.Location = new System.Drawing.Point(396, 9);
            this.txtCardNum.Name = "txtCardNum";
            this.txtCardNum.Size = new System.Drawing.Size(92, 21);
            this.txtCardNum.TabIndex = 2;
            // 
            // txtColorGroup
            // 
            this.txtColorGroup.DisplayMember = "Text";
            this.txtColorGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.txtColorGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtColorGroup.FormattingEnabled = true;
            this.txtColorGroup.ItemHeight = 15;
            this.txtColorGroup.Location = new System.Drawing.Point(396, 61);
            this.txtColorGroup.Name = "txtColorGroup";
            this.txtColorGroup.Size = new System.Drawing.Size(92, 21);
            this.txtColorGroup.TabIndex = 7;
            // 
            // txtSizeGroup
            // 
            this.txtSizeGroup.DisplayMember = "Text";
            this.txtSizeGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.txtSizeGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtSizeGroup.FormattingEnabled = true;
            this.txtSizeGroup.ItemHeight = 15;
            this.txtSizeGroup.Location = new System.Drawing.Point(396, 87);
            this.txtSizeGroup.Name = "txtSizeGroup";
            this.txtSizeGroup.Size = new System.Drawing.Size(91, 21);
            this.txtSizeGroup.TabIndex = 10;
            this.txtSizeGroup.Visible = false;
            // 
            // txtMaxStock
            // 
            this.txtMaxStock.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtMaxStock.Location = new System.Drawing.Point(67, 87);
            this.txtMaxStock.MinValue = 0;
            this.txtMaxStock.Name = "txtMaxStock";
            this.txtMaxStock.Size = new System.Drawing.Size(98, 21);
            this.txtMaxStock.TabIndex = 8;
            // 
            // txtMinStock
            // 
            this.txtMinStock.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtMinStock.Location = new System.Drawing.Point(232, 87);
            this.txtMinStock.MinValue = 0;
            this.txtMinStock.Name = "txtMinStock";
            this.txtMinStock.Size = new System.Drawing.Size(97, 21);
            this.txtMinStock.TabIndex = 9;
            // 
            // txtMadeAddress
            // 
            this.txtMadeAddress.Border.Class = "TextBoxBorder";
            this.txtMadeAddress.Location = new System.Drawing.Point(67, 112);
            this.txtMadeAddress.Name = "txtMadeAddress";
            this.txtMadeAddress.Size = new System.Drawing.Size(262, 21);
            this.txtMadeAddress.TabIndex = 11;
            // 
            // txtRemark
            // 
            this.txtRemark.Border.Class = "TextBoxBorder";
            this.txtRemark.Location = new System.Drawing.Point(67, 138);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(421, 56);
            this.txtRemark.TabIndex = 13;
            // 
            // txtModule
            // 
            this.txtModule.Border.Class = "TextBoxBorder";
            this.txtModule.Location = new System.Drawing.Point(67, 61);
            this.txtModule.Name = "txtModule";
            this.txtModule.Size = new System.Drawing.Size(261, 21);
            this.txtModule.TabIndex = 6;
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.Location = new System.Drawing.Point(7, 63);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(68, 18);
            this.labelX2.TabIndex = 32;
            this.labelX2.Text = "规格型号：";
            // 
            // txtProductLevel
            // 
            this.txtProductLevel.Border.Class = "TextBoxBorder";
            this.txtProductLevel.Location = new System.Drawing.Point(396, 112);
            this.txtProductLevel.Name = "txtProductLevel";
            this.txtProductLevel.Size = new System.Drawing.Size(92, 21);
            this.txtProductLevel.TabIndex = 12;
            // 
            // labelX11
            // 
            this.labelX11.AutoSize = true;
            this.labelX11.Location = new System.Drawing.Point(335, 114);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(68, 18);
            this.labelX11.TabIndex = 34;
            this.labelX11.Text = "商品等级：";
            // 
            // frmAddProduct
            // 
            this.AcceptButton = this.btnSave;
            this.ClientSize = new System.Drawing.Size(496, 240);
            this.Controls.Add(this.txtProductLevel);
            this.Controls.Add(this.labelX11);
            this.Controls.Add(this.txtModule);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.txtMadeAddress);
            this.Controls.Add(this.txtMinStock);
            this.Controls.Add(this.txtMaxStock);
            this.Controls.Add(this.txtSizeGroup);
            this.Controls.Add(this.txtColorGroup);
            this.Controls.Add(this.txtProductPinPai);
            this.Controls.Add(this.txtCardNum);
            this.Controls.Add(this.txtProductUnit);
            this.Controls.Add(this.txtProductName);
            this.Controls.Add(this.txtProductType);
            this.Controls.Add(this.txtProductNo);
            this.Controls.Add(this.labelX13);
            this.Controls.Add(this.labelX12);
            this.Controls.Add(this.labelX9);
            this.Controls.Add(this.labelX10);
            this.Controls.Add(this.labelX6);
            this.Controls.Add(this.labelX7);
            this.Controls.Add(this.labelX8);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.lblNo);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSave);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddProduct";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加商品信息";
            this.Load += new System.EventHandler(this.frmAddProduct_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinStock)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.ButtonX btnExit;
        private DevComponents.DotNetBar.LabelX lblNo;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.Controls.TextBoxX txtProductNo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx txtProductType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx txtProductUnit;
        private DevComponents.DotNetBar.Controls.TextBoxX txtProductName;
        private DevComponents.DotNetBar.Controls.ComboBoxEx txtProductPinPai;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCardNum;
        private DevComponents.DotNetBar.Controls.ComboBoxEx txtColorGroup;
        private DevComponents.DotNetBar.Controls.ComboBoxEx txtSizeGroup;
        private DevComponents.Editors.IntegerInput txtMaxStock;
        private DevComponents.Editors.IntegerInput txtMinStock;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMadeAddress;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRemark;
        private DevComponents.DotNetBar.Controls.TextBoxX txtModule;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtProductLevel;
        private DevComponents.DotNetBar.LabelX labelX11;
    }
}
