/*
 * A dialog that adds a new dealer record or edits an existing one, and picks which brands that
 * record carries. On load it reads every brand into the brandcells array. In edit mode it also
 * marks each brand that already has an account row for the record. It then splits the brands
 * between two list views, unselected in listOld and selected in listNew. Double-clicking a brand
 * flips its IsShow flag and rebuilds both lists. Saving validates the name, inserts or updates the
 * record, and then brings the per-brand warehouse and account rows into line with IsShow,
 * returning OK only if no checked write fails.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace ClothingSales
{
    /// <summary>
    /// Any failed step shows a numbered error message and returns without setting DialogResult, so
    /// the dialog stays open and the caller sees no OK.
    /// </summary>
    public class frmAddCustomer : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// One brand's id and name. IsShow records whether the brand currently sits in listNew, the
        /// selected side. The brandcells array of these is the only state that both lists are
        /// rebuilt from and that btnSave_Click reads.
        /// </summary>
        public class BrandCell
        {
            private string brandname;
            private int brandid;

            private bool isshow;

            public string Brandname
            {
                get { return brandname; }
                set { brandname = value; }
            }

            public int BrandId
            {
                get { return brandid; }
                set { brandid = value; }
            }

            public bool IsShow
            {
                get { return isshow; }
                set { isshow = value; }
            }
        }

        /// <summary>
        /// Zero means add mode. Any other value is the id of the record being edited, and only the
        /// int constructor sets it.
        /// </summary>
        private int cid = 0;
        /// <summary>
        /// Null until Load runs, and it stays null when no brands exist. The save loops guard with
        /// an empty array. The double-click handlers can't reach their loops then, because
        /// BindBrandList leaves both lists empty.
        /// </summary>
        private BrandCell[] brandcells;

        private System.ComponentModel.IContainer components;
        private LabelX labelX2;
        private LabelX labelX3;
        private LabelX labelX4;
        private LabelX labelX5;
        private LabelX labelX6;
        private TextBoxX txtCustomerOper;
        private TextBoxX txtCustomerName;
        private TextBoxX txtCustomerPhone;
        private TextBoxX txtCustomerAddress;
        private TextBoxX txtCustomerRemark;
        private ButtonX btnSave;
        private ButtonX btnExit;
        private LabelX labelX7;
        private ComboBoxEx txtCustomerLevel;
        private LabelX labelX1;
        private ListViewEx listOld;
        private ListViewEx listNew;

        public frmAddCustomer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The id is stored before InitializeComponent, so frmAddCustomer_Load already sees edit
        /// mode.
        /// </summary>
        public frmAddCustomer(int pid)
        {
            cid = pid;
            InitializeComponent();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The empty check and the duplicate lookups use the trimmed name, while the stored
            // value is the raw Text. A name of only spaces is therefore rejected.
            if (string.IsNullOrEmpty(txtCustomerName.Text.Trim()))
            {
                MessageBoxEx.Show("请输入客户名字!!");
                txtCustomerName.Focus();
                return;
            }
            Core.商家信息 info = new Core.商家信息();

            // Add mode: the duplicate check runs first, then the insert. The id that Add returns
            // becomes both the warehouse 仓库类型 and the account 单位ID for each selected brand.
            if (cid == 0)
            {
                if (Core.商家信息.IsExitName(txtCustomerName.Text.Trim(), BaseForm.conn) > 0)
                {
                    MessageBoxEx.Show("商家的名字不能重复!!");
                    txtCustomerName.Focus();
                    return;
                }

                info.名称 = txtCustomerName.Text;
                info.等级ID = Core.客户等级.GetIDByName(txtCustomerLevel.Text, BaseForm.conn);
                info.联系人 = txtCustomerOper.Text;
                info.联系电话 = txtCustomerPhone.Text;
                info.联系地址 = txtCustomerAddress.Text;
                info.备注 = txtCustomerRemark.Text;

                // Add returns the new record's id, and a result of zero or less is treated as
                // failure before any brand rows are written.
                int customerId = info.Add(BaseForm.conn);

                if (customerId <= 0)
                {
                    MessageBoxEx.Show("系统出错0,请稍后再试!!");
                    return;
                }

                // Each selected brand gets its own warehouse and a zeroed account row. The
                // warehouse name is the record name and the brand name joined by a hyphen, so
                // record "Ann" with brand "Rio" gives "Ann-Rio". Unselected brands are ignored in
                // add mode.
                foreach (var bc in brandcells ?? new BrandCell[0])
                {
                    if (bc.IsShow)
                    {
                        Core.仓库信息 room = new Core.仓库信息();
                        room.仓库名称 = info.名称 + "-" + bc.Brandname;
                        room.仓库类型 = customerId;
                        room.默认仓库 = false;
                        room.品牌ID = bc.BrandId;
                        if (room.Add(BaseForm.conn) <= 0)
                        {
                            MessageBoxEx.Show("系统出错1,请稍后再试!!");
                            return;
                        }

                        Core.应收应付 account = new Core.应收应付();
                        account.单位ID = customerId;
                        account.单位类型 = "经销商";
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
                // Edit mode works on the stored record. The duplicate lookup runs only when the
                // name really changed, ignoring case, so renaming "abc" to "ABC" skips the lookup
                // and keeps the record from matching itself.
                info = Core.商家信息.GetInfoByID(cid, BaseForm.conn);

                if (string.Compare(txtCustomerName.Text.Trim(), info.名称, true) != 0 && Core.商家信息.IsExitName(txtCustomerName.Text.Trim(), BaseForm.conn) > 0)
                {
                    MessageBoxEx.Show("商家的名字不能重复!!");
                    txtCustomerName.Focus();
                    return;
                }

                info.名称 = txtCustomerName.Text;
                info.等级ID = Core.客户等级.GetIDByName(txtCustomerLevel.Text, BaseForm.conn);
                info.联系人 = txtCustomerOper.Text;
                info.联系电话 = txtCustomerPhone.Text;
                info.联系地址 = txtCustomerAddress.Text;
                info.备注 = txtCustomerRemark.Text;

                // Update's result counts as failure when it is zero or less, and the brand rows
                // are then left untouched.
                int count = info.Update(BaseForm.conn);

                if (count <= 0)
                {
                    MessageBoxEx.Show("系统出错0,请稍后再试!!");
                    return;
                }

                // dt holds the existing account rows for this record. A brand counts as held when
                // any row's 品牌ID equals its id. The four cases are: selected and not held creates
                // rows; not selected and held deletes them; the other two leave the brand alone.
                DataTable dt = Core.应收应付.GetAllListByDid(cid, BaseForm.conn);
                bool held;
                foreach (var bc in brandcells ?? new BrandCell[0])
                {
                    // held is declared outside the loop, so it must be reset for every brand.
                    // Otherwise one brand's match would carry over to the next.
                    held = false;
                    if (bc.IsShow)
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            if (bc.BrandId == Convert.ToInt32(row["品牌ID"]))
                            {
                                held = true;
                                break;
                            }
                        }

                        // A selected brand that already has an account row is skipped, so saving
                        // twice creates no duplicate warehouse or account.
                        if (held)
                        {
                            continue;
                        }

                        Core.仓库信息 room = new Core.仓库信息();
                        room.仓库名称 = info.名称 + "-" + bc.Brandname;
                        room.仓库类型 = cid;
                        room.默认仓库 = false;
                        room.品牌ID = bc.BrandId;
                        if (room.Add(BaseForm.conn) <= 0)
                        {
                            MessageBoxEx.Show("系统出错1,请稍后再试!!");
                            return;
                        }

                        Core.应收应付 account = new Core.应收应付();
                        account.单位ID = cid;
                        account.单位类型 = "经销商";
                        account.品牌ID = bc.BrandId;
                        account.期初应付 = 0;
                        account.期初应收 = 0;
                        account.应付金额 = 0;
                        account.应付上限 = 0;
                        account.应收金额 = 0;
                        account.应收上限 = 0;

                        if (account.Add(BaseForm.conn) <= 0)
                        {
                            MessageBoxEx.Show("系统出错2,请稍后再试!!");
                            return;
                        }
                    }
                    else
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            if (bc.BrandId == Convert.ToInt32(row["品牌ID"]))
                            {
                                held = true;
                                break;
                            }
                        }
                        if (held)
                        {
                            // The warehouse is looked up by record id and brand id. These are the
                            // same pair written into 仓库类型 and 品牌ID when the warehouse was created.
                            int stockid = Core.仓库信息.GetStockIdByTypeID(cid, bc.BrandId, BaseForm.conn);

                            if (Core.仓库信息.Delete(stockid, BaseForm.conn) <= 0)
                            {
                                MessageBoxEx.Show("系统出错3,请稍后再试!!");
                                return;
                            }

                            // This check is "< 0", not "<= 0". Removing zero stock rows, as for a
                            // warehouse that never held stock, still passes, while the other two
                            // deletes must remove at least one row.
                            if (Core.库存.DeleteByStockId(stockid, BaseForm.conn) < 0)
                            {
                                MessageBoxEx.Show("系统出错4,请稍后再试!!");
                                return;
                            }

                            if (Core.应收应付.Delete(cid, bc.BrandId, BaseForm.conn) <= 0)
                            {
                                MessageBoxEx.Show("系统出错5,请稍后再试!!");
                                return;
                            }
                        }
                    }
                }
            }
            // Setting DialogResult to OK is what closes the modal dialog on success. It is reached
            // only after every brand has been handled.
            DialogResult = DialogResult.OK;
        }

        private void frmAddCustomer_Load(object sender, EventArgs e)
        {
            txtCustomerLevel.Items.Clear();

            // Each row of this table becomes one BrandCell read from its ID and 名称 columns, and
            // every brand starts unselected.
            DataTable dt = Core.商品属性.GetList(1, BaseForm.conn);

            int i;
            if (dt.Rows.Count > 0)
            {
                brandcells = new BrandCell[dt.Rows.Count];
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    brandcells[i] = new BrandCell();
                    brandcells[i].BrandId = Convert.ToInt32( dt.Rows[i]["ID"]);
                    brandcells[i].Brandname = Convert.ToString( dt.Rows[i]["名称"]);
                    brandcells[i].IsShow = false;
                }
            }

            // The level combo holds plain name strings. Saving maps the chosen text back to an id
            // with GetIDByName, so level names act as keys.
            foreach (DataRow row in Core.客户等级.GetList(BaseForm.conn).Rows)
            {
                txtCustomerLevel.Items.Add(row["客户等级名称"].ToString());
            }

            // Edit mode changes the title, fills the fields from the stored record, and marks as
            // selected each brand that has an account row. If the record isn't found, the fields
            // stay empty and every brand stays unselected.
            if (cid != 0)
            {
                Text = "修改客户信息";

                Core.商家信息 info = Core.商家信息.GetInfoByID(cid, BaseForm.conn);

                if (info != null)
                {
                    txtCustomerName.Text = info.名称;
                    txtCustomerOper.Text = info.联系人;
                    txtCustomerPhone.Text = info.联系电话;
                    // The selection works by matching the looked-up name against the name strings
                    // added to the combo above, which is why the level list must be filled before
                    // this point.
                    txtCustomerLevel.SelectedItem = Core.客户等级.GetNameByID(info.等级ID, BaseForm.conn);
                    txtCustomerAddress.Text = info.联系地址;
                    txtCustomerRemark.Text = info.备注;

                    DataTable accounts = Core.应收应付.GetAllListByDid(cid, BaseForm.conn);

                    foreach (DataRow row in accounts.Rows)
                    {
                        // brandcells is null when no brands exist, as in BindBrandList.
                        for (i = 0; brandcells != null && i < brandcells.Length; i++)
                        {
                            // Each account row marks at most one brand, the first with a matching
                            // id. Rows for brands missing from brandcells mark nothing.
                            if (brandcells[i].BrandId == Convert.ToInt32(row["品牌ID"]))
                            {
                                brandcells[i].IsShow = true;
                                break;
                            }
                        }
                    }
                }

                txtCustomerName.ReadOnly = false;
            }

            // The lists are bound in both modes and only after IsShow has been set, so in edit
            // mode the held brands appear in listNew from the start.
            BindBrandList(brandcells);
        }

        /// <summary>
        /// Both lists are rebuilt from scratch on every call. Each item's Name holds the brand id
        /// as a string, which the double-click handlers convert back to find the matching
        /// BrandCell.
        /// </summary>
        private void BindBrandList(BrandCell[] BCS)
        {
            listNew.Items.Clear();
            listOld.Items.Clear();
            if (BCS == null)
            {
                // A null array means no brands were loaded, so the lists stay empty and the
                // message asks for brands to be added first.
                MessageBoxEx.Show("请先添加品牌!!"); return;
            }
            foreach (BrandCell bc in BCS)
            {
                ListViewItem li = new ListViewItem();
                li.Text = bc.Brandname;
                li.Name = bc.BrandId.ToString();

                if (bc.IsShow)
                {
                    listNew.Items.Add(li);
                }
                else
                {
                    listOld.Items.Add(li);
                }
            }
        }

        /// <summary>
        /// Moves the first selected unselected brand to listNew by setting its IsShow and
        /// rebinding. Nothing reaches the database until Save.
        /// </summary>
        private void listOld_DoubleClick(object sender, EventArgs e)
        {
            if (listOld.SelectedItems.Count > 0)
            {
                int id = Convert.ToInt32(listOld.SelectedItems[0].Name);

                for (int i = 0; i < brandcells.Length; i++)
                {
                    if (id == brandcells[i].BrandId)
                    {
                        brandcells[i].IsShow = true;
                        break;
                    }
                }
                BindBrandList(brandcells);
            }
        }

        /// <summary>
        /// The reverse move: it clears IsShow so the brand returns to listOld. On save in edit
        /// mode, a held brand moved back here has its warehouse, stock and account rows deleted.
        /// </summary>
        private void listNew_DoubleClick(object sender, EventArgs e)
        {
            if (listNew.SelectedItems.Count > 0)
            {
                int id = Convert.ToInt32(listNew.SelectedItems[0].Name);

                for (int i = 0; i < brandcells.Length; i++)
                {
                    if (id == brandcells[i].BrandId)
                    {
                        brandcells[i].IsShow = false;
                        break;
                    }
                }
                BindBrandList(brandcells);
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer-owned components are disposed only on an explicit Dispose call, not during
            // finalization, before the base form releases its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddCustomer));
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.txtCustomerOper = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCustomerName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCustomerPhone = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCustomerAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCustomerRemark = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.txtCustomerLevel = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.listOld = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.listNew = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.SuspendLayout();
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.Location = new System.Drawing.Point(8, 10);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(68, 18);
            this.labelX2.TabIndex = 1;
            this.labelX2.Text = "客户名称：";
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.Location = new System.Drawing.Point(8, 36);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(68, 18);
            this.labelX3.TabIndex = 2;
            this.labelX3.Text = "联 系 人：";
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            this.labelX4.Location = new System.Drawing.Point(204, 36);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(68, 18);
            this.labelX4.TabIndex = 3;
            this.labelX4.Text = "联系电话：";
            // 
            // labelX5
            // 
            this.labelX5.AutoSize = true;
            this.labelX5.Location = new System.Drawing.Point(8, 61);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(68, 18);
            this.labelX5.TabIndex = 4;
            this.labelX5.Text = "联系地址：";
            // 
            // labelX6
            // 
            this.labelX6.AutoSize = true;
            this.labelX6.Location = new System.Drawing.Point(8, 87);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(68, 18);
            this.labelX6.TabIndex = 5;
            this.labelX6.Text = "附加说明：";
            // 
            // txtCustomerOper
            // 
            this.txtCustomerOper.Border.Class = "TextBoxBorder";
            this.txtCustomerOper.Location = new System.Drawing.Point(71, 34);
            this.txtCustomerOper.Name = "txtCustomerOper";
            this.txtCustomerOper.Size = new System.Drawing.Size(124, 21);
            this.txtCustomerOper.TabIndex = 2;
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Border.Class = "TextBoxBorder";
            this.txtCustomerName.Location = new System.Drawing.Point(71, 7);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(124, 21);
            this.txtCustomerName.TabIndex = 0;
            // 
            // txtCustomerPhone
            // 
            this.txtCustomerPhone.Border.Class = "TextBoxBorder";
            this.txtCustomerPhone.Location = new System.Drawing.Point(266, 34);
            this.txtCustomerPhone.Name = "txtCustomerPhone";
            this.txtCustomerPhone.Size = new System.Drawing.Size(125, 21);
            this.txtCustomerPhone.TabIndex = 3;
            // 
            // txtCustomerAddress
            // 
            this.txtCustomerAddress.Border.Class = "TextBoxBorder";
            this.txtCustomerAddress.Location = new System.Drawing.Point(71, 59);
            this.txtCustomerAddress.Name = "txtCustomerAddress";
            this.txtCustomerAddress.Size = new System.Drawing.Size(320, 21);
            this.txtCustomerAddress.TabIndex = 4;
            // 
            // txtCustomerRemark
            // 
            this.txtCustomerRemark.Border.Class = "TextBoxBorder";
            this.txtCustomerRemark.Location = new System.Drawing.Point(71, 85);
            this.txtCustomerRemark.Multiline = true;
            this.txtCustomerRemark.Name = "txtCustomerRemark";
            this.txtCustomerRemark.Size = new System.Drawing.Size(320, 68);
            this.txtCustomerRemark.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnSave.Location = new System.Drawing.Point(82, 300);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnExit.Location = new System.Drawing.Point(197, 300);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 7;
            this.btnExit.Text = "取消(&E)";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // labelX7
            // 
            this.labelX7.AutoSize = true;
            this.labelX7.Location = new System.Drawing.Point(204, 10);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(68, 18);
            this.labelX7.TabIndex = 14;
            this.labelX7.Text = "客户等级：";
            // 
            // txtCustomerLevel
            // 
            this.txtCustomerLevel.DisplayMember = "Text";
            this.txtCustomerLevel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.txtCustomerLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtCustomerLevel.FormattingEnabled = true;
            this.txtCustomerLevel.ItemHeight = 15;
            this.txtCustomerLevel.Location = new System.Drawing.Point(267, 8);
            this.txtCustomerLevel.Name = "txtCustomerLevel";
            this.txtCustomerLevel.Size = new System.Drawing.Size(124, 21);
            this.txtCustomerLevel.TabIndex = 1;
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(8, 159);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(75, 23);
            this.labelX1.TabIndex = 15;
            this.labelX1.Text = "选择品牌:";
            // 
            // listOld
            // 
            this.listOld.Border.Class = "ListViewBorder";
            this.listOld.Location = new System.Drawing.Point(71, 159);
            this.listOld.Name = "listOld";
            this.listOld.Size = new System.Drawing.Size(156, 135);
            this.listOld.TabIndex = 16;
            this.listOld.UseCompatibleStateImageBehavior = false;
            this.listOld.View = System.Windows.Forms.View.List;
            this.listOld.DoubleClick += new System.EventHandler(this.listOld_DoubleClick);
            // 
            // listNew
            // 
            this.listNew.Border.Class = "ListViewBorder";
            this.listNew.Location = new System.Drawing.Point(233, 159);
            this.listNew.Name = "listNew";
            this.listNew.Size = new System.Drawing.Size(158, 135);
            this.listNew.TabIndex = 17;
            this.listNew.UseCompatibleStateImageBehavior = false;
            this.listNew.View = System.Windows.Forms.View.List;
            this.listNew.DoubleClick += new System.EventHandler(this.listNew_DoubleClick);
            // 
            // frmAddCustomer
            // 
            this.AcceptButton = this.btnSave;
            this.ClientSize = new System.Drawing.Size(399, 335);
            this.Controls.Add(this.listNew);
            this.Controls.Add(this.listOld);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.txtCustomerName);
            this.Controls.Add(this.txtCustomerLevel);
            this.Controls.Add(this.labelX7);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtCustomerRemark);
            this.Controls.Add(this.txtCustomerAddress);
            this.Controls.Add(this.txtCustomerPhone);
            this.Controls.Add(this.txtCustomerOper);
            this.Controls.Add(this.labelX6);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.labelX2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddCustomer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加客户信息";
            this.Load += new System.EventHandler(this.frmAddCustomer_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
