/*
 * Tests the money forms and the Core money classes against a fresh database. The constructor
 * builds it for every test, since xUnit creates a new instance per test. Most tests drive a form
 * through Fill, which picks the unit or account, types item and amount lines and answers the
 * message box its button raises. The Account and Bank helpers then check the balances. Other tests
 * save bills directly through Core and read the totals and grid rows of the count and report
 * forms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ClothingSales;
using Core;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The money forms: receipts, payments, income and cost bills, their counts, receivables and
    /// payables, the balance sheet and the accounts. Each test starts from a database with a customer
    /// owing 500 and a supplier owed 800 (brand 雅戈尔), and accounts 现金 100 and 工行 1000.
    /// </summary>
    [Collection("UI")]
    public class MoneyTests
    {
        /// <summary>
        /// Set by the constructor from the IDs that the Add calls return.
        /// </summary>
        private int customer, supplier, brand;

        public MoneyTests()
        {
            // BaseForm._conn is static, hence the shared "UI" collection with BillTests.
            BaseForm._conn = TestDb.Create();
            BaseForm.LoginUser = new 操作员信息 { ID = 1 };
            new 商品属性 { 名称 = "雅戈尔", 属性类型 = 1 }.Add(BaseForm.conn);
            brand = 商品属性.GetIDByName("雅戈尔", BaseForm.conn);
            customer = new 商家信息 { 名称 = "客户甲", 等级ID = 1, 联系人 = "", 联系电话 = "", 联系地址 = "", 备注 = "" }.Add(BaseForm.conn);
            supplier = new 商家信息 { 名称 = "华美服装厂", 等级ID = 0, 联系人 = "", 联系电话 = "", 联系地址 = "", 备注 = "" }.Add(BaseForm.conn);
            new 应收应付 { 单位ID = customer, 单位类型 = "经销商", 品牌ID = brand, 应收金额 = 500 }.Add(BaseForm.conn);
            new 应收应付 { 单位ID = supplier, 单位类型 = "供货商", 品牌ID = brand, 应付金额 = 800 }.Add(BaseForm.conn);
            // 现金 is account 1 and 工行 is account 2, the IDs that the bills below use as 收款账户ID and
            // 付款账户类型ID.
            new 银行账户类型 { 银行账户名称 = "现金", 初期余额 = 100, 余额 = 100 }.Add(BaseForm.conn);
            new 银行账户类型 { 银行账户名称 = "工行", 初期余额 = 1000, 余额 = 1000 }.Add(BaseForm.conn);
            new 员工信息 { 姓名 = "张三", 性别 = "", 电话 = "", 地址 = "", 备注 = "" }.Add(BaseForm.conn);
            // 利息 (类型 false) is type 1 and is used on the income form. 房租 and 水电 (类型 true) are
            // types 2 and 3 and are used for costs.
            new 收入支出类型 { 名称 = "利息", 类型 = false }.Add(BaseForm.conn);
            new 收入支出类型 { 名称 = "房租", 类型 = true }.Add(BaseForm.conn);
            new 收入支出类型 { 名称 = "水电", 类型 = true }.Add(BaseForm.conn);
        }

        private static decimal Bank(string name)
        {
            return 银行账户类型.GetInfoByBankName(name, BaseForm.conn).余额;
        }

        private 应收应付 Account(int unit)
        {
            return 应收应付.GetInfoByDidAndBrandID(unit, brand, BaseForm.conn);
        }

        /// <summary>Chooses the unit (or account), types the lines and clicks the button.</summary>
        internal static void Fill(Ui ui, Form f, string unit, string button, params string[] lines)
        {
            f.Show();
            Ui.Find<ComboBox>(f, "cbUnit").SelectedItem = unit;
            DataGridView grid = Ui.Find<DataGridView>(f, "gridView");
            // Lines come in pairs of item name and amount, each typed on the grid's new row.
            for (int i = 0; i < lines.Length; i += 2)
            {
                int row = grid.NewRowIndex;
                Ui.Enter(grid, "Item", row, lines[i]);
                Ui.Enter(grid, "Money", row, lines[i + 1]);
            }
            // The Expect is set before the click because the clicked button ends in a modal
            // message box that must be answered with OK.
            ui.Expect(m => Ui.Press(m, DialogResult.OK));
            Ui.Click(f, button);
        }

        [Fact]
        public void Receipt_posted_once_lowers_receivable_and_raises_accounts()
        {
            using (Ui ui = new Ui())
                Fill(ui, new frmReceiveBill(), "客户甲", "btnPost", "现金", "100", "工行", "200");
            // 500 owed less 100 + 200 received leaves 200. 现金 becomes 100 + 100 = 200 and 工行 1000
            // + 200 = 1200.
            Assert.Equal(200m, Account(customer).应收金额);
            Assert.Equal(200m, Bank("现金"));
            Assert.Equal(1200m, Bank("工行"));
            int id = Convert.ToInt32(收款单.GetList(BaseForm.conn).Rows[0]["ID"]);
            Assert.True(收款单.GetInfoByID(id, BaseForm.conn).过账);
            // A second posting is refused and moves nothing.
            Assert.False(收款单.PostBill(id, BaseForm.conn));
            Assert.Equal(200m, Account(customer).应收金额);
            Assert.Equal(1200m, Bank("工行"));
        }

        [Fact]
        public void Payment_posted_lowers_payable_and_accounts()
        {
            using (Ui ui = new Ui())
                Fill(ui, new frmPaymentBill(), "华美服装厂", "btnPost", "现金", "60", "工行", "240");
            // 800 owed less 60 + 240 paid leaves 500. 现金 becomes 100 - 60 = 40 and 工行 1000 - 240 =
            // 760.
            Assert.Equal(500m, Account(supplier).应付金额);
            Assert.Equal(40m, Bank("现金"));
            Assert.Equal(760m, Bank("工行"));
        }

        [Fact]
        public void Bill_without_amount_is_refused()
        {
            using (Ui ui = new Ui())
                Fill(ui, new frmPaymentBill(), "华美服装厂", "btnSave", "现金", "0");
            // A zero amount is refused on save, so no 付款单 row exists and 现金 stays at 100.
            Assert.Equal(0, 付款单.GetList(BaseForm.conn).Rows.Count);
            Assert.Equal(100m, Bank("现金"));
        }

        [Fact]
        public void Income_raises_and_costs_lower_the_account()
        {
            using (Ui ui = new Ui())
            {
                Fill(ui, new frmIncomeBill(), "工行", "btnSave", "利息", "50");
                Fill(ui, new frmCostsBill(), "现金", "btnSave", "房租", "30", "水电", "20");
            }
            // 工行 gains the 50 of 利息 and 现金 loses 30 + 20, leaving 1050 and 50. Each form saved one
            // bill, one listed by GetList(0) and one by GetList(1).
            Assert.Equal(1050m, Bank("工行"));
            Assert.Equal(50m, Bank("现金"));
            Assert.Equal(1, 收入支出单.GetList(0, BaseForm.conn).Rows.Count);
            Assert.Equal(1, 收入支出单.GetList(1, BaseForm.conn).Rows.Count);
        }

        /// <summary>
        /// Shows the count form, runs its search with the form's own default filters and returns
        /// the total label.
        /// </summary>
        private static string Search(Form f)
        {
            f.Show();
            Ui.Click(f, "btnSearch");
            return Ui.Find<Control>(f, "lblTotal").Text;
        }

        [Fact]
        public void Cost_count_lists_the_lines_with_totals_by_type()
        {
            var lines = new List<收入支出明细> { new 收入支出明细 { 收入支出类型ID = 2, 金额 = 30, 备注 = "" }, new 收入支出明细 { 收入支出类型ID = 3, 金额 = 20, 备注 = "" } };
            new 收入支出单 { 单据编号 = "FYD-1", 录入日期 = DateTime.Today, 付款账户类型ID = 1, 附加说明 = "", 收入支出类型ID = true }.Save(lines, BaseForm.conn);
            new 收入支出单 { 单据编号 = "FYD-2", 录入日期 = DateTime.Today.AddDays(-3), 付款账户类型ID = 1, 附加说明 = "", 收入支出类型ID = true }.Save(
                new List<收入支出明细> { new 收入支出明细 { 收入支出类型ID = 2, 金额 = 99, 备注 = "" } }, BaseForm.conn);
            // FYD-2, dated three days back, falls outside the default search, so the count is
            // FYD-1's two lines: 30 + 20 = 50, split by type.
            string total = Search(new frmCostsBillCount());
            Assert.Equal("共 2 条  合计金额: 50.00  房租: 30.00  水电: 20.00", total);
        }

        [Fact]
        public void Receipt_count_lists_bills_with_total_and_posted_total()
        {
            var 现金 = new List<收款单明细> { new 收款单明细 { 收款账户ID = 1, 收款金额 = 100, 备注 = "" } };
            收款单 posted = new 收款单 { 单据编号 = "SKD-1", 收款日期 = DateTime.Today, 付款单位ID = customer, 品牌ID = brand, 附加说明 = "" };
            // Save returns the new bill's ID, which PostBill posts at once. SKD-2 is only saved.
            收款单.PostBill(posted.Save(现金, BaseForm.conn), BaseForm.conn);
            new 收款单 { 单据编号 = "SKD-2", 收款日期 = DateTime.Today, 付款单位ID = customer, 品牌ID = brand, 附加说明 = "" }.Save(
                new List<收款单明细> { new 收款单明细 { 收款账户ID = 2, 收款金额 = 250, 备注 = "" } }, BaseForm.conn);
            frmKanBillCount f = new frmKanBillCount(5, "收款单统计");
            // Both bills count, 100 + 250 = 350, but only SKD-1's 100 is posted.
            Assert.Equal("共 2 条  合计金额: 350.00  已过账: 100.00", Search(f));
            Assert.Equal("客户甲", Ui.Find<DataGridView>(f, "gridView").Rows[0].Cells["名称"].Value);
        }

        [Fact]
        public void YingShouYingFu_lists_units_with_totals()
        {
            frmYingShouYingFu f = new frmYingShouYingFu();
            f.Show();
            // Unfiltered, the grid has one row per unit. Choosing 供货商 keeps only the supplier with
            // its brand, and the totals read 0.00 and 800.00.
            Assert.Equal(2, Ui.Find<DataGridView>(f, "gridView").Rows.Count);
            Ui.Find<ComboBox>(f, "cbType").SelectedItem = "供货商";
            DataGridViewRow row = Ui.Find<DataGridView>(f, "gridView").Rows.Cast<DataGridViewRow>().Single();
            Assert.Equal("华美服装厂", row.Cells["名称"].Value);
            Assert.Equal("雅戈尔", row.Cells["品牌"].Value);
            Assert.Equal("应收合计: 0.00  应付合计: 800.00", Ui.Find<Control>(f, "lblTotal").Text);
        }

        [Fact]
        public void ZiChanFuZhai_adds_stock_accounts_and_receivables_less_payables()
        {
            int room = new 仓库信息 { 仓库名称 = "总仓", 仓库类型 = 0 }.Add(BaseForm.conn);
            // 10 pieces at a cost of 20 give a 库存金额 of 200, shown as 库存商品.
            new 库存 { 仓库ID = room, 商品ID = 1, 库存数量 = 10, 库存成本 = 20, 库存金额 = 200 }.Add(BaseForm.conn);
            frmZiChanFuZhaiBiao f = new frmZiChanFuZhaiBiao();
            f.Show();
            var values = Ui.Find<DataGridView>(f, "gridView").Rows.Cast<DataGridViewRow>().ToDictionary(r => (string)r.Cells[0].Value, r => (decimal)r.Cells[1].Value);
            Assert.Equal(200m, values["库存商品"]);
            // Assets are stock 200 + accounts 100 + 1000 + receivable 500 = 1800. Less the 800
            // payable, that leaves 1000.
            Assert.Equal(1800m, values["资产合计"]);
            Assert.Equal(1000m, values["所有者权益(资产-负债)"]);
        }

        [Fact]
        public void MoneyBank_shows_each_account_movements()
        {
            收款单 bill = new 收款单 { 单据编号 = "SKD-1", 收款日期 = DateTime.Today, 付款单位ID = customer, 品牌ID = brand, 附加说明 = "" };
            // The posted receipt puts 300 into 工行, and the cost bill takes 45 from it.
            收款单.PostBill(bill.Save(new List<收款单明细> { new 收款单明细 { 收款账户ID = 2, 收款金额 = 300, 备注 = "" } }, BaseForm.conn), BaseForm.conn);
            new 收入支出单 { 单据编号 = "FYD-1", 录入日期 = DateTime.Today, 付款账户类型ID = 2, 附加说明 = "", 收入支出类型ID = true }.Save(
                new List<收入支出明细> { new 收入支出明细 { 收入支出类型ID = 2, 金额 = 45, 备注 = "" } }, BaseForm.conn);
            ClothingSales.Report.frmMoneyBank f = new ClothingSales.Report.frmMoneyBank();
            f.Show();
            DataGridViewRow row = Ui.Find<DataGridView>(f, "gridView").Rows[1];
            // Row 1 is 工行: opening 1000, 300 in, 45 out, balance 1000 + 300 - 45 = 1255. With 现金's
            // untouched 100, the total is 1355.
            Assert.Equal(new object[] { "工行", 1000m, 300m, 0m, 0m, 45m, 1255m }, row.Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.Equal("共 2 个账户  余额合计: 1355.00", Ui.Find<Control>(f, "lblTotal").Text);
        }
    }
}
