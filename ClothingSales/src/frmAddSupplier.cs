/*
 * Adds a new supplier or edits an existing one, and sets which brands that supplier is linked to.
 * On load the form reads every brand into a BrandCell array. When editing, it also marks the
 * brands that already have an 应收应付 row for this supplier. It then splits the brands between two
 * list views, and double-clicking an item moves it to the other list by flipping IsShow and
 * rebinding. Saving checks the name, inserts or updates the 商家信息 record, then adds zero-balance
 * 应收应付 rows for selected brands and, when editing, deletes rows for deselected ones. Load must run
 * first, because the list and save handlers all read the brandcells array it builds.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Data;

namespace ClothingSales
{
	/// <summary>
	/// frmAddSupplier 的摘要说明。
	/// </summary>
    public class frmAddSupplier : DevComponents.DotNetBar.Office2007Form
    {
        #region 变量
        /// <summary>
        /// Only the int constructor sets this; the parameterless one leaves it at 0, which sends
        /// both Load and save down the add path.
        /// </summary>
        private int suppid; //供货商标志,0为添加操作,非0为修改操作
        /// <summary>
        /// One entry per brand row read in Load; IsShow true means the brand sits in listNew and
        /// should have an account row after saving. It is an empty array, not null, when there are
        /// no brands, so the loops over it simply do nothing.
        /// </summary>
        private BrandCell[] brandcells; //品牌列表
        #endregion

        #region 构造函数
        public frmAddSupplier()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Any nonzero sid, negative included, selects the edit path; the record itself is fetched
        /// later, in Load and again in save.
        /// </summary>
        public frmAddSupplier(int sid)
        {
            InitializeComponent();
            suppid = sid;
        }
        #endregion

        #region 方法

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();

        }
        //保存供货商信息
        private void btnSave_Click(object sender, EventArgs e)
        {
            //名称不能为空
            if (string.IsNullOrEmpty(txtSuppName.Text.Trim()))
            {
                MessageBoxEx.Show("请输入供货商的名字!!");
                txtSuppName.Focus();
                return;
            }
            // On the edit path this instance is replaced by the record from GetInfoByID, so the
            // typed values overwrite the loaded record rather than a blank one.
            Core.商家信息 mymodel = new Core.商家信息();
            int suppid1;
            if (this.suppid == 0)
            {
                //判断商家的名称是否存在
                if (Core.商家信息.IsExitName(txtSuppName.Text.Trim(), BaseForm.conn) > 0)
                {
                    MessageBoxEx.Show("商家的名字不能重复!!");
                    txtSuppName.Focus();
                    return;
                }
                // The duplicate check above uses the trimmed name, but the untrimmed text box
                // value is what gets stored.
                mymodel.名称 = this.txtSuppName.Text;
                mymodel.联系人 = this.txtSuppOperator.Text;
                mymodel.联系电话 = this.txtSuppPhone.Text;
                mymodel.联系地址 = this.txtSuppAddress.Text;
                mymodel.备注 = this.txtSuppRemark.Text;
                //添加操作
                suppid1 = mymodel.Add(BaseForm.conn);
                // The value returned by Add is used as the new supplier's id; zero or less stops
                // the save before any account rows are written.
                if (suppid1 <= 0)
                {
                    MessageBoxEx.Show("系统出错0,请稍后再试!!");
                    return;
                }
                //添加应收应付
                Core.应收应付 account;
                // Each selected brand gets one row with every balance and limit at 0, keyed by the
                // new supplier id and type 供货商. If one insert fails, the handler returns with
                // DialogResult unset, so the dialog stays open.
                foreach (BrandCell bc in brandcells)
                {
                    if (bc.IsShow)
                    {
                        account = new Core.应收应付();
                        account.单位ID = suppid1;
                        account.单位类型 = "供货商";
                        account.品牌ID = bc.BrandId;
                        account.期初应付 = 0;
                        account.期初应收 = 0;
                        account.应付金额 = 0;
                        account.应付上限 = 0;
                        account.应收金额 = 0;
                        account.应收上限 = 0;

                        if (account.Add(BaseForm.conn) <= 0)
                        {
                            MessageBoxEx.Show("系统出错1,请稍后再试!!");
                            return;
                        }
                    }
                }
            }
            else
            {
                mymodel = Core.商家信息.GetInfoByID(this.suppid, BaseForm.conn);
                //判断商家的名称是否存在
                if (string.Compare(txtSuppName.Text.Trim(), mymodel.名称, true) != 0)
                {
                    if (Core.商家信息.IsExitName(txtSuppName.Text.Trim(), BaseForm.conn) > 0)
                    {
                        MessageBoxEx.Show("商家的名字不能重复!!");
                        txtSuppName.Focus();
                        return;
                    }
                }
                mymodel.名称 = this.txtSuppName.Text;
                mymodel.联系人 = this.txtSuppOperator.Text;
                mymodel.联系电话 = this.txtSuppPhone.Text;
                mymodel.联系地址 = this.txtSuppAddress.Text;
                mymodel.备注 = this.txtSuppRemark.Text;
                //修改操作
                suppid1 = mymodel.Update(BaseForm.conn);
                // A result of zero or less from Update counts as failure; nothing about brands has
                // been touched yet at that point.
                if (suppid1 <= 0)
                {
                    MessageBoxEx.Show("系统出错0,请稍后再试!!");
                    return;
                }
                // The existing rows are read once, before any adds or deletes. Per brand, held
                // records whether a row exists: selected and not held gets a row added, deselected
                // and held has its row deleted, and the other two cases are left alone. For
                // example, with brands A and B both held and only A still selected, A stays
                // unchanged and B's row is deleted.
                DataTable dt = Core.应收应付.GetAllListByDid(this.suppid, BaseForm.conn);
                //添加应收应付
                foreach (BrandCell bc in brandcells)
                {
                    bool held=false;
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (bc.BrandId == Convert.ToInt32(dr["品牌ID"]))
                        {
                            held = true;
                            break;
                        }
                    
                    }

                    if (bc.IsShow)
                    {
                        if (!held)
                        {
                            Core.应收应付 account = new Core.应收应付();
                            account.单位ID = this.suppid;
                            account.单位类型 = "供货商";
                            account.品牌ID = bc.BrandId;
                            account.期初应付 = 0;
                            account.期初应收 = 0;
                            account.应付金额 = 0;
                            account.应付上限 = 0;
                            account.应收金额 = 0;
                            account.应收上限 = 0;

                            if (account.Add(BaseForm.conn) <= 0)
                            {
                                MessageBoxEx.Show("系统出错1,请稍后再试!!");
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (held)
                        {
                            // Removes the account row matching this supplier and brand; a result
                            // of zero or less is reported as error 2 and ends the save.
                            if (Core.应收应付.Delete(suppid, bc.BrandId,BaseForm.conn) <= 0)
                            {
                                MessageBoxEx.Show("系统出错2,请稍后再试!!");
                                return;
                            }
                        }
                    }
                }
            }
            // Setting DialogResult on a modal form closes it and tells the caller the save
            // succeeded; every failure path above returns before reaching here.
            this.DialogResult = DialogResult.OK;
            return;
        }
        private void frmAddSupplier_Load(object sender, EventArgs e)
        {

            // Brand rows come from Core.商品属性.GetList called with 1, and are read through their ID
            // and 名称 columns; every cell starts unselected.
            DataTable dt = Core.商品属性.GetList(1, BaseForm.conn);
            //设置品牌数组
            if (dt.Rows.Count > 0)
            {
                this.brandcells = new BrandCell[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    this.brandcells[i] = new BrandCell();
                    this.brandcells[i].BrandId = Convert.ToInt32(dt.Rows[i]["ID"]);
                    this.brandcells[i].Brandname = Convert.ToString(dt.Rows[i]["名称"]);
                    this.brandcells[i].IsShow = false;
                }
            }
            else
            {
                this.brandcells = new BrandCell[0];
            }
            //修改操作
            if (this.suppid != 0)
            {
                Core.商家信息 mymodel = Core.商家信息.GetInfoByID(this.suppid, BaseForm.conn);
                this.txtSuppName.Text = mymodel.名称;
                this.txtSuppOperator.Text = mymodel.联系人;
                this.txtSuppPhone.Text = mymodel.联系电话;
                this.txtSuppAddress.Text = mymodel.联系地址;
                this.txtSuppRemark.Text = mymodel.备注;
                // Each account row whose 品牌ID matches a loaded brand marks that brand as selected;
                // rows matching no brand are ignored.
                DataTable dt1 = Core.应收应付.GetAllListByDid(this.suppid, BaseForm.conn);
                //设置已选品牌

                foreach (DataRow dr in dt1.Rows)
                {
                    for (int i = 0; i < this.brandcells.Length; i++)
                    {
                        if (this.brandcells[i].BrandId == Convert.ToInt32(dr["品牌ID"]))
                        {
                            this.brandcells[i].IsShow = true;
                            break;

                        }
                    }
                
                }
                
               
            }
            //绑定列表
            BindBrandList(this.brandcells);
        }
        //将备选品牌设为已选
        private void listOld_DoubleClick(object sender, EventArgs e)
        {
            if (this.listOld.SelectedItems.Count > 0)
            {
                // The item's Name holds the brand id as text, written by BindBrandList, so it is
                // parsed back here to find the matching cell.
                int bid = Convert.ToInt32(this.listOld.SelectedItems[0].Name);
                for (int i = 0; i < this.brandcells.Length; i++)
                {
                    if (bid == this.brandcells[i].BrandId)
                    {
                        this.brandcells[i].IsShow = true;
                        break;
                    }
                }
                //绑定列表
                BindBrandList(this.brandcells);
            }
        }
        //绑定品牌列表
        private void BindBrandList(BrandCell[] BCS)
        {
            // Both lists are rebuilt from scratch from the array each time, so the array is the
            // single source of truth and item order follows array order.
            this.listNew.Items.Clear();
            this.listOld.Items.Clear();

            ListViewItem LVI;
            foreach (BrandCell bc in BCS)
            {
                LVI = new ListViewItem();
                LVI.Text = bc.Brandname;
                LVI.Name = bc.BrandId.ToString();
                if (bc.IsShow)
                {
                    this.listNew.Items.Add(LVI);

                }
                else
                {
                    this.listOld.Items.Add(LVI);

                }
            }
        }

        /// <summary>
        /// Mirrors listOld_DoubleClick in the other direction, moving the brand back to unselected.
        /// Nothing reaches the database until Save is pressed.
        /// </summary>
        private void listNew_DoubleClick(object sender, EventArgs e)
        {
            if (this.listNew.SelectedItems.Count > 0)
            {
                int bid = Convert.ToInt32(this.listNew.SelectedItems[0].Name);
                for (int i = 0; i < this.brandcells.Length; i++)
                {
                    if (bid == this.brandcells[i].BrandId)
                    {
                        this.brandcells[i].IsShow = false;
                        break;
                    }
                }
                //绑定列表
                BindBrandList(this.brandcells);
            }
        }
        #endregion


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddSupplier));
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.txtSuppRemark = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSuppAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSuppPhone = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSuppName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSuppOperator = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.listOld = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.listNew = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnExit.Location = new System.Drawing.Point(196, 290);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "取消(&E)";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnSave.Location = new System.Drawing.Point(73, 290);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtSuppRemark
            // 
            this.txtSuppRemark.Border.Class = "TextBoxBorder";
            this.txtSuppRemark.Location = new System.Drawing.Point(73, 84);
            this.txtSuppRemark.Multiline = true;
            this.txtSuppRemark.Name = "txtSuppRemark";
            this.txtSuppRemark.Size = new System.Drawing.Size(305, 68);
            this.txtSuppRemark.TabIndex = 4;
            // 
            // txtSuppAddress
            // 
            this.txtSuppAddress.Border.Class = "TextBoxBorder";
            this.txtSuppAddress.Location = new System.Drawing.Point(73, 60);
            this.txtSuppAddress.Name = "txtSuppAddress";
            this.txtSuppAddress.Size = new System.Drawing.Size(305, 21);
            this.txtSuppAddress.TabIndex = 3;
            // 
            // txtSuppPhone
            // 
            this.txtSuppPhone.Border.Class = "TextBoxBorder";
            this.txtSuppPhone.Location = new System.Drawing.Point(264, 36);
            this.txtSuppPhone.Name = "txtSuppPhone";
            this.txtSuppPhone.Size = new System.Drawing.Size(114, 21);
            this.txtSuppPhone.TabIndex = 2;
            // 
            // txtSuppName
            // 
            this.txtSuppName.Border.Class = "TextBoxBorder";
            this.txtSuppName.Location = new System.Drawing.Point(73, 11);
            this.txtSuppName.Name = "txtSuppName";
            this.txtSuppName.Size = new System.Drawing.Size(305, 21);
            this.txtSuppName.TabIndex = 0;
            // 
            // txtSuppOperator
            // 
            this.txtSuppOperator.Border.Class = "TextBoxBorder";
            this.txtSuppOperator.Location = new System.Drawing.Point(73, 36);
            this.txtSuppOperator.Name = "txtSuppOperator";
            this.txtSuppOperator.Size = new System.Drawing.Size(124, 21);
            this.txtSuppOperator.TabIndex = 1;
            // 
            // labelX6
            // 
            this.labelX6.AutoSize = true;
            this.labelX6.Location = new System.Drawing.Point(10, 86);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(62, 18);
            this.labelX6.TabIndex = 19;
            this.labelX6.Text = "附加说明:";
            // 
            // labelX5
            // 
            this.labelX5.AutoSize = true;
            this.labelX5.Location = new System.Drawing.Point(10, 62);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(62, 18);
            this.labelX5.TabIndex = 18;
            this.labelX5.Text = "联系地址:";
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            this.labelX4.Location = new System.Drawing.Point(203, 38);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(68, 18);
            this.labelX4.TabIndex = 17;
            this.labelX4.Text = "联系电话：";
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.Location = new System.Drawing.Point(10, 38);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(62, 18);
            this.labelX3.TabIndex = 16;
            this.labelX3.Text = "联 系 人:";
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.Location = new System.Drawing.Point(-1, 13);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(74, 18);
            this.labelX2.TabIndex = 15;
            this.labelX2.Text = "供货商名称:";
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(10, 158);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(75, 23);
            this.labelX1.TabIndex = 20;
            this.labelX1.Text = "选择品牌:";
            // 
            // listOld
            // 
            this.listOld.Border.Class = "ListViewBorder";
            this.listOld.Location = new System.Drawing.Point(73, 158);
            this.listOld.MultiSelect = false;
            this.listOld.Name = "listOld";
            this.listOld.Size = new System.Drawing.Size(150, 126);
            this.listOld.TabIndex = 21;
            this.listOld.UseCompatibleStateImageBehavior = false;
            this.listOld.View = System.Windows.Forms.View.List;
            this.listOld.DoubleClick += new System.EventHandler(this.listOld_DoubleClick);
            // 
            // listNew
            // 
            this.listNew.Border.Class = "ListViewBorder";
            this.listNew.Location = new System.Drawing.Point(229, 158);
            this.listNew.MultiSelect = false;
            this.listNew.Name = "listNew";
            this.listNew.Size = new System.Drawing.Size(149, 126);
            this.listNew.TabIndex = 22;
            this.listNew.UseCompatibleStateImageBehavior = false;
            this.listNew.View = System.Windows.Forms.View.List;
            this.listNew.DoubleClick += new System.EventHandler(this.listNew_DoubleClick);
            // 
            // frmAddSupplier
            // 
            this.AcceptButton = this.btnSave;
            this.ClientSize = new System.Drawing.Size(382, 325);
            this.Controls.Add(this.listNew);
            this.Controls.Add(this.listOld);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtSuppRemark);
            this.Controls.Add(this.txtSuppAddress);
            this.Controls.Add(this.txtSuppPhone);
            this.Controls.Add(this.txtSuppName);
            this.Controls.Add(this.txtSuppOperator);
            this.Controls.Add(this.labelX6);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.labelX2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddSupplier";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加供货商信息";
            this.Load += new System.EventHandler(this.frmAddSupplier_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ButtonX btnExit;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSuppRemark;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSuppAddress;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSuppPhone;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSuppName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSuppOperator;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ListViewEx listOld;
        private DevComponents.DotNetBar.Controls.ListViewEx listNew;
       
    }
    /// <summary>
    /// Plain holder pairing a brand's id and name with the form's selected flag.
    /// </summary>
    public class BrandCell
    {
       
        private string brandname;//'品牌名称
        public string Brandname
        {
            get { return brandname; }
            set { brandname = value; }
        }
        private int brandid;
        public int BrandId
        {
            get { return brandid; }
            set { brandid = value; }
        }
        /// <summary>
        /// Defaults to false; Load also sets it to false explicitly before marking any brands the
        /// supplier already holds.
        /// </summary>
        private bool isshow;//'是否已选

        public bool IsShow
        {
            get { return isshow; }
            set { isshow = value; }
        }
        public BrandCell()
        { }
       
    }

}
