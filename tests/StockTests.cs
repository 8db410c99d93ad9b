/*
 * Drives the stock, price, stock-count, transfer and sales-report forms through Ui, then checks
 * both what their grids show and what lands in the stock tables. xUnit builds a new instance for
 * each test, so the constructor gives every test its own seeded database file. Tests read stock
 * back with Stock. Each message box is answered by ExpectMessage, which keeps its text in messages
 * in the order the boxes open, so messages[0] and messages[1] depend on that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClothingSales;
using Core;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The stock forms on a fresh database: rooms 1 总仓 (default) and 2 分仓, 3 the shop of
    /// customer 1; products 1 and 2 in colours 红/黑 and sizes S/M (1 155(S), 2 160(M): the schema's size
    /// group 1 without its other sizes); stock in room 1: product 1 红 S 10,
    /// 黑 M 5, product 2 红 M 8 (cost 20 and 30).
    /// </summary>
    [Collection("UI")]
    public class StockTests
    {
        /// <summary>
        /// Filled only by ExpectMessage handlers, one entry per answered box, oldest first.
        /// </summary>
        private readonly List<string> messages = new List<string>();

        public StockTests()
        {
            // A new file for each test, so no test sees rows another test wrote.
            BaseForm._conn = TestDb.Create();
            // Insert order fixes the IDs the tests use: rooms 1 to 3, colours 1 红 and 2 黑.
            // Deleting sizes above 2 keeps product grids to two size columns. Each stock amount is
            // quantity × cost, e.g. 10 × 20 = 200 and 8 × 30 = 240.
            Sql("INSERT INTO 服装销售_仓库信息 (仓库名称, 仓库类型, 默认仓库) VALUES ('总仓', 0, 1), ('分仓', 0, 0), ('客户A店', 1, 0)",
                "INSERT INTO 服装销售_商家信息 (名称, 等级ID) VALUES ('客户A', 1)",
                "INSERT INTO 服装销售_颜色 (颜色编号, 颜色名称, 颜色组ID) VALUES ('01', '红', 1), ('02', '黑', 1)",
                "DELETE FROM 服装销售_尺码 WHERE ID > 2",
                "INSERT INTO 服装销售_商品信息 (商品编号, 商品名称, 颜色组ID, 尺码组ID) VALUES ('P001', '衬衫', 1, 1), ('P002', '长裤', 1, 1)",
                "INSERT INTO 服装销售_库存 (仓库ID, 商品ID, 颜色ID, 尺码ID, 库存数量, 库存成本, 库存金额) VALUES (1, 1, 1, 1, 10, 20, 200), (1, 1, 2, 2, 5, 20, 100), (1, 2, 1, 2, 8, 30, 240)");
        }

        /// <summary>
        /// Runs the statements one by one, in the order given, on the shared connection.
        /// </summary>
        private static void Sql(params string[] sql)
        {
            foreach (string s in sql)
                BaseForm.conn.ExecuteNoneQuery(s);
        }

        /// <summary>
        /// Reads the stored quantity for one room, product, colour and size.
        /// </summary>
        private static int Stock(int room, int product, int color, int size)
        {
            return 库存.GetNumber(room, product, color, size, BaseForm.conn);
        }

        /// <summary>The next message box: its text is kept, then it is answered OK.</summary>
        private void ExpectMessage(Ui ui)
        {
            // Queued before the click that opens the box, because the box is modal and the click
            // does not return until it is answered.
            ui.Expect(box =>
            {
                // The message body is read from a non-public msgbox_text field when the box's type
                // has one; otherwise the form's Text is kept instead.
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                messages.Add(text == null ? box.Text : (string)text.GetValue(box));
                Ui.Press(box, DialogResult.OK);
            });
        }

        /// <summary>
        /// Find throws unless exactly one control of that name exists under the form.
        /// </summary>
        private static DataGridView Grid(Form f, string name = "gridView")
        {
            return Ui.Find<DataGridView>(f, name);
        }

        /// <summary>
        /// Selecting by ID lets the form's own change handlers reload what depends on the combo.
        /// </summary>
        private static void Select(Form f, string combo, int id)
        {
            Ui.Find<ComboBox>(f, combo).SelectedValue = id;
        }

        [Fact]
        public void StockItem_lists_a_rooms_stock_and_opens_a_products_colours_and_sizes()
        {
            using (Ui ui = new Ui())
            {
                frmStockItem f = new frmStockItem();
                f.Show();
                DataGridView grid = Grid(f);
                // Product 1 sums its two rows, 10 + 5 = 15; product 2 has its single row of 8.
                Assert.Equal(new object[] { "P001", 15, "P002", 8 }, grid.Rows.Cast<DataGridViewRow>().SelectMany(r => new[] { r.Cells["商品编号"].Value, Convert.ToInt32(r.Cells["库存数量"].Value) }));
                // Making P001's row current tells btnDetail which product to open.
                grid.CurrentCell = grid.Rows[0].Cells["商品编号"];
                ui.Expect(d =>
                {
                    DataGridView item = Grid(d);
                    // Row 红(01), column of size S (ID 1).
                    Assert.Equal("红(01)", item.Rows[0].Cells["Index"].Value);
                    // Size columns are named by size ID, so column "1" is size S; 10 is product 1
                    // 红 S.
                    Assert.Equal(10, item.Rows[0].Cells["1"].Value);
                    Ui.Click(d, "btnOK");
                });
                Ui.Click(f, "btnDetail");
                // Room 2 holds no stock, so switching to it empties the list.
                Select(f, "cboRoom", 2);
                Assert.Equal(0, grid.Rows.Count);
            }
        }

        [Fact]
        public void ChangePrice_saves_the_prices_of_a_level_and_refuses_a_negative_one()
        {
            // Only product 1 has a price row for level 1; product 2 starts without one.
            Sql("INSERT INTO 服装销售_客户等级 (客户等级名称) VALUES ('一级')",
                "INSERT INTO 服装销售_商品售价 (商品ID, 客户等级ID, 批发价, 零售价) VALUES (1, 1, 40, 60)");
            using (Ui ui = new Ui())
            {
                frmChangePrice f = new frmChangePrice();
                f.Show();
                DataGridView grid = Grid(f);
                Assert.Equal(40m, grid.Rows[0].Cells["批发价"].Value);
                Ui.Enter(grid, "批发价", 0, "45");
                // Row 1 is product 2, so -80 is the bad value the save must refuse.
                Ui.Enter(grid, "批发价", 1, "-80");
                Ui.Enter(grid, "零售价", 1, "120");
                ExpectMessage(ui);
                Ui.Click(f, "btnSave");
                // Still 40: the refused save wrote nothing, not even row 0's valid 45.
                Assert.Equal(40m, 商品售价.GetPiFaPrice(1, 1, BaseForm.conn));
                Ui.Enter(grid, "批发价", 1, "80");
                // This second box confirms the save that succeeds.
                ExpectMessage(ui);
                Ui.Click(f, "btnSave");
                Assert.Equal(45m, 商品售价.GetPiFaPrice(1, 1, BaseForm.conn));
                Assert.Equal(80m, 商品售价.GetPiFaPrice(2, 1, BaseForm.conn));
                // One row per product: product 2 gains a row and product 1's row is updated in
                // place, so 1 + 1 = 2.
                Assert.Equal(2, 商品售价.GetListByProID(1, BaseForm.conn).Rows.Count + 商品售价.GetListByProID(2, BaseForm.conn).Rows.Count);
            }
            Assert.Contains("不正确", messages[0]);
        }

        [Fact]
        public void PanDian_posting_sets_the_rooms_stock_to_the_counts_once()
        {
            using (Ui ui = new Ui())
            {
                frmPanDianProduct f = new frmPanDianProduct();
                f.Show();
                Ui.Click(f, "btnLoad");
                DataGridView grid = Grid(f);
                // One row per stock line in room 1.
                Assert.Equal(3, grid.Rows.Count);
                Ui.Enter(grid, "盘点数量", 0, "-3");
                ExpectMessage(ui);
                Ui.Click(f, "btnSave");
                // The refused count leaves no count bill behind.
                Assert.Equal(0, 盘点单.GetList(BaseForm.conn).Rows.Count);

                // Counted: product 1 红 S 9 (was 10), 黑 M 5; product 2 红 M 11 (was 8); and product 2
                // 黑 S, not in stock, 2 (added through the product's colours and sizes).
                Ui.Enter(grid, "盘点数量", 0, "9");
                // Row 2 is product 2 红 M, counted 11 against 8 in stock.
                Ui.Enter(grid, "盘点数量", 2, "11");
                Select(f, "cboProduct", 2);
                Ui.Click(f, "btnAdd");
                // Product 2 has 2 colours × 2 sizes, but 红 M is already listed, so only 3 rows are
                // added: 3 + 3 = 6.
                Assert.Equal(6, grid.Rows.Count);
                foreach (DataGridViewRow r in grid.Rows.Cast<DataGridViewRow>().Skip(3))
                    Ui.Enter(grid, "盘点数量", r.Index, (int)r.Cells["颜色ID"].Value == 2 && (int)r.Cells["尺码ID"].Value == 1 ? "2" : "0");
                ExpectMessage(ui);
                Ui.Click(f, "btnSave");
                // Posting clears the grid.
                Assert.Equal(0, grid.Rows.Count);
            }
            Assert.Contains("不正确", messages[0]);
            Assert.Contains("已过账", messages[1]);
            // Each line now holds its counted quantity, including 黑 S, which had no stock before.
            Assert.Equal(new[] { 9, 5, 11, 2 }, new[] { Stock(1, 1, 1, 1), Stock(1, 1, 2, 2), Stock(1, 2, 1, 2), Stock(1, 2, 2, 1) });
            // The value follows the new count at the old cost: 9 × 20 = 180.
            Assert.Equal(180m, 库存.GetInfo(1, 1, 1, 1, BaseForm.conn).库存金额);
            // All 6 grid rows are kept as lines of bill 1, the zero counts included; bill 1 is the
            // first bill, since the refused save made none.
            Assert.Equal(6, 盘点单明细.GetListByMainID(1, BaseForm.conn).Rows.Count);
        }

        [Fact]
        public void YJDB_moves_the_entered_quantities_and_refuses_more_than_the_stock()
        {
            using (Ui ui = new Ui())
            {
                frmYJDBBill f = new frmYJDBBill();
                f.Show();
                Select(f, "cboTo", 2);
                DataGridView grid = Grid(f);
                Ui.Enter(grid, "调拨数量", 0, "4");
                // 9 is more than the 8 units of product 2 红 M in room 1, so this save must be
                // refused.
                Ui.Enter(grid, "调拨数量", 2, "9");
                ExpectMessage(ui);
                Ui.Click(f, "btnSave");
                // Nothing moved, row 0's valid 4 included: had it moved, room 1's product 1 红 S
                // would end at 2, not 6.
                Assert.Equal(8, Stock(1, 2, 1, 2));
                Ui.Enter(grid, "调拨数量", 2, "8");
                ExpectMessage(ui);
                Ui.Click(f, "btnSave");
            }
            Assert.Contains("超过", messages[0]);
            // Room 1 keeps 10 − 4 = 6 of product 1 红 S and none of product 2 红 M; room 2 gains 4
            // and 8.
            Assert.Equal(new[] { 6, 4, 0, 8 }, new[] { Stock(1, 1, 1, 1), Stock(2, 1, 1, 1), Stock(1, 2, 1, 2), Stock(2, 2, 1, 2) });
            // 240 is the 8 moved units at product 2's cost of 30.
            Assert.Equal(240m, 库存.GetInfo(2, 2, 2, 1, BaseForm.conn).库存金额);
        }

        [Fact]
        public void Transfer_taking_more_than_the_stock_in_two_lines_moves_nothing()
        {
            // Each line alone fits the 10 in stock, but together they take 12.
            List<库存> items = new List<库存> { new 库存 { 商品ID = 1, 颜色ID = 1, 尺码ID = 1, 库存数量 = 6 }, new 库存 { 商品ID = 1, 颜色ID = 1, 尺码ID = 1, 库存数量 = 6 } };
            Assert.False(库存.Transfer(1, 2, items, BaseForm.conn));
            // The refused transfer leaves room 1 untouched, so the first line was not applied on
            // its own.
            Assert.Equal(10, Stock(1, 1, 1, 1));
            Assert.Equal(0, 库存.GetNumByStockRoomId(2, BaseForm.conn));
        }

        [Fact]
        public void SalePanDian_sets_customer_sales_against_their_rooms_stock()
        {
            // Today at midnight, so today's sales fall inside the form's opening period and the
            // 2000 sale does not.
            string day = DateTime.Today.ToString("yyyy-MM-dd 00:00:00");
            // Customer A's second room (another brand's) also holds product 2.
            Sql("INSERT INTO 服装销售_仓库信息 (仓库名称, 仓库类型, 默认仓库, 品牌ID) VALUES ('客户A店二', 1, 0, 2)",
                "INSERT INTO 服装销售_库存 (仓库ID, 商品ID, 颜色ID, 尺码ID, 库存数量) VALUES (3, 1, 1, 1, 6), (3, 2, 2, 2, 4), (4, 2, 2, 2, 5)",
                "INSERT INTO 服装销售_客户销售记录录入 (商品ID, 仓库ID, 颜色ID, 尺码ID, 客户ID, 销售数量, 开始日期, 结束日期) VALUES "
                + "(1, 3, 1, 1, 1, 2, '" + day + "', '" + day + "'), (2, 3, 2, 2, 1, 1, '" + day + "', '" + day + "'), (2, 3, 2, 2, 1, 7, '2000-01-01 00:00:00', '2000-01-31 00:00:00')");
            using (Ui ui = new Ui())
            {
                frmSalePanDian f = new frmSalePanDian();
                f.Show();
                Ui.Click(f, "btnQuery");
                DataGridView products = Grid(f, "gridProduct");
                // Reads sales, stock and balance for each row, as ints, so different grids can be
                // compared as flat arrays.
                Func<DataGridView, object[]> cells = g => g.Rows.Cast<DataGridViewRow>().SelectMany(r => new[] { r.Cells["销售数量"].Value, r.Cells["库存数量"].Value, r.Cells["结存数量"].Value }).Select(Convert.ToInt32).Cast<object>().ToArray();
                // Product 1: sold 2 of 6, leaving 4. Product 2: sold 1 of 4 + 5 = 9 across both of
                // customer A's rooms, leaving 8; the sale of 7 in 2000 is outside the period.
                Assert.Equal(new object[] { 2, 6, 4, 1, 9, 8 }, cells(products));
                // Making product 2's row current fills the customer and item grids for it.
                products.CurrentCell = products.Rows[1].Cells["商品编号"];
                Assert.Equal("客户A", Grid(f, "gridCustomer").Rows[0].Cells["客户名称"].Value);
                Assert.Equal(new object[] { 1, 9, 8 }, cells(Grid(f, "gridCustomer")));
                Assert.Equal(new object[] { 1, 9, 8 }, cells(Grid(f, "gridItem")));
                Assert.Equal("黑", Grid(f, "gridItem").Rows[0].Cells["颜色名称"].Value);
            }
        }

        [Fact]
        public void InvSaleStock_sums_the_posted_bills_of_the_period_beside_the_stock()
        {
            // Today at midnight, inside the period the form queries when it opens.
            string day = DateTime.Today.ToString("yyyy-MM-dd 00:00:00");
            // Posted: purchase P001 10 (200), sale 3 (150), sale return 1 (50), purchase P002 8 (240);
            // a bill not posted and one outside the period are left out.
            Sql("INSERT INTO 服装销售_商品单据 (单据类型, 销售日期, 过账) VALUES (2, '" + day + "', 1), (0, '" + day + "', 1), (1, '" + day + "', 1), (0, '" + day + "', 0), (0, '2000-01-01 00:00:00', 1)",
                "INSERT INTO 服装销售_商品单据明细 (主表ID, 商品ID, 数量, 金额) VALUES (1, 1, 10, 200), (1, 2, 8, 240), (2, 1, 3, 150), (3, 1, 1, 50), (4, 2, 5, 250), (5, 2, 5, 250)");
            using (Ui ui = new Ui())
            {
                frmInvSaleStock f = new frmInvSaleStock();
                f.Show();
                DataGridView grid = Grid(f);
                Func<int, object[]> row = i => new[] { "进货数量", "进货金额", "销售数量", "销售金额", "库存数量", "库存金额" }.Select(c => (object)Convert.ToDecimal(grid.Rows[i].Cells[c].Value)).ToArray();
                // P001 sales are the sale minus the return: 3 − 1 = 2 units and 150 − 50 = 100.
                // Stock is 10 + 5 = 15 units worth 200 + 100 = 300.
                Assert.Equal(new object[] { 10m, 200m, 2m, 100m, 15m, 300m }, row(0));
                // P002 shows no sales: its unposted bill and its bill dated 2000 are both left
                // out.
                Assert.Equal(new object[] { 8m, 240m, 0m, 0m, 8m, 240m }, row(1));
                // A start after the end makes the query refuse with a message and keep the rows
                // shown.
                Ui.Find<DateTimePicker>(f, "dtBegin").Value = DateTime.Today.AddDays(1);
                ExpectMessage(ui);
                Ui.Click(f, "btnQuery");
                Assert.Equal(2, grid.Rows.Count);
            }
            Assert.Contains("结束日期", messages[0]);
        }
    }
}
