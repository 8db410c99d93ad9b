/*
 * Drives the basic-data forms through their controls and checks both the grid and the database
 * afterwards. The constructor gives BaseForm a new database from TestDb.Create, and since xUnit
 * builds a new class instance for each test, every Fact starts from its own data. Dialogs and
 * message boxes are answered through Ui.Expect, set up before the click that opens them and in the
 * order they appear; a delete confirmation is answered OK before any refusal that follows it.
 * Cycle runs the shared add, refuse, edit and delete path for every list with one name field.
 */
using System.Reflection;
using System.Windows.Forms;
using ClothingSales;
using Core;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The basic data forms (资料维护 menu), driven as a user drives them, each on a fresh database.
    /// </summary>
    [Collection("UI")]
    public class BasicDataTests
    {
        public BasicDataTests()
        {
            // Assigned before any form is built; the helpers and assertions below read it back
            // through BaseForm.conn.
            BaseForm._conn = TestDb.Create();
        }

        /// <summary>The next message box must say text; it is answered OK.</summary>
        private static void Says(Ui ui, string text)
        {
            // Must be called before the click that shows the box, since the expectation is taken
            // by the next box that opens.
            ui.Expect(box =>
            {
                // Mono's message box keeps its text in msgbox_text.
                Assert.Equal(text, box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                Ui.Press(box, DialogResult.OK);
            });
        }

        private static BasicList Open(Form f, string list)
        {
            // Showing the form first raises its Load, so its lists and grids are filled before the
            // named list is looked up.
            f.Show();
            return Ui.Find<BasicList>(f, list);
        }

        /// <summary>
        /// Adds a and b through field, sees an empty and a repeated name refused with their messages,
        /// renames the first row to edited and deletes the second.
        /// </summary>
        private static void Cycle(Ui ui, BasicList l, string field, string what, string a, string b, string edited)
        {
            // Each successful add must leave the field empty: the next click on Add, with no text
            // typed, is expected to raise the empty-name message.
            foreach (string name in new[] { a, b })
            {
                Ui.Type(l, field, name);
                Ui.Click(l, "btnAdd");
            }
            Says(ui, "请输入" + what + "!!");
            Ui.Click(l, "btnAdd");
            Ui.Type(l, field, a);
            // Typing a again must be refused as a repeat, so the grid still holds two rows.
            Says(ui, what + "不能重复!!");
            Ui.Click(l, "btnAdd");
            Assert.Equal(2, l.gridView.Rows.Count);
            // Selecting the first row loads its name into the field, which the next line checks;
            // the edit then renames that row in place.
            Ui.ClickCell(l.gridView, 2, 0);
            Assert.Equal(a, Ui.Find<Control>(l, field).Text);
            Ui.Type(l, field, edited);
            Ui.Click(l, "btnUpdate");
            // The second row is deleted once its confirmation is answered OK, leaving one row
            // whose name cell, column 2, holds edited.
            Ui.ClickCell(l.gridView, 2, 1);
            ui.Expect(box => Ui.Press(box, DialogResult.OK));
            Ui.Click(l, "btnDelete");
            Assert.Equal(1, l.gridView.Rows.Count);
            Assert.Equal(edited, l.gridView.Rows[0].Cells[2].Value);
        }

        private static int Add(string name, int kind)
        {
            // Adds an attribute of the given kind and returns its id looked up by name; the tests
            // use kind 0 with product types, 1 with brands and 2 with units.
            new 商品属性 { 名称 = name, 属性类型 = kind }.Add(BaseForm.conn);
            return 商品属性.GetIDByName(name, BaseForm.conn);
        }

        private static void PutInStock(int room, int product, int color)
        {
            // A stock row of 5 pieces worth 50 in size 1; the room list test reads that 5 back as
            // the Number cell.
            new 库存 { 仓库ID = room, 商品ID = product, 颜色ID = color, 尺码ID = 1, 库存数量 = 5, 库存金额 = 50 }.Add(BaseForm.conn);
        }

        [Fact]
        public void CustomerLevel_add_edit_delete()
        {
            using (Ui ui = new Ui())
            {
                // After the cycle only VIP is left, so it is the first and only level row.
                Cycle(ui, Open(new frmCustomerLevel(), "list"), "txtName", "客户等级名称", "零售", "批发", "VIP");
                Assert.Equal("VIP", 客户等级.GetList(BaseForm.conn).Rows[0]["客户等级名称"]);
            }
        }

        [Fact]
        public void Employee_add_edit_delete()
        {
            using (Ui ui = new Ui())
            {
                Cycle(ui, Open(new frmEmployee(), "list"), "txtName", "员工姓名", "张三", "李四", "王五");
                Assert.Equal(1, 员工信息.IsExitsEmployeeName("王五", BaseForm.conn));
            }
        }

        [Fact]
        public void StockRoom_add_edit_delete_and_a_room_with_stock_stays()
        {
            using (Ui ui = new Ui())
            {
                BasicList l = Open(new frmStockRoom(), "list");
                Cycle(ui, l, "txtName", "仓库名称", "总仓", "分仓", "主仓");
                // After the cycle 主仓 is the one room left; stock placed there must block its
                // deletion.
                PutInStock(仓库信息.GetIDByName("主仓", BaseForm.conn), 1, 1);
                Ui.ClickCell(l.gridView, 2, 0);
                ui.Expect(box => Ui.Press(box, DialogResult.OK));
                // Two boxes follow in order: the delete confirmation, answered OK, then the
                // refusal.
                Says(ui, "该仓库中还有库存商品，不能删除!!");
                Ui.Click(l, "btnDelete");
                Assert.Equal(1, 仓库信息.GetList(0, BaseForm.conn).Rows.Count);
            }
        }

        [Fact]
        public void Bank_opening_balance_moves_the_balance()
        {
            using (Ui ui = new Ui())
            {
                BasicList l = Open(new frmBank(), "list");
                Cycle(ui, l, "txtName", "银行账户名称", "工行", "农行", "建行");
                int id = 银行账户类型.GetIDByName("建行", BaseForm.conn);
                // The account starts with an opening balance of 0; after a movement of -30,
                // setting the opening balance to 100 must give a balance of 70, that is 100 - 30,
                // so earlier movements are kept when the opening figure changes.
                银行账户类型.UpdateMoney(id, -30, BaseForm.conn);
                Ui.ClickCell(l.gridView, 2, 0);
                Ui.Type(l, "txtBegin", "100");
                Ui.Click(l, "btnUpdate");
                Assert.Equal(100m, 银行账户类型.GetBeginMoney(id, BaseForm.conn));
                Assert.Equal(70m, 银行账户类型.GetInfoByBankName("建行", BaseForm.conn).余额);
            }
        }

        [Fact]
        public void CostsType_cost_and_income_types_keep_apart()
        {
            using (Ui ui = new Ui())
            {
                Cycle(ui, Open(new frmCostsType(1), "list"), "txtName", "费用类型名称", "房租", "水电", "运费");
                // frmCostsType(1) and frmCostsType(0) keep the two kinds apart: the second list
                // starts empty although 运费 was just added in the first, and the same name is
                // accepted there.
                BasicList income = Open(new frmCostsType(0), "list");
                Assert.Equal(0, income.gridView.Rows.Count);
                Ui.Type(income, "txtName", "运费");
                Ui.Click(income, "btnAdd");
                Assert.Equal(1, 收入支出类型.IsExitsCostsTypeDubleName(0, "运费", BaseForm.conn));
                Assert.Equal(1, 收入支出类型.IsExitsCostsTypeName("运费", BaseForm.conn));
            }
        }

        [Fact]
        public void Accounts_list_both_kinds_and_need_one()
        {
            // Per the assertion below, 类型 = true is listed as 支出, the kind at index 0 as 收入, and
            // the new row comes first.
            new 收入支出类型 { 名称 = "房租", 类型 = true }.Add(BaseForm.conn);
            using (Ui ui = new Ui())
            {
                BasicList l = Open(new frmAccounts(), "list");
                Ui.Type(l, "txtName", "利息");
                // A name with no kind chosen is refused with this message.
                Says(ui, "请选择科目类别!!");
                Ui.Click(l, "btnAdd");
                Ui.Find<ComboBox>(l, "txtKind").SelectedIndex = 0;
                Ui.Click(l, "btnAdd");
                Assert.Equal(new object[] { "利息", "收入", "房租", "支出" }, new[] { l.gridView.Rows[0].Cells[2].Value, l.gridView.Rows[0].Cells[3].Value, l.gridView.Rows[1].Cells[2].Value, l.gridView.Rows[1].Cells[3].Value });
            }
        }

        [Fact]
        public void ProductAttr_names_are_unique_over_the_kinds()
        {
            using (Ui ui = new Ui())
            {
                // Brands, units and product types are all 商品属性 rows told apart by 属性类型, so the
                // brand 李宁 left by the cycle is refused as a unit name.
                Cycle(ui, Open(new frmProductPinPai(), "list"), "txtName", "商品品牌名称", "耐克", "阿迪", "李宁");
                BasicList units = Open(new frmUnits(), "list");
                Ui.Type(units, "txtName", "李宁");
                Says(ui, "商品单位名称不能重复!!");
                Ui.Click(units, "btnAdd");
                // Opening the product type form adds no rows: the counts below find only the one
                // brand.
                Open(new frmProductType(), "list");
                Assert.Equal(new[] { 1, 0, 0 }, new[] { 商品属性.GetList(1, BaseForm.conn).Rows.Count, 商品属性.GetList(2, BaseForm.conn).Rows.Count, 商品属性.GetList(0, BaseForm.conn).Rows.Count });
            }
        }

        [Fact]
        public void ColorSetting_groups_and_colours_and_a_colour_in_stock_stays()
        {
            using (Ui ui = new Ui())
            {
                frmColorSetting f = new frmColorSetting();
                BasicList groups = Open(f, "list"), colors = Ui.Find<BasicList>(f, "items");
                // The cycle leaves group 秋, which is selected next so the colours go into it.
                Cycle(ui, groups, "txtGroup", "颜色组名称", "春", "夏", "秋");
                Ui.ClickCell(groups.gridView, 2, 0);
                // The third colour repeats number 02 and must be refused; its message is expected
                // only when the grid already has two rows, that is on the third pass.
                foreach (string color in new[] { "01 红", "02 蓝", "02 绿" })
                {
                    Ui.Type(colors, "txtColorNo", color.Split(' ')[0]);
                    Ui.Type(colors, "txtColorName", color.Split(' ')[1]);
                    if (colors.gridView.Rows.Count == 2) Says(ui, "颜色编号和名称不能重复!!");
                    Ui.Click(colors, "btnAdd");
                }
                Ui.ClickCell(colors.gridView, 2, 0);
                Ui.Type(colors, "txtColorName", "大红");
                Ui.Click(colors, "btnUpdate");
                // Renaming the colour keeps its number 01.
                Assert.Equal("01", 颜色.GetNoByID(颜色.GetIDByName("大红", BaseForm.conn), BaseForm.conn));
                PutInStock(1, 1, 颜色.GetIDByName("大红", BaseForm.conn));
                Ui.ClickCell(groups.gridView, 2, 0);
                ui.Expect(box => Ui.Press(box, DialogResult.OK));
                // Deleting the group is confirmed and then refused, naming the stocked colour, so
                // both colours of 秋 remain.
                Says(ui, "颜色[大红]还有库存，不能删除!!");
                Ui.Click(groups, "btnDelete");
                Assert.Equal(2, 颜色.GetList(颜色组.GetIDByName("秋", BaseForm.conn), BaseForm.conn).Rows.Count);
            }
        }

        [Fact]
        public void SizeGroup_groups_and_sizes_go_together()
        {
            // The list holds only this test's groups.
            BaseForm.conn.ExecuteNoneQuery("DELETE FROM 服装销售_尺码组");
            using (Ui ui = new Ui())
            {
                frmSizeGroup f = new frmSizeGroup();
                BasicList groups = Open(f, "list");
                Cycle(ui, groups, "txtGroup", "尺码组名称", "上衣", "裤子", "童装");
                // After the group cycle only 童装 is left; with it selected, the size cycle works
                // within that group.
                Ui.ClickCell(groups.gridView, 2, 0);
                Cycle(ui, Ui.Find<BasicList>(f, "items"), "txtSize", "尺码名称", "S", "M", "L");
                int id = 尺码组.GetIDByName("童装", BaseForm.conn);
                // Deleting the still selected group after its confirmation also removes its last
                // size, L, so the group's size list is empty.
                ui.Expect(box => Ui.Press(box, DialogResult.OK));
                Ui.Click(groups, "btnDelete");
                Assert.Equal(0, 尺码.GetList(id, BaseForm.conn).Rows.Count);
            }
        }

        [Fact]
        public void Customer_add_edit_delete_through_frmAddCustomer()
        {
            // The level exists first so the dialog's level box has an item at index 0.
            new 客户等级 { 客户等级名称 = "批发" }.Add(BaseForm.conn);
            Add("耐克", 1);
            using (Ui ui = new Ui())
            {
                BasicList l = Open(new frmCustomer(), "list");
                foreach (string name in new[] { "华联商场", "百货大楼", "华联商场" })
                {
                    // The dialog opened by btnAdd is filled inside the expectation; when Save
                    // leaves it open (DialogResult stays None, as for the repeated name) it is
                    // cancelled so the click returns.
                    ui.Expect(d =>
                    {
                        Ui.Type(d, "txtCustomerName", name);
                        Ui.Find<ComboBox>(d, "txtCustomerLevel").SelectedIndex = 0;
                        Ui.Click(d, "btnSave");
                        if (d.DialogResult == DialogResult.None) Ui.Press(d, DialogResult.Cancel);
                    });
                    // On the third pass the repeat message is expected after the dialog, as the
                    // box opens from the dialog's Save.
                    if (l.gridView.Rows.Count == 2) Says(ui, "商家的名字不能重复!!");
                    Ui.Click(l, "btnAdd");
                }
                Assert.Equal(2, l.gridView.Rows.Count);
                Ui.ClickCell(l.gridView, 2, 0);
                // Editing goes through the same dialog, opened by btnUpdate for the selected row;
                // only the phone changes.
                ui.Expect(d => { Ui.Type(d, "txtCustomerPhone", "0571-888"); Ui.Click(d, "btnSave"); });
                Ui.Click(l, "btnUpdate");
                Assert.Equal("0571-888", l.gridView.Rows[0].Cells["Phone"].Value);
                Ui.ClickCell(l.gridView, 2, 1);
                ui.Expect(box => Ui.Press(box, DialogResult.OK));
                Ui.Click(l, "btnDelete");
                Assert.Equal("华联商场", l.gridView.Rows[0].Cells["CustomerName"].Value);
                Assert.Equal(1, 商家信息.GetList(1, BaseForm.conn).Rows.Count);
            }
        }

        [Fact]
        public void Product_add_prices_and_a_product_in_stock_stays()
        {
            // Each combo box needs an item at index 0: a customer level for the prices, and a
            // product type, brand, unit and colour group for the product dialog.
            new 客户等级 { 客户等级名称 = "批发" }.Add(BaseForm.conn);
            Add("上衣", 0); Add("耐克", 1); Add("件", 2);
            new 颜色组 { 颜色组名称 = "春" }.Add(BaseForm.conn);
            using (Ui ui = new Ui())
            {
                BasicList l = Open(new frmProduct(), "list");
                foreach (string no in new[] { "A01", "A02" })
                {
                    ui.Expect(d =>
                    {
                        Ui.Type(d, "txtProductNo", no);
                        Ui.Type(d, "txtProductName", "T恤" + no);
                        foreach (string box in new[] { "txtProductType", "txtProductUnit", "txtProductPinPai", "txtColorGroup" })
                            Ui.Find<ComboBox>(d, box).SelectedIndex = 0;
                        Ui.Click(d, "btnSave");
                    });
                    Ui.Click(l, "btnAdd");
                }
                Ui.ClickCell(l.gridView, 2, 0);
                // The price grid sits on the form rather than in the list, so it is looked up from
                // the list's form.
                DataGridView prices = Ui.Find<DataGridView>(l.FindForm(), "gridPrice");
                Ui.Enter(prices, "PiFa", 0, "80");
                Ui.Enter(prices, "LingShou", 0, "120");
                Ui.Click(l, "btnSavePrice");
                int id = 商品信息.GetIDByNo("A01", BaseForm.conn);
                // The 80 typed in row 0 is stored as the price for level 批发.
                Assert.Equal(80m, 商品售价.GetPiFaPrice(id, 客户等级.GetIDByName("批发", BaseForm.conn), BaseForm.conn));
                PutInStock(1, id, 1);
                ui.Expect(box => Ui.Press(box, DialogResult.OK));
                // A01 is in stock, so its delete is confirmed and then refused; A02 is deleted
                // next, leaving A01 alone.
                Says(ui, "该商品还有库存，不能删除!!");
                Ui.Click(l, "btnDelete");
                Ui.ClickCell(l.gridView, 2, 1);
                ui.Expect(box => Ui.Press(box, DialogResult.OK));
                Ui.Click(l, "btnDelete");
                Assert.Equal("A01", l.gridView.Rows[0].Cells["ProductNo"].Value);
                Assert.Equal(1, l.gridView.Rows.Count);
            }
        }

        [Fact]
        public void StockRoomList_shows_what_a_room_holds()
        {
            new 仓库信息 { 仓库名称 = "总仓" }.Add(BaseForm.conn);
            // The product is inserted directly with only its number and name, which is all the
            // room's goods list shows here.
            BaseForm.conn.ExecuteNoneQuery("INSERT INTO 服装销售_商品信息 (商品编号, 商品名称) VALUES ('A01', 'T恤')");
            PutInStock(1, 1, 1);
            using (Ui ui = new Ui())
            {
                frmStockRoomList f = new frmStockRoomList();
                BasicList rooms = Open(f, "rooms"), goods = Ui.Find<BasicList>(f, "goods");
                Assert.Equal("本公司", rooms.gridView.Rows[0].Cells["Owner"].Value);
                // Selecting the room fills the goods list with its stock, the 5 pieces PutInStock
                // wrote.
                Ui.ClickCell(rooms.gridView, 2, 0);
                Assert.Equal("A01", goods.gridView.Rows[0].Cells["ProductNo"].Value);
                Assert.Equal(5, System.Convert.ToInt32(goods.gridView.Rows[0].Cells["Number"].Value));
            }
        }
    }
}
