/*
 * Edits and saves money bills of four kinds from one form, with kind (0 to 3) picking the
 * captions, lookup lists and Core class used. On load, the unit, line-item and employee combos are
 * filled through Fill, which keeps name-to-ID maps; then a stored bill is loaded or a new number
 * is drawn. ReadLines turns the grid into (ID, amount, remark) lines for both ShowTotal and
 * SaveBill. btnPost saves before posting, and SetPosted locks a posted bill. Only kinds 0 and 1
 * have brands, posting and loading of stored bills.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using Core;

namespace ClothingSales
{
    /// <summary>
    /// One bill form for four kinds: 0 收款单 (a customer pays into accounts), 1 付款单 (a supplier is
    /// paid from accounts), 2 收入单 and 3 费用单 (收入支出单, lines by type, into or out of one account).
    /// Receipts and payments are saved as drafts and posted once (过账); income and cost bills move
    /// their account when saved.
    /// </summary>
    public class frmMoneyBill : frmMoneyBase
    {
        /// <summary>
        /// The three tables are indexed by kind, so kind must be 0 to 3.
        /// </summary>
        private static readonly string[] Titles = { "收款单", "付款单", "收入单", "费用单" };
        private static readonly string[] UnitLabels = { "付款单位", "收款单位", "收入账户", "支出账户" };
        private static readonly string[] LineLabels = { "收款账户", "付款账户", "收入类型", "费用类型" };
        private int kind;
        /// <summary>
        /// 0 until a receipt or payment is saved; after that it holds the saved ID, so the next
        /// save passes it back as the bill's ID.
        /// </summary>
        private int billId;
        private Dictionary<string, int> unitIds;
        /// <summary>
        /// Starts empty because only kinds 0 and 1 refill it, on each unit change.
        /// </summary>
        private Dictionary<string, int> brandIds = new Dictionary<string, int>();
        private Dictionary<string, int> employeeIds;
        /// <summary>
        /// Maps the names in the Item column to account or type IDs.
        /// </summary>
        private Dictionary<string, int> lineIds;
        private TextBoxX txtBillNo;
        private TextBoxX txtRemark;
        private DateTimeInput txtDate;
        private ComboBoxEx cbUnit;
        private ComboBoxEx cbBrand;
        private ComboBoxEx cbEmployee;
        private DataGridViewComboBoxColumn colItem;
        private ButtonX btnSave;
        private ButtonX btnPost;

        /// <summary>
        /// id 0 opens a new bill; a receipt's or payment's ID opens that bill.
        /// </summary>
        public frmMoneyBill(int kind, int id)
        {
            this.kind = kind;
            this.billId = id;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Text = Titles[kind];
            this.txtBillNo = AddField("单据编号", new TextBoxX(), "txtBillNo", 130);
            this.txtBillNo.ReadOnly = true;
            this.txtDate = AddDate("日期", "txtDate");
            this.cbUnit = AddCombo(UnitLabels[kind], "cbUnit", 150);
            if (kind < 2)
            {
                this.cbBrand = AddCombo("品牌", "cbBrand", 100);
                this.cbUnit.SelectedIndexChanged += new EventHandler(this.cbUnit_SelectedIndexChanged);
            }
            this.cbEmployee = AddCombo("经办人", "cbEmployee", 90);
            this.txtRemark = AddField("附加说明", new TextBoxX(), "txtRemark", 300);
            this.colItem = new DataGridViewComboBoxColumn();
            this.colItem.Name = "Item";
            this.colItem.HeaderText = LineLabels[kind];
            this.gridView.Columns.Add(this.colItem);
            this.gridView.Columns.Add("Money", "金额");
            this.gridView.Columns.Add("Remark", "备注");
            this.gridView.ReadOnly = false;
            this.gridView.AllowUserToAddRows = true;
            this.gridView.CellEndEdit += new DataGridViewCellEventHandler(this.gridView_CellEndEdit);
            this.gridView.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.gridView_RowsRemoved);
            AddButton("新单", "btnNew", new EventHandler(this.btnNew_Click));
            this.btnSave = AddButton("保存", "btnSave", new EventHandler(this.btnSave_Click));
            if (kind < 2)
            {
                this.btnPost = AddButton("过账", "btnPost", new EventHandler(this.btnPost_Click));
            }
            AddButton("退出", "btnExit", new EventHandler(this.btnExit_Click));
            this.Load += new EventHandler(this.frmMoneyBill_Load);
        }

        private void frmMoneyBill_Load(object sender, EventArgs e)
        {
            DataTable banks = 银行账户类型.GetList(BaseForm.conn);
            if (kind < 2)
            {
                // Customers (等级ID 1 and up) pay receipts; suppliers (等级ID 0) get payments.
                unitIds = Fill(cbUnit.Items, 商家信息.GetList(1 - kind, BaseForm.conn), "ID", "名称");
                lineIds = Fill(colItem.Items, banks, "ID", "银行账户名称");
            }
            else
            {
                unitIds = Fill(cbUnit.Items, banks, "ID", "银行账户名称");
                // kind - 2 passes 0 for income types and 1 for cost types.
                lineIds = Fill(colItem.Items, 收入支出类型.GetList(kind - 2, BaseForm.conn), "ID", "名称");
            }
            employeeIds = Fill(cbEmployee.Items, 员工信息.GetList(BaseForm.conn), "ID", "姓名");
            // Only frmReceiveBill and frmPaymentBill pass a nonzero ID, and LoadBill reads only
            // receipts and payments.
            if (billId > 0)
                LoadBill();
            else
                NewBill();
        }

        /// <summary>
        /// The brands the unit has a receivable/payable row (应收应付) for.
        /// </summary>
        private void cbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The filter is 单位ID=n, with n the chosen unit's ID or 0 when none is chosen. Rows are
            // sorted by brand name, and Fill keeps each brand once.
            DataView dv = new DataView(应收应付.GetAllList(BaseForm.conn), "单位ID=" + IdOf(unitIds, cbUnit.SelectedItem), "品牌", DataViewRowState.CurrentRows);
            brandIds = Fill(cbBrand.Items, dv.ToTable(), "品牌ID", "品牌");
            // The first brand is picked so that a unit with one brand needs no extra click. With
            // no brands the combo stays empty, and SaveBill then asks for a brand.
            if (cbBrand.Items.Count > 0)
                cbBrand.SelectedIndex = 0;
        }

        private void NewBill()
        {
            billId = 0;
            // Each kind draws its number from its own Core class, and kind - 2 tells income from
            // costs.
            txtBillNo.Text = kind == 0 ? 收款单.GetNewBillNo(BaseForm.conn) : kind == 1 ? 付款单.GetNewBillNo(BaseForm.conn) : 收入支出单.GetNewBillNo(kind - 2, BaseForm.conn);
            txtDate.Value = DateTime.Today;
            txtRemark.Text = "";
            gridView.Rows.Clear();
            SetPosted(false);
        }

        private void LoadBill()
        {
            DataTable lines;
            int unitId, brandId, employeeId;
            bool posted;
            if (kind == 0)
            {
                收款单 bill = 收款单.GetInfoByID(billId, BaseForm.conn);
                txtBillNo.Text = bill.单据编号;
                txtDate.Value = bill.收款日期;
                unitId = bill.付款单位ID;
                brandId = bill.品牌ID;
                employeeId = bill.经办人ID;
                txtRemark.Text = bill.附加说明;
                posted = bill.过账;
                lines = 收款单明细.GetListByMainID(billId, BaseForm.conn);
            }
            else
            {
                付款单 bill = 付款单.GetInfoByID(billId, BaseForm.conn);
                txtBillNo.Text = bill.单据编号;
                txtDate.Value = bill.付款日期;
                unitId = bill.收款单位ID;
                brandId = bill.品牌ID;
                employeeId = bill.经办人ID;
                txtRemark.Text = bill.附加说明;
                posted = bill.过账;
                lines = 付款单明细.GetListByMainID(billId, BaseForm.conn);
            }
            // Setting the unit raises SelectedIndexChanged, which refills brandIds, so this must
            // come before the brand line.
            cbUnit.SelectedItem = NameOf(unitIds, unitId);
            cbBrand.SelectedItem = NameOf(brandIds, brandId);
            cbEmployee.SelectedItem = NameOf(employeeIds, employeeId);
            gridView.Rows.Clear();
            // Receipt and payment lines name their account and amount columns differently.
            string account = kind == 0 ? "收款账户类型ID" : "付款账户类型ID", money = kind == 0 ? "收款金额" : "付款金额";
            foreach (DataRow dr in lines.Rows)
                gridView.Rows.Add(NameOf(lineIds, Convert.ToInt32(dr[account])), Convert.ToDecimal(dr[money]).ToString("0.00"), dr["备注"]);
            SetPosted(posted);
        }

        /// <summary>
        /// A posted bill can only be looked at.
        /// </summary>
        private void SetPosted(bool posted)
        {
            btnSave.Enabled = !posted;
            // Kinds 2 and 3 have no post button.
            if (btnPost != null)
                btnPost.Enabled = !posted;
            gridView.ReadOnly = posted;
            gridView.AllowUserToAddRows = !posted;
            // Refreshes the total for the rows just loaded or cleared.
            ShowTotal();
        }

        /// <summary>
        /// The grid's lines as (item ID, amount, remark), leaving out empty rows; null when a line
        /// has no item. An amount that is not a number counts as 0.
        /// </summary>
        private List<Tuple<int, decimal, string>> ReadLines()
        {
            List<Tuple<int, decimal, string>> lines = new List<Tuple<int, decimal, string>>();
            foreach (DataGridViewRow row in gridView.Rows)
            {
                object item = row.Cells["Item"].Value;
                string money = Convert.ToString(row.Cells["Money"].Value);
                // The placeholder new row and rows with neither item nor amount are skipped, so a
                // row holding only a remark is dropped.
                if (row.IsNewRow || (item == null && money == ""))
                    continue;
                decimal amount;
                decimal.TryParse(money, out amount);
                // A line with an amount but an item not found in lineIds voids the whole read.
                if (IdOf(lineIds, item) == 0)
                    return null;
                lines.Add(Tuple.Create(IdOf(lineIds, item), amount, Convert.ToString(row.Cells["Remark"].Value)));
            }
            return lines;
        }

        private void ShowTotal()
        {
            decimal total = 0;
            // A null read counts as no lines, so the total shows 0.00 until every line has an
            // item; lines of 100 and 50.5 show 150.50.
            foreach (Tuple<int, decimal, string> line in ReadLines() ?? new List<Tuple<int, decimal, string>>())
                total += line.Item2;
            lblTotal.Text = "合计金额: " + total.ToString("0.00");
        }

        /// <summary>
        /// Saves the bill (for income and cost bills this moves the account). Returns its ID, 0 when
        /// something is missing or Core refuses it (no amount, already posted).
        /// </summary>
        private int SaveBill()
        {
            List<Tuple<int, decimal, string>> lines = ReadLines();
            int unitId = IdOf(unitIds, cbUnit.SelectedItem);
            int brandId = kind < 2 ? IdOf(brandIds, cbBrand.SelectedItem) : 0;
            // Unit and brand are checked before the lines, so their message comes first.
            if (unitId == 0 || (kind < 2 && brandId == 0))
            {
                MessageBoxEx.Show("请选择" + UnitLabels[kind] + (kind < 2 ? "和品牌" : "") + "！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
            if (lines == null)
            {
                MessageBoxEx.Show("请为每一行选择" + LineLabels[kind] + "！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
            int employeeId = IdOf(employeeIds, cbEmployee.SelectedItem);
            int id;
            if (kind == 0)
            {
                // The operator is the logged-in user, and ID is billId, which is 0 for a bill not
                // yet saved.
                收款单 bill = new 收款单 { ID = billId, 单据编号 = txtBillNo.Text, 收款日期 = txtDate.Value, 付款单位ID = unitId, 品牌ID = brandId, 经办人ID = employeeId, 操作员ID = BaseForm.LoginUser.ID, 附加说明 = txtRemark.Text };
                id = bill.Save(lines.ConvertAll(l => new 收款单明细 { 收款账户ID = l.Item1, 收款金额 = l.Item2, 备注 = l.Item3 }), BaseForm.conn);
            }
            else if (kind == 1)
            {
                付款单 bill = new 付款单 { ID = billId, 单据编号 = txtBillNo.Text, 付款日期 = txtDate.Value, 收款单位ID = unitId, 品牌ID = brandId, 经办人ID = employeeId, 操作员ID = BaseForm.LoginUser.ID, 摘要 = "", 附加说明 = txtRemark.Text };
                id = bill.Save(lines.ConvertAll(l => new 付款单明细 { 付款账户类型ID = l.Item1, 付款金额 = l.Item2, 备注 = l.Item3 }), BaseForm.conn);
            }
            else
            {
                // No ID is passed, so each save is a new bill; 收入支出类型ID gets true for a cost bill
                // and false for income.
                收入支出单 bill = new 收入支出单 { 单据编号 = txtBillNo.Text, 录入日期 = txtDate.Value, 付款账户类型ID = unitId, 经办人ID = employeeId, 操作员ID = BaseForm.LoginUser.ID, 附加说明 = txtRemark.Text, 收入支出类型ID = kind == 3 };
                id = bill.Save(lines.ConvertAll(l => new 收入支出明细 { 收入支出类型ID = l.Item1, 金额 = l.Item2, 备注 = l.Item3 }), BaseForm.conn);
            }
            // The form keeps its content after a 0 from Save, so it can be corrected and saved
            // again.
            if (id == 0)
                MessageBoxEx.Show("单据没有金额(每一行的金额都要大于0)，或已过账，不能保存！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return id;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            NewBill();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int id = SaveBill();
            if (id == 0)
                return;
            MessageBoxEx.Show("保存成功！");
            // An income or cost bill is done once saved; a receipt or payment stays open to be posted.
            if (kind < 2)
                billId = id;
            else
                NewBill();
        }

        private void btnPost_Click(object sender, EventArgs e)
        {
            // Posting saves first, so the posted bill holds what the form shows; a refused save
            // posts nothing.
            int id = SaveBill();
            if (id == 0)
                return;
            // Kept even if posting fails, so a later save or post passes this ID.
            billId = id;
            // A false from PostBill leaves the bill editable, since SetPosted is not called.
            if (kind == 0 ? 收款单.PostBill(id, BaseForm.conn) : 付款单.PostBill(id, BaseForm.conn))
            {
                SetPosted(true);
                MessageBoxEx.Show("过账成功！");
            }
            else
                MessageBoxEx.Show("过账失败：单据已过账，或该单位没有这个品牌的应收应付账户！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void gridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The total follows each finished cell edit, so a typed amount counts once its cell is
            // left.
            ShowTotal();
        }

        private void gridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            ShowTotal();
        }
    }

    /// <summary>收款单: a customer pays into bank accounts; posting lowers the receivable.</summary>
    public class frmReceiveBill : frmMoneyBill
    {
        public frmReceiveBill() : base(0, 0) { }
        public frmReceiveBill(int id) : base(0, id) { }
    }

    /// <summary>付款单: a supplier is paid from bank accounts; posting lowers the payable.</summary>
    public class frmPaymentBill : frmMoneyBill
    {
        public frmPaymentBill() : base(1, 0) { }
        public frmPaymentBill(int id) : base(1, id) { }
    }

    /// <summary>收入单: income by type into an account.</summary>
    public class frmIncomeBill : frmMoneyBill
    {
        public frmIncomeBill() : base(2, 0) { }
    }

    /// <summary>费用单: costs by type out of an account.</summary>
    public class frmCostsBill : frmMoneyBill
    {
        public frmCostsBill() : base(3, 0) { }
    }
}
