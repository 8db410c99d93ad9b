/*
 * Drives the bill forms end to end on a seeded database. Seed fills one brand, two products, a
 * stock room, a supplier and a customer, and each test assigns the result to the static
 * BaseForm._conn that the forms read. The Bill and Post helpers open frmPurchaseBill, pick the 商家
 * and type the grid lines before saving or posting. The asserts then read stock, balances and
 * prices back through the Core classes, or read the count, account and Excel forms that summarise
 * the bills.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClothingSales;
using ClothingSales.Proc;
using Core;
using ValriZo.Data;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit runs the classes of one collection one after another. MoneyTests shares the "UI"
    /// collection, and both classes replace the static BaseForm._conn and LoginUser, so parallel
    /// runs would mix databases.
    /// </summary>
    [Collection("UI")]
    public class BillTests
    {
        // Brand 1, colour 黑 (group 1), the schema's size group 1, products P001/P002, default own
        // stock room 总仓, supplier 1 and customer 2 (level 1) each with an account row for brand 1.
        internal static IConnection Seed()
        {
            IConnection conn = TestDb.Create();
            // The tests address these rows by the IDs their insert order gives them. Brand,
            // colour, stock room, level and price row are each 1. P001 is product 1 and P002
            // product 2. 供货商甲 is 商家 1 and 客户乙 is 商家 2, and the two 应收应付 rows reference those IDs.
            // The last row gives product 1 the 80 that the sale tests expect at customer level 1.
            foreach (string sql in new[] {
                "INSERT INTO 服装销售_商品属性 (名称,属性类型) VALUES ('品牌A',1)",
                "INSERT INTO 服装销售_颜色组 (颜色组名称) VALUES ('基本色')",
                "INSERT INTO 服装销售_颜色 (颜色组ID,颜色编号,颜色名称) VALUES (1,'01','黑')",
                "INSERT INTO 服装销售_商品信息 (商品编号,商品名称,商品品牌ID,商品等级,商品产地,规格型号,商品条码,颜色组ID,尺码组ID,附加说明) VALUES ('P001','衬衫',1,'','','','',1,1,'')",
                "INSERT INTO 服装销售_商品信息 (商品编号,商品名称,商品品牌ID,商品等级,商品产地,规格型号,商品条码,颜色组ID,尺码组ID,附加说明) VALUES ('P002','长裤',1,'','','','',1,1,'')",
                "INSERT INTO 服装销售_仓库信息 (仓库名称,仓库类型,默认仓库,品牌ID) VALUES ('总仓',0,1,1)",
                "INSERT INTO 服装销售_客户等级 (客户等级名称) VALUES ('一级')",
                "INSERT INTO 服装销售_商家信息 (名称,联系人,联系电话,联系地址,等级ID,备注) VALUES ('供货商甲','','','',0,'')",
                "INSERT INTO 服装销售_商家信息 (名称,联系人,联系电话,联系地址,等级ID,备注) VALUES ('客户乙','','','',1,'')",
                "INSERT INTO 服装销售_应收应付 (单位ID,单位类型,品牌ID) VALUES (1,'供货商',1)",
                "INSERT INTO 服装销售_应收应付 (单位ID,单位类型,品牌ID) VALUES (2,'经销商',1)",
                "INSERT INTO 服装销售_商品售价 (商品ID,客户等级ID,批发价,零售价) VALUES (1,1,80,120)" })
                conn.ExecuteNoneQuery(sql);
            return conn;
        }

        /// <summary>Opens a bill form, picks the 商家 and types the lines (product, quantity[, price]).</summary>
        private static Form Bill(int kind, string unit, params object[] lines)
        {
            // The kinds used here are 2 for a purchase, 3 for its return, 0 for a sale and 1 for
            // its return. Show raises the form's Load event before any control is looked up.
            Form f = new frmPurchaseBill(kind, "单据");
            f.Show();
            // Passing null leaves no 商家 chosen, which the refusal test relies on.
            Ui.Find<ComboBox>(f, "cboUnit").SelectedItem = unit;
            DataGridView grid = Ui.Find<DataGridView>(f, "gridView");
            // Lines come in threes (product number, quantity, price or null), so their count must
            // be a multiple of three. For example, Post(2, "供货商甲", "P001", "10", "50") types one
            // line, and Bill(0, null) types none.
            for (int i = 0; i < lines.Length; i += 3)
            {
                // Each line starts on the grid's new row.
                int row = grid.NewRowIndex;
                Ui.Enter(grid, "cboProduct", row, (string)lines[i]);
                Ui.Enter(grid, "Number", row, (string)lines[i + 1]);
                // A null price keeps whatever price the form fills in for the product, which is
                // how the sale and return tests check the defaults.
                if (lines[i + 2] != null)
                    Ui.Enter(grid, "Price", row, (string)lines[i + 2]);
            }
            return f;
        }

        /// <summary>
        /// Posts the bill and checks that the form reports 已过账, then closes it so the next bill
        /// starts on a fresh form.
        /// </summary>
        private static void Post(int kind, string unit, params object[] lines)
        {
            Form f = Bill(kind, unit, lines);
            Ui.Click(f, "btnPost");
            Assert.Equal("已过账", Ui.Find<Control>(f, "lblState").Text);
            f.Close();
        }

        /// <summary>
        /// Seed gives each 商家 a single account row for brand 1, so Rows[0] is that row. Tests read
        /// 应付金额 for the supplier and 应收金额 for the customer.
        /// </summary>
        private static decimal Balance(int unit, string column)
        {
            return Convert.ToDecimal(应收应付.GetAllListByDid(unit, BaseForm.conn).Rows[0][column]);
        }

        /// <summary>
        /// Worked: 10 × 50 + 5 × 60 = 800 is owed to supplier 1. In 库存.GetNumber, the second
        /// argument picks the product, 1 for P001 and 2 for P002.
        /// </summary>
        [Fact]
        public void Purchase_of_two_products_posted_raises_stock_and_payable_and_its_return_lowers_them()
        {
            BaseForm._conn = Seed();
            using (new Ui())
            {
                Post(2, "供货商甲", "P001", "10", "50", "P002", "5", "60");
                Assert.Equal(10, 库存.GetNumber(1, 1, 1, 1, BaseForm.conn));
                Assert.Equal(5, 库存.GetNumber(1, 2, 1, 1, BaseForm.conn));
                Assert.Equal(800m, Balance(1, "应付金额"));
                Assert.Equal(60m, 商品进货价.GetPrice(1, 2, BaseForm.conn));

                // The purchase price is the default for the supplier's next bill.
                Post(3, "供货商甲", "P002", "2", null);
                // The return of 2 × P002 takes the default 60, so stock is 5 - 2 = 3 and the
                // payable is 800 - 120 = 680.
                Assert.Equal(3, 库存.GetNumber(1, 2, 1, 1, BaseForm.conn));
                Assert.Equal(680m, Balance(1, "应付金额"));
            }
        }

        [Fact]
        public void Sale_posted_lowers_stock_and_raises_receivable_and_its_return_reverses()
        {
            BaseForm._conn = Seed();
            using (new Ui())
            {
                Post(2, "供货商甲", "P001", "10", "50");
                // The price comes from 商品售价 for the customer's level: 3 x 80.
                Post(0, "客户乙", "P001", "3", null);
                Assert.Equal(7, 库存.GetNumber(1, 1, 1, 1, BaseForm.conn));
                Assert.Equal(240m, Balance(2, "应收金额"));

                // The return carries no price yet reverses the sale exactly: stock is 7 + 3 = 10
                // and the receivable is 240 - 240 = 0.
                Post(1, "客户乙", "P001", "3", null);
                Assert.Equal(10, 库存.GetNumber(1, 1, 1, 1, BaseForm.conn));
                Assert.Equal(0m, Balance(2, "应收金额"));
            }
        }

        [Fact]
        public void Choosing_another_product_on_a_line_takes_its_price()
        {
            BaseForm._conn = Seed();
            // Product 2 gets its own level-1 商品售价 row (95 and 150), so the two products' prices
            // differ.
            BaseForm.conn.ExecuteNoneQuery("INSERT INTO 服装销售_商品售价 (商品ID,客户等级ID,批发价,零售价) VALUES (2,1,95,150)");
            using (new Ui())
            {
                Form f = Bill(0, "客户乙", "P002", "2", null);
                DataGridView grid = Ui.Find<DataGridView>(f, "gridView");
                Assert.Equal(95m, Convert.ToDecimal(grid.Rows[0].Cells["Price"].Value));
                // Retyping the product on a line that already has a price replaces 95 with the new
                // product's 80.
                Ui.Enter(grid, "cboProduct", 0, "P001");
                Assert.Equal(80m, Convert.ToDecimal(grid.Rows[0].Cells["Price"].Value));
            }
        }

        [Fact]
        public void Bill_without_customer_lines_or_quantity_is_refused()
        {
            BaseForm._conn = Seed();
            using (Ui ui = new Ui())
            {
                var said = new List<string>();
                // Mono's message box paints its text from a private field.
                Action<Form> answer = box => { said.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box)); Ui.Press(box, DialogResult.OK); };
                // With no 商家 and no lines, the first Save is refused for the missing customer.
                Form f = Bill(0, null);
                // Each Expect is set before the click that raises a box, since the modal box keeps
                // the click from returning until it is answered. answer records the box's text and
                // presses OK.
                ui.Expect(answer);
                Ui.Click(f, "btnSave");
                Ui.Find<ComboBox>(f, "cboUnit").SelectedItem = "客户乙";
                ui.Expect(answer);
                // With the customer chosen but the grid still empty, posting is refused for having
                // no lines.
                Ui.Click(f, "btnPost");
                Ui.Enter(Ui.Find<DataGridView>(f, "gridView"), "cboProduct", 0, "P001");
                // A quantity of -1 is refused on save as well.
                Ui.Enter(Ui.Find<DataGridView>(f, "gridView"), "Number", 0, "-1");
                ui.Expect(answer);
                Ui.Click(f, "btnSave");
                Assert.Equal(3, said.Count);
                Assert.Contains("请选择客户", said[0]);
                Assert.Contains("没有商品", said[1]);
                Assert.Contains("数量", said[2]);
                // None of the three attempts left a bill, so the kind-0 list for today has no
                // rows.
                Assert.Equal(0, 商品单据.GetList(0, DateTime.Today, DateTime.Today, 0, BaseForm.conn).Rows.Count);
            }
        }
        [Fact]
        public void Count_form_totals_match_the_bills_and_double_click_opens_one()
        {
            BaseForm._conn = Seed();
            using (Ui ui = new Ui())
            {
                // One purchase is posted (10 × 50 = 500) and one is only saved (5 × 60 = 300). The
                // count form totals both bills, 15 pieces and 800.00, and marks the posted first
                // row 是.
                Post(2, "供货商甲", "P001", "10", "50");
                Form saved = Bill(2, "供货商甲", "P002", "5", "60");
                Ui.Click(saved, "btnSave");
                saved.Close();
                Form f = new frmPurchaseBillCount(2, "进货单统计");
                f.Show();
                DataGridView grid = Ui.Find<DataGridView>(f, "gridView");
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("单据 2 张    数量 15    金额 800.00", Ui.Find<Control>(f, "lblTotal").Text);
                Assert.Equal("是", grid.Rows[0].Cells["Posted"].Value);

                ui.Expect(bill =>
                {
                    DataGridViewRow line = Ui.Find<DataGridView>(bill, "gridView").Rows[0];
                    Assert.Equal("P002", line.Cells["cboProduct"].Value);
                    Assert.Equal(60m, Convert.ToDecimal(line.Cells["Price"].Value));
                    bill.Close();
                });
                // The double-clicked cell lies in the saved bill's row, since the form it opens
                // shows P002 at 60. The Expect above checks that form and closes it.
                Ui.DoubleClickCell(grid, 2, 1);
            }
        }

        [Fact]
        public void Bills_entered_today_count_in_todays_customer_accounts()
        {
            BaseForm._conn = Seed();
            BaseForm.LoginUser = new 操作员信息 { ID = 1 };
            // 客户乙's shop for brand 1, and an account for the receipt.
            BaseForm.conn.ExecuteNoneQuery("INSERT INTO 服装销售_仓库信息 (仓库名称,仓库类型,默认仓库,品牌ID) VALUES ('乙店',2,0,1)");
            new 银行账户类型 { 银行账户名称 = "现金" }.Add(BaseForm.conn);
            using (Ui ui = new Ui())
            {
                Post(2, "供货商甲", "P001", "10", "50");
                Post(0, "客户乙", "P001", "3", null);
                Post(1, "客户乙", "P001", "1", null);
                Form receipt = new frmReceiveBill();
                MoneyTests.Fill(ui, receipt, "客户乙", "btnPost", "现金", "100");
                receipt.Close();

                // Its default range is today to today.
                Form f = new frmCustomerAccounts();
                f.Show();
                Ui.Click(f, "btnQt");
                DataGridViewRow row = Ui.Find<DataGridView>(f, "gridView").Rows[0];
                // The sale is 3 × 80 = 240, the return 1 × 80 = 80 and the receipt 100, so the end
                // figure is 80 + 100 - 240 = -60.
                Assert.Equal(new object[] { "客户乙", 240m, 80m, 100m, -60m },
                    new[] { "SupperName", "InMoney", "OutMoney", "BankMoney", "EndMoney" }.Select(c => row.Cells[c].Value));
            }
        }

        [Fact]
        public void Customer_sales_entered_go_to_Excel_and_back_into_another_database()
        {
            BaseForm._conn = Seed();
            // A Guid in "N" form (32 hex digits) keeps the file name unique in the shared temp
            // folder.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            using (new Ui())
            {
                Form f = new frmPurchaseCustomerBill();
                f.Show();
                Ui.Find<ComboBox>(f, "cboCustomer").SelectedItem = "客户乙";
                DataGridView grid = Ui.Find<DataGridView>(f, "gridView");
                Ui.Enter(grid, "cboProduct", 0, "P001");
                Ui.Enter(grid, "cboSize", 0, "165(L)");
                Ui.Enter(grid, "Number", 0, "4");
                Ui.Click(f, "btnSave");
                Assert.Equal("已保存 1 条记录", Ui.Find<Control>(f, "lblState").Text);
                Assert.Equal("165(L)", 客户销售记录录入.GetDetailList(BaseForm.conn).Rows[0]["尺码名称"]);

                Form x = new frmPurchaseCustomerBillExcel();
                x.Show();
                Ui.Type(x, "txtFile", file);
                Ui.Click(x, "btnExport");
                // This is read from the first database, before the connection is swapped below.
                DataTable before = 客户销售记录录入.GetDetailList(BaseForm.conn);

                // A second Seed gives a database with no bills. The form made next reads
                // BaseForm.conn, so the import lands there.
                BaseForm._conn = Seed();
                x = new frmPurchaseCustomerBillExcel();
                x.Show();
                Ui.Type(x, "txtFile", file);
                Ui.Click(x, "btnImport");
                DataTable after = 客户销售记录录入.GetDetailList(BaseForm.conn);
                Assert.Equal(1, after.Rows.Count);
                foreach (string c in new[] { "客户名称", "商品编号", "颜色名称", "尺码名称", "销售数量", "开始日期", "结束日期" })
                    Assert.Equal(before.Rows[0][c], after.Rows[0][c]);
                // Each import makes the customer's posted customer-sales bill, which kind 4 counts sum.
                Form count = new frmPurchaseBillCount(4, "客户销售情况汇总");
                count.Show();
                // The amount is the quantity times P001's level-1 price: 4 × 80 = 320.00.
                Assert.Equal("单据 1 张    数量 4    金额 320.00", Ui.Find<Control>(count, "lblTotal").Text);
            }
            File.Delete(file);
        }
    }
}
