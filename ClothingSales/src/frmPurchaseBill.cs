/*
 * Edits one goods bill. Load fills the pickers and hooks the product lines, then ShowBill reads
 * the stored bill or builds a new one, and locks the form when the bill is posted. Editing Number
 * or Price recomputes that line's Money and the footer total. SaveBill checks the 商家 and every
 * filled line before making one Save call, then keeps the saved ID in billId. New, delete and post
 * all act through billId and end by calling ShowBill, so the screen is reloaded from the stored
 * state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Core;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;

namespace ClothingSales
{
    /// <summary>
    /// Goods bill of one kind (0 sale, 1 sale return, 2 purchase, 3 purchase return; 4 customer
    /// sales, shown only): header, goods lines with totals; save, post (过账) and delete.
    /// </summary>
    public class frmPurchaseBill : BillForm
    {
        /// <summary>
        /// The bill type. It picks the 供货商/客户 labels, the default price and the number given to a
        /// new bill.
        /// </summary>
        private int kind;
        /// <summary>
        /// ID of the bill on screen, 0 while unsaved. SaveBill sets it from the saved record; New
        /// and Delete reset it.
        /// </summary>
        private int billId;
        private TextBoxX txtBillNo;
        private DateTimeInput txtDate;
        private ComboBoxEx cboUnit;
        private ComboBoxEx cboStockRoom;
        private ComboBoxEx cboBrand;
        private ComboBoxEx cboEmployee;
        private TextBoxX txtRemark;
        private DataGridViewX gridView;
        private LabelX lblTotal;
        private LabelX lblState;
        private ButtonX btnNew;
        private ButtonX btnSave;
        private ButtonX btnPost;
        private ButtonX btnDelete;
        private ButtonX btnExit;

        public frmPurchaseBill(int kind, string title) : this(kind, title, 0)
        {
        }

        /// <summary>Opens the stored bill billId (0: a new bill).</summary>
        public frmPurchaseBill(int kind, string title, int billId)
        {
            this.kind = kind;
            this.billId = billId;
            InitializeComponent();
            Text = title;
        }

        private void InitializeComponent()
        {
            ClientSize = new Size(780, 520);
            StartPosition = FormStartPosition.CenterParent;
            txtBillNo = Field("txtBillNo", "单据编号：", new TextBoxX(), 0, 12, 150);
            txtBillNo.ReadOnly = true;
            txtDate = Field("txtDate", "日期：", new DateTimeInput(), 250, 12, 150);
            cboStockRoom = Field("cboStockRoom", "仓库：", new ComboBoxEx(), 500, 12, 180);
            cboUnit = Field("cboUnit", IsPurchase(kind) ? "供货商：" : "客户：", new ComboBoxEx(), 0, 42, 150);
            cboBrand = Field("cboBrand", "品牌：", new ComboBoxEx(), 250, 42, 150);
            cboEmployee = Field("cboEmployee", "经办人：", new ComboBoxEx(), 500, 42, 180);
            txtRemark = Field("txtRemark", "附加说明：", new TextBoxX(), 0, 72, 680);
            gridView = Grid(104, 330, "cboProduct:商品编号:110", "ProductName:商品名称:150", "cboColor:颜色", "cboSize:尺码",
                "Number:数量:80", "Price:单价:80", "Money:金额:100");
            gridView.Columns["Money"].ReadOnly = true;
            gridView.Columns["Price"].DefaultCellStyle.Format = gridView.Columns["Money"].DefaultCellStyle.Format = "0.00";
            lblTotal = Field("lblTotal", "合计：", new LabelX(), 0, 442, 330);
            lblState = Field("lblState", "状态：", new LabelX(), 420, 442, 150);
            btnNew = Button("btnNew", "新单", 370, 480, btnNew_Click);
            btnSave = Button("btnSave", "保存", 450, 480, btnSave_Click);
            btnPost = Button("btnPost", "过账", 530, 480, btnPost_Click);
            btnDelete = Button("btnDelete", "删除", 610, 480, btnDelete_Click);
            btnExit = Button("btnExit", "退出", 690, 480, btnExit_Click);
            foreach (Control c in new Control[] { lblTotal, lblState })
                c.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Load += frmPurchaseBill_Load;
            cboUnit.SelectedIndexChanged += cboUnit_SelectedIndexChanged;
            gridView.CellValueChanged += gridView_CellValueChanged;
            gridView.RowsRemoved += (s, e) => ShowTotal();
        }

        private void frmPurchaseBill_Load(object sender, EventArgs e)
        {
            // The pickers are filled before ShowBill runs, because ShowBill selects stored names
            // through SelectedItem, and those names must already be among the items.
            FillUnits(cboUnit, kind, false);
            foreach (DataRow dr in 仓库信息.GetList(0, BaseForm.conn).Rows)
                cboStockRoom.Items.Add(dr["仓库名称"].ToString());
            foreach (DataRow dr in 员工信息.GetList(BaseForm.conn).Rows)
                cboEmployee.Items.Add(dr["姓名"].ToString());
            // Each time a line's product is chosen, its price is set to the default for this bill
            // kind and the 商家 selected at that moment.
            ProductLines(gridView, (row, p) =>
                row.Cells["Price"].Value = 商品单据.GetDefaultPrice(kind, UnitID(cboUnit, kind), p.ID, BaseForm.conn));
            ShowBill();
        }

        /// <summary>Shows the stored bill, or a new one with the default stock room.</summary>
        private void ShowBill()
        {
            // When no stored bill is found, the form starts a new bill and billId is reset to 0.
            商品单据 info = billId > 0 ? 商品单据.GetInfoByID(billId, BaseForm.conn) : null;
            gridView.Rows.Clear();
            if (info == null)
            {
                billId = 0;
                // A new bill gets a fresh number for its kind, today's date, an empty remark and
                // the default stock room.
                info = new 商品单据 { 单据编号 = 商品单据.GetNewBillNo(kind, BaseForm.conn), 销售日期 = DateTime.Today, 附加说明 = "" };
                info.仓库ID = 仓库信息.GetModStockRoomID(BaseForm.conn);
            }
            txtBillNo.Text = info.单据编号;
            txtDate.Value = info.销售日期;
            // 商家 is set before brand, because its SelectedIndexChanged handler refills the brand
            // list that the next line selects from.
            cboUnit.SelectedItem = 商家信息.GetNameByID(info.商家ID, BaseForm.conn);
            cboBrand.SelectedItem = 商品属性.GetNameByID(info.品牌ID, BaseForm.conn);
            cboStockRoom.SelectedItem = 仓库信息.GetNameByID(info.仓库ID, BaseForm.conn);
            cboEmployee.SelectedItem = 员工信息.GetNameByID(info.经办人ID, BaseForm.conn);
            txtRemark.Text = info.附加说明;
            foreach (DataRow dr in 商品单据明细.GetAllListByMainID(info.ID, BaseForm.conn).Rows)
            {
                DataGridViewRow row = gridView.Rows[gridView.Rows.Add()];
                // The product first: choosing it sets the default price, which the stored price replaces.
                row.Cells["cboProduct"].Value = dr["商品编号"].ToString();
                row.Cells["cboColor"].Value = dr["颜色名称"].ToString();
                row.Cells["cboSize"].Value = dr["尺码名称"].ToString();
                row.Cells["Price"].Value = dr["单价"];
                // Number is set after Price. Each set fires CellValueChanged, and the last run
                // computes Money from the stored price and quantity.
                row.Cells["Number"].Value = dr["数量"];
            }
            // A posted bill is read-only. Its fields, grid rows and the save, post and delete
            // buttons are disabled, which leaves only New and Exit.
            foreach (Control c in new Control[] { cboUnit, cboBrand, cboStockRoom, cboEmployee, txtDate, txtRemark, btnSave, btnPost, btnDelete })
                c.Enabled = !info.过账;
            gridView.ReadOnly = info.过账;
            gridView.AllowUserToAddRows = gridView.AllowUserToDeleteRows = !info.过账;
            // Posted wins over saved. An unposted bill with an ID shows 已保存; otherwise it shows
            // 新单.
            lblState.Text = info.过账 ? "已过账" : billId > 0 ? "已保存" : "新单";
            ShowTotal();
        }

        /// <summary>The brands the 商家 has an account for (应收应付 rows).</summary>
        private void cboUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The current brand is kept if the new 商家 also has it. Otherwise the first listed
            // brand is chosen, or none when the list is empty.
            object brand = cboBrand.SelectedItem;
            cboBrand.Items.Clear();
            foreach (DataRow dr in 应收应付.GetAllListByDid(UnitID(cboUnit, kind), BaseForm.conn).Rows)
                cboBrand.Items.Add(商品属性.GetNameByID(Convert.ToInt32(dr["品牌ID"]), BaseForm.conn));
            if (brand != null && cboBrand.Items.Contains(brand))
                cboBrand.SelectedItem = brand;
            else if (cboBrand.Items.Count > 0)
                cboBrand.SelectedIndex = 0;
        }

        private void gridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only Number and Price edits matter. Header events (index -1) and other columns are
            // ignored, so the Money write below does not loop back into this path.
            if (e.RowIndex < 0 || (gridView.Columns[e.ColumnIndex].Name != "Number" && gridView.Columns[e.ColumnIndex].Name != "Price"))
                return;
            DataGridViewRow row = gridView.Rows[e.RowIndex];
            decimal price;
            // Empty or unparsable price text leaves price at 0. For example, Number 3 with Price
            // "abc" gives Money 0.
            decimal.TryParse(Convert.ToString(row.Cells["Price"].Value), out price);
            row.Cells["Money"].Value = Quantity(row.Cells["Number"].Value) * price;
            ShowTotal();
        }

        private void ShowTotal()
        {
            int number = 0;
            decimal money = 0;
            foreach (DataGridViewRow row in gridView.Rows)
            {
                number += Quantity(row.Cells["Number"].Value);
                money += Convert.ToDecimal(row.Cells["Money"].Value ?? 0m);
            }
            lblTotal.Text = string.Format("数量 {0}    金额 {1:0.00}", number, money);
        }

        /// <summary>Saves the bill; false (after telling why) when it is refused.</summary>
        private bool SaveBill()
        {
            // Checks run in this order: 商家, then each line, then at least one line. The first
            // failure shows its message and nothing is saved.
            int unitId = UnitID(cboUnit, kind);
            if (unitId <= 0)
            {
                MessageBoxEx.Show("请选择" + (IsPurchase(kind) ? "供货商" : "客户") + "！", "提醒");
                return false;
            }
            List<商品单据明细> lines = new List<商品单据明细>();
            foreach (DataGridViewRow row in gridView.Rows)
            {
                商品单据明细 line = new 商品单据明细();
                // Rows for which ReadProduct returns false are skipped rather than refused.
                if (!ReadProduct(row, out line.商品ID, out line.颜色ID, out line.尺码ID))
                    continue;
                line.数量 = Quantity(row.Cells["Number"].Value);
                decimal.TryParse(Convert.ToString(row.Cells["Price"].Value), out line.单价);
                // A zero price is allowed. A negative price or a quantity of 0 or less stops the
                // whole save; for example, row 2 with quantity 0 reports 第2行.
                if (line.数量 <= 0 || line.单价 < 0)
                {
                    MessageBoxEx.Show("第" + (row.Index + 1) + "行的数量必须是大于0的整数，单价不能为负！", "提醒");
                    return false;
                }
                lines.Add(line);
            }
            if (lines.Count == 0)
            {
                MessageBoxEx.Show("单据中没有商品，请先录入商品！", "提醒");
                return false;
            }
            // Picker names are turned back into IDs by name lookups, so the brand ID relies on
            // attribute names being unique across kinds.
            商品单据 info = new 商品单据 { ID = billId, 单据编号 = txtBillNo.Text, 单据类型 = kind, 商家ID = unitId, 销售日期 = txtDate.Value, 附加说明 = txtRemark.Text };
            info.仓库ID = 仓库信息.GetIDByName(cboStockRoom.Text, BaseForm.conn);
            info.品牌ID = 商品属性.GetIDByName(cboBrand.Text, BaseForm.conn);
            info.经办人ID = 员工信息.GetIDByName(cboEmployee.Text, BaseForm.conn);
            info.操作员ID = BaseForm.LoginUser == null ? 0 : BaseForm.LoginUser.ID;
            // A non-positive result is reported as the bill having been posted or deleted; billId
            // changes only on success.
            if (info.Save(lines, BaseForm.conn) <= 0)
            {
                MessageBoxEx.Show("保存失败，单据已过账或已被删除！", "提醒");
                return false;
            }
            // The ID is kept so that the next save or post targets this bill.
            billId = info.ID;
            lblState.Text = "已保存";
            return true;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            billId = 0;
            ShowBill();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveBill();
        }

        private void btnPost_Click(object sender, EventArgs e)
        {
            // Posting first saves what is on screen, so unsaved edits are posted too; a refused
            // save stops here.
            if (!SaveBill())
                return;
            // Whether posting succeeds or not, ShowBill reloads the bill so that the lock and the
            // state label follow the stored 过账 flag.
            if (!商品单据.PostBill(billId, BaseForm.conn))
                MessageBoxEx.Show("过账失败：该" + (IsPurchase(kind) ? "供货商" : "客户") + "没有所选品牌的往来账户！", "提醒");
            ShowBill();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // An unsaved bill (billId 0) is cleared without asking and without touching the
            // database.
            if (billId > 0 && MessageBoxEx.Show("确定要删除这张单据吗？", "提醒", MessageBoxButtons.OKCancel) != DialogResult.OK)
                return;
            if (billId > 0 && !商品单据.DeleteBill(billId, BaseForm.conn))
            {
                MessageBoxEx.Show("删除失败，单据已过账！", "提醒");
                return;
            }
            billId = 0;
            ShowBill();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
