/*
 * Drives the report and analysis forms end to end on a fresh test database. Seed fills brands,
 * customers, opening balances, a warehouse, one colour and three products. Bill saves bills
 * through Core and posts them if asked. Each test then opens a form, sets the date range, clicks
 * search, and reads grid cells or the print preview's TablePrinter. Row returns cells as text, so
 * expectations are strings. Previews are caught either through Ui.Expect, whose callback handles
 * the next form shown, or by looking them up in Application.OpenForms.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClothingSales;
using ClothingSales.Report;
using Core;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Analysis and report forms on posted bills entered in March 2025: brands 1 雅戈尔, 2 七匹狼; customers 1 客户甲,
    /// 2 客户乙; supplier 3 供货商丙; products 1 衬衫, 2 西裤 (brand 1), 3 夹克 (brand 2); sizes 1 155(S), 2 160(M) (schema.sql).
    /// </summary>
    [Collection("UI")]
    public class ReportTests
    {
        /// <summary>
        /// Static, so it keeps counting across the tests of one run and every bill gets a distinct
        /// code such as B1 or B2.
        /// </summary>
        private static int billNo;

        private static void Seed()
        {
            // Every test calls Seed first, so each one starts from a newly created database set on
            // BaseForm.
            BaseForm._conn = TestDb.Create();
            // Under brand 1, customer 1 gets an opening receivable of 100 and supplier 3 an
            // opening payable of 50. Customer 2 gets a zero row for each brand.
            foreach (string sql in new[] {
                "insert into 服装销售_商品属性 (名称,属性类型) values ('雅戈尔',1),('七匹狼',1)",
                "insert into 服装销售_商家信息 (名称,等级ID) values ('客户甲',1),('客户乙',1),('供货商丙',0)",
                "insert into 服装销售_应收应付 (单位ID,单位类型,期初应收,期初应付,品牌ID) values (1,'经销商',100,0,1),(2,'经销商',0,0,1),(2,'经销商',0,0,2),(3,'供货商',0,50,1)",
                "insert into 服装销售_仓库信息 (仓库名称,仓库类型,品牌ID) values ('甲-雅戈尔',1,1)",
                "insert into 服装销售_颜色 (颜色编号,颜色名称,颜色组ID) values ('01','红',1)",
                "insert into 服装销售_商品信息 (商品编号,商品名称,商品品牌ID,颜色组ID,尺码组ID) values ('P1','衬衫',1,1,1),('P2','西裤',1,1,1),('P3','夹克',2,1,1)" })
                BaseForm.conn.ExecuteNoneQuery(sql);
        }

        /// <summary>A bill of the kind with lines (product, size, quantity, price), saved and posted through Core.</summary>
        private static void Bill(int kind, int unit, int brand, string date, bool posted, params int[] lines)
        {
            商品单据 bill = new 商品单据 { 单据编号 = "B" + ++billNo, 单据类型 = kind, 商家ID = unit, 销售日期 = DateTime.Parse(date), 品牌ID = brand };
            var rows = new System.Collections.Generic.List<商品单据明细>();
            // lines is read in groups of four, so its length must be a multiple of four. For
            // example, 1,1,10,50 is 10 of product 1 in size 1 at 50 each. Colour is always 1, the
            // only seeded colour.
            for (int i = 0; i < lines.Length; i += 4)
                rows.Add(new 商品单据明细 { 商品ID = lines[i], 尺码ID = lines[i + 1], 颜色ID = 1, 数量 = lines[i + 2], 单价 = lines[i + 3] });
            int id = bill.Save(rows, BaseForm.conn);
            // PostBill runs only when posted is true. A failed save or a failed post fails the
            // test.
            Assert.True(id > 0 && (!posted || 商品单据.PostBill(id, BaseForm.conn)));
        }

        private static void Dates(Control f, string begin, string end)
        {
            Ui.Find<DateTimePicker>(f, "txtBeginDate").Value = DateTime.Parse(begin);
            Ui.Find<DateTimePicker>(f, "txtEndDate").Value = DateTime.Parse(end);
        }

        /// <summary>Shows the form and searches March 2025.</summary>
        private static T March<T>(T f) where T : Form
        {
            f.Show();
            Dates(f, "2025-03-01", "2025-03-31");
            Ui.Click(f, "btnSearch");
            return f;
        }

        private static object[] Row(Form f, int row, params string[] columns)
        {
            // Forms name their grid either gridView or gridViewMain; Single requires exactly one
            // of them to exist.
            DataGridView grid = f.Controls.Find("gridView", true).Concat(f.Controls.Find("gridViewMain", true)).Cast<DataGridView>().Single();
            // Convert.ToString turns ints and decimals into their text, so a receivable compares
            // as "1300".
            return columns.Select(c => (object)Convert.ToString(grid.Rows[row].Cells[c].Value)).ToArray();
        }

        private static TablePrinter Report(Form f)
        {
            // The printer is read by reflection from frmReport's non-public instance field report.
            return (TablePrinter)typeof(frmReport).GetField("report", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
        }

        /// <summary>Expects the print preview: its header holds the line, its table the rows, and it renders.</summary>
        private static void ExpectPreview(Ui ui, string header, int rows)
        {
            ui.Expect(p =>
            {
                TablePrinter r = Report(p);
                Assert.Contains(r.HeaderLines, l => l.Contains(header));
                Assert.Equal(rows, r.Rows.Count);
                // At least one control in panelPages shows that the preview rendered a page.
                Assert.True(p.Controls.Find("panelPages", true)[0].Controls.Count > 0);
                p.Close();
            });
        }

        [Fact]
        public void Wlfx_customer_statement_limits_and_print()
        {
            Seed();
            // This sale of 10 at 50 is dated before the searched month, so its 500 only enters the
            // carried balance.
            Bill(0, 1, 1, "2025-02-10", true, 1, 1, 10, 50);
            Bill(0, 1, 1, "2025-03-05", true, 1, 1, 20, 50);
            Bill(1, 1, 1, "2025-03-06", true, 1, 1, 4, 50);
            new 收款单 { 单据编号 = "S1", 收款日期 = DateTime.Parse("2025-03-07"), 付款单位ID = 1, 品牌ID = 1, 收款金额 = 300, 附加说明 = "", 过账 = true }.Add(BaseForm.conn);
            using (Ui ui = new Ui())
            {
                frmWLFX f = new frmWLFX("Customer");
                f.Show();
                DataGridView grid = Ui.Find<DataGridView>(f, "gridView");
                // Posting moved the receivable: 500 + 1000 - 200.
                Assert.Equal(new object[] { "客户甲", "雅戈尔", "1300" }, Row(f, 0, "SupplierName", "BrandName", "YingShouMoney"));
                grid.Rows[0].Selected = true;
                ui.Expect(d =>
                {
                    Dates(d, "2025-03-01", "2025-03-31");
                    Ui.Click(d, "btnSearch");
                    // 100 opening + 500 sold before March; then +1000, -200, -300.
                    Assert.Equal(new object[] { "上期结余", "600" }, Row(d, 0, "单据类型", "余额"));
                    // Rows 1 and 2 are the sale and the return, which bring the balance to 1400
                    // before the receipt takes it to 1100.
                    Assert.Equal(new object[] { "收款单", "300", "1100" }, Row(d, 3, "单据类型", "减少", "余额"));
                    d.Close();
                });
                Ui.Click(f, "btnWangLaiDuiZhang");

                // The 5000 limit entered in the dialog must be stored in 应收应付 and also appear in
                // the grid's YingShouShangXian column.
                ui.Expect(d => { Ui.Type(d, "txtYingShou", "5000"); Ui.Click(d, "btnOK"); });
                Ui.Click(f, "btnUpdateXianE");
                Assert.Equal(5000m, 应收应付.GetYingShouYingFu(1, 1, "经销商", BaseForm.conn));
                Assert.Equal(5000m, grid.Rows[0].Cells["YingShouShangXian"].Value);

                ui.Expect(d => { Ui.Type(d, "txtBeginYingShou", "2000"); Ui.Click(d, "btnOK"); });
                Ui.Click(f, "btnZhangEFenXi");
                // With 2000 entered, the amount analysis leaves no row for the only customer. The
                // age analysis over the month below brings one row back.
                Assert.Equal(0, grid.Rows.Count);

                ui.Expect(d => { Dates(d, "2025-03-01", "2025-03-31"); Ui.Click(d, "btnOK"); });
                Ui.Click(f, "btnZhangLingFenXi");
                Assert.Equal(1, grid.Rows.Count);

                // Printing first shows a dialog whose bt_End is clicked, and only then the
                // preview, whose first cell holds the customer name.
                ui.Expect(d => { Ui.Click(d, "bt_End"); d.Close(); });
                ui.Expect(p => { Assert.Equal("客户甲", Report(p).Rows[0][0]); p.Close(); });
                Ui.Click(f, "btnPrint");
            }
        }

        [Fact]
        public void Supplier_summary_opens_statement_and_prints()
        {
            Seed();
            Bill(2, 3, 1, "2025-02-10", true, 1, 1, 10, 100);
            Bill(2, 3, 1, "2025-03-05", true, 2, 1, 5, 100);
            Bill(2, 3, 1, "2025-03-05", false, 2, 1, 9, 100);
            Bill(3, 3, 1, "2025-03-31", true, 2, 1, 1, 100);
            new 付款单 { 单据编号 = "F1", 收款单位ID = 3, 付款日期 = DateTime.Parse("2025-03-20"), 付款金额 = 400, 品牌ID = 1, 摘要 = "", 附加说明 = "", 过账 = true }.Add(BaseForm.conn);
            using (Ui ui = new Ui())
            {
                frmSupplierWangLaiDuiZhang f = March(new frmSupplierWangLaiDuiZhang("Supplier"));
                // The opening 50 plus the 1000 bought before the range gives 1050. The posted
                // purchase adds 500. The return of 100 and the payment of 400 take off 500, so the
                // balance stays 1050. The unposted bill of 900 is counted nowhere.
                Assert.Equal(new object[] { "供货商丙", "雅戈尔", "1050", "500", "500", "1050" }, Row(f, 0, "名称", "品牌", "上期结余", "增加", "减少", "余额"));

                ui.Expect(d =>
                {
                    // The statement has four rows, and the return, dated at month end, is the last
                    // one.
                    Assert.Equal(4, Ui.Find<DataGridView>(d, "gridView").Rows.Count);
                    Assert.Equal(new object[] { "进货退货单", "1050" }, Row(d, 3, "单据类型", "余额"));
                    d.Close();
                });
                Ui.DoubleClickCell(Ui.Find<DataGridView>(f, "gridView"), 0, 0);

                // The preview holds one row, the supplier's single brand line, and its header
                // carries the searched range.
                ExpectPreview(ui, "2025-03-01 ~ 2025-03-31", 1);
                Ui.Click(f, "btnPrint");
            }
        }

        [Fact]
        public void Product_count_sums_posted_bills_of_its_kind_in_the_range()
        {
            Seed();
            Bill(0, 1, 1, "2025-03-05", true, 1, 1, 2, 50, 2, 1, 1, 80);
            Bill(0, 2, 1, "2025-03-31", true, 1, 2, 3, 50);
            Bill(0, 2, 1, "2025-04-01", true, 1, 2, 7, 50);
            Bill(2, 3, 1, "2025-03-05", true, 1, 2, 9, 30);
            using (Ui ui = new Ui())
            {
                frmBillProductCount f = March(new frmBillProductCount(0));
                // Shirts are 2 + 3 = 5 for 250, which includes the bill on the range's last day.
                // The bill after the range and the kind 2 bill are left out. With trousers at 80,
                // the total is 330.
                Assert.Equal(new object[] { "衬衫", "5", "250" }, Row(f, 0, "商品名称", "数量", "金额"));
                Assert.Equal(new object[] { "西裤", "1", "80" }, Row(f, 1, "商品名称", "数量", "金额"));
                ExpectPreview(ui, "金额合计: 330", 2);
                Ui.Click(f, "btnPrint");

                // With the end date before the begin date, searching shows a 提醒 box and leaves the
                // grid empty.
                Dates(f, "2025-03-31", "2025-03-01");
                ui.Expect(box => { Assert.Equal("提醒", box.Text); Ui.Press(box, DialogResult.OK); });
                Ui.Click(f, "btnSearch");
                Assert.Equal(0, Ui.Find<DataGridView>(f, "gridView").Rows.Count);
            }
        }

        private static void SeedCustomerSales()
        {
            Seed();
            Bill(4, 1, 1, "2025-03-05", true, 1, 1, 3, 50, 1, 2, 2, 50);
            Bill(4, 2, 1, "2025-03-06", true, 2, 1, 1, 80);
            Bill(4, 2, 2, "2025-03-06", true, 3, 1, 10, 90);
            // This kind 0 bill of 2500 is not a kind 4 bill, so none of the sales reports below
            // count it.
            Bill(0, 1, 1, "2025-03-06", true, 1, 1, 50, 50);
        }

        [Fact]
        public void Customer_sales_per_brand()
        {
            SeedCustomerSales();
            using (Ui ui = new Ui())
            {
                frmXiaoShouPinPaiBillCount f = March(new frmXiaoShouPinPaiBillCount());
                Assert.Equal(new object[] { "衬衫", "5", "250" }, Row(f, 0, "商品名称", "数量", "金额"));
                Assert.Equal(new object[] { "西裤", "1", "80" }, Row(f, 1, "商品名称", "数量", "金额"));
            }
        }

        [Fact]
        public void Customer_sales_per_customer_and_brand()
        {
            SeedCustomerSales();
            using (Ui ui = new Ui())
            {
                frmXiaoShouKeHuPinPaiBillCount f = March(new frmXiaoShouKeHuPinPaiBillCount());
                // Customer 2's brand 2 jacket bill does not appear in this row, which leaves only
                // the trousers: 1 for 80.
                Assert.Equal(new object[] { "客户甲", "5", "250" }, Row(f, 0, "商家名称", "数量", "金额"));
                Assert.Equal(new object[] { "客户乙", "1", "80" }, Row(f, 1, "商家名称", "数量", "金额"));
                // The last combo box hosted in the bar's toolstrip selects the customer for the
                // next search.
                f.Controls.Find("bar", false)[0].Controls.OfType<ToolStrip>().Single().Items.OfType<ToolStripControlHost>()
                    .Select(h => h.Control).OfType<ComboBox>().Last().SelectedItem = "客户乙";
                Ui.Click(f, "btnSearch");
                Assert.Equal(1, Ui.Find<DataGridView>(f, "gridView").Rows.Count);
                Assert.Equal(new object[] { "西裤", "80" }, Row(f, 0, "商品名称", "金额"));
            }
        }

        [Fact]
        public void Brand_ranking_by_customer_sales()
        {
            SeedCustomerSales();
            using (Ui ui = new Ui())
            {
                frmXiaoShouPinPaiPaiMing f = March(new frmXiaoShouPinPaiPaiMing());
                // Brand 2's 10 jackets at 90 give 900. Brand 1 gives 250 + 80 = 330, so brand 2
                // ranks first.
                Assert.Equal(new object[] { "1", "七匹狼", "900" }, Row(f, 0, "名次", "品牌", "金额"));
                Assert.Equal(new object[] { "2", "雅戈尔", "330" }, Row(f, 1, "名次", "品牌", "金额"));
            }
        }

        [Fact]
        public void Customer_accounts_per_customer_and_print()
        {
            Seed();
            Bill(0, 1, 1, "2025-03-05", true, 1, 1, 20, 50);
            Bill(1, 1, 1, "2025-03-06", true, 1, 1, 4, 50);
            Bill(0, 1, 1, "2025-04-06", true, 1, 1, 4, 50);
            new 收款单 { 单据编号 = "S1", 收款日期 = DateTime.Parse("2025-03-07"), 付款单位ID = 1, 品牌ID = 1, 收款金额 = 300, 附加说明 = "", 过账 = true }.Add(BaseForm.conn);
            using (Ui ui = new Ui())
            {
                frmCustomerAccounts f = new frmCustomerAccounts();
                f.Show();
                // A reversed range makes btnQt show the 提醒 box and skip the query.
                Dates(f, "2025-03-31", "2025-03-01");
                ui.Expect(box => { Assert.Equal("提醒", box.Text); Ui.Press(box, DialogResult.OK); });
                Ui.Click(f, "btnQt");
                Dates(f, "2025-03-01", "2025-03-31");
                Ui.Click(f, "btnQt");
                // EndMoney -500 is 200 + 300 − 1000. The 37.50% is the 300 received over the 800
                // left after the return. The bill after the range is not counted.
                Assert.Equal(new object[] { "客户甲", "1000", "200", "300", "-500", "37.50%" }, Row(f, 1, "SupperName", "InMoney", "OutMoney", "BankMoney", "EndMoney", "FuKuanBiLi"));
                DataGridView grid = Ui.Find<DataGridView>(f, "gridView");
                // The current cell picks the row the print covers. The preview is then looked up
                // in OpenForms rather than through Expect.
                grid.CurrentCell = grid.Rows[1].Cells["SupperName"];
                Ui.Click(f, "btnPrint");
                Form p = Application.OpenForms.OfType<frmReport>().Single();
                Assert.Contains(Report(p).HeaderLines, l => l.Contains("客户甲") && l.Contains("2025"));
                // The preview formats the per-brand amounts with two decimals.
                Assert.Equal(new[] { "雅戈尔", "1000.00", "200.00", "300.00", "-500.00" }, Report(p).Rows.Single());
            }
        }

        [Fact]
        public void Customer_sales_per_size_and_print()
        {
            SeedCustomerSales();
            using (Ui ui = new Ui())
            {
                frmXiaoShouBillCount f = March(new frmXiaoShouBillCount());
                // Size columns are named from the size values, so 3 in size 155 and 2 in size 160
                // give a total of 5.
                Assert.Equal(new object[] { "客户甲", "3", "2", "5" }, Row(f, 0, "客户", "S155", "S160", "TotalNum"));
                TablePrinter r = Print(f);
                Assert.Contains(r.HeaderLines, l => l.Contains("衬衫") && l.Contains("数量统计: 5"));
                Assert.Single(r.Rows);

                // Another product or brand drops the last search from the print, as from the grid.
                Ui.Find<ComboBox>(f, "txtProduct").SelectedItem = "西裤";
                r = Print(f);
                Assert.Contains(r.HeaderLines, l => l.Contains("西裤") && l.Contains("数量统计: 0"));
                Assert.Empty(r.Rows);
                Ui.Click(f, "btnSearch");
                // Searching again for trousers finds customer 2's single pair.
                Assert.Equal(new object[] { "客户乙", "1" }, Row(f, 0, "客户", "TotalNum"));
                Ui.Find<ComboBox>(f, "txtBrand").SelectedItem = "七匹狼";
                // After switching to brand 2, the print has no rows until the next search.
                Assert.Empty(Print(f).Rows);
            }
        }

        /// <summary>Clicks 打印 and returns the preview's report; the preview is closed.</summary>
        private static TablePrinter Print(Form f)
        {
            Ui.Click(f, "btnPrint");
            // Single requires exactly one open preview. The preview is closed before its report is
            // returned.
            Form p = Application.OpenForms.OfType<frmReport>().Single();
            TablePrinter r = Report(p);
            p.Close();
            return r;
        }
    }
}
