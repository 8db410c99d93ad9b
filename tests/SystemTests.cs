/*
 * Drives the system forms against fresh databases: operators and their function rights, backup and
 * restore, opening stock, receivables and bank balances, and the feedback form. Each test sets
 * BaseForm._conn itself. Modal dialogs and message boxes are answered through Ui.Expect, queued
 * before the click that opens them. SaveAmounts shares the entry-and-save steps of the
 * opening-balance grids.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClothingSales;
using Core;
using ValriZo.Data;
using Xunit;

namespace Tests
{
    /// <summary>System forms: operators, backup and restore, opening balances, feedback.</summary>
    [Collection("UI")]
    public class SystemTests
    {
        /// <summary>
        /// Answers a dialog or message box with OK.
        /// </summary>
        private static void OK(Form box) { Ui.Press(box, DialogResult.OK); }

        /// <summary>Types amounts (row, column, text, ...) into an opening-balance grid and saves.</summary>
        private static void SaveAmounts(Form f, params object[] cells)
        {
            // A Ui of its own, so its Dispose checks that the one expected message box came.
            using (Ui ui = new Ui())
            {
                f.Show();
                DataGridView grid = Ui.Find<DataGridView>(f, "gridView");
                // Cells come in triples of row, column name and text, e.g. (0, "BeginFu", "100").
                for (int i = 0; i < cells.Length; i += 3)
                    grid.Rows[(int)cells[i]].Cells[(string)cells[i + 1]].Value = cells[i + 2];
                ui.Expect(OK);
                Ui.Click(f, "btnSave");
            }
        }

        [Fact]
        public void Operator_saved_with_a_denied_function_frmMain_reads()
        {
            BaseForm._conn = TestDb.Create();
            using (Ui ui = new Ui())
            {
                frmOperator f = new frmOperator();
                f.Show();
                CheckedListBox funcs = Ui.Find<CheckedListBox>(f, "lstFunc");
                Ui.Click(f, "btnAdd");
                Ui.Type(f, "txtAccount", "zhang");
                Ui.Type(f, "txtName", "张三");
                Ui.Type(f, "txtPassword", "123");
                funcs.SetItemChecked(funcs.Items.IndexOf("销售单"), true);
                ui.Expect(OK);
                Ui.Click(f, "btnSave");
                // The new operator is listed beside admin, the account the schema already holds.
                Assert.Equal(2, Ui.Find<DataGridView>(f, "gridView").Rows.Count);
                操作员信息 user = 操作员信息.UserLogin("zhang", "123", BaseForm.conn);
                Assert.False(user.IsMaster);
                DataRow right = 操作员权限.GetAllListByOperID(user.ID, BaseForm.conn).Rows.Cast<DataRow>().Single();
                // Checking one function stores exactly one rights row, naming the toolbar item and
                // its ribbon bar.
                Assert.Equal(new[] { "T", "Tool_SaleBill", "ribbonBarSale" }, new[] { right["控件类型"], right["控件名称"], right["控件组"] }.Select(Convert.ToString));
            }
        }

        [Fact]
        public void Operator_with_a_taken_account_is_refused()
        {
            BaseForm._conn = TestDb.Create();
            using (Ui ui = new Ui())
            {
                frmOperator f = new frmOperator();
                f.Show();
                Ui.Click(f, "btnAdd");
                // admin is already taken, so the save is refused.
                Ui.Type(f, "txtAccount", "admin");
                ui.Expect(OK);
                Ui.Click(f, "btnSave");
                // Still only the one operator from the schema.
                Assert.Single(操作员信息.GetList(BaseForm.conn).Rows.Cast<DataRow>());
            }
        }

        [Fact]
        public void Restore_from_a_backup_brings_back_a_deleted_record()
        {
            string path, backup = Path.Combine(Path.GetTempPath(), "ClothingSalesTests", Guid.NewGuid().ToString("N"), "b.mdb");
            BaseForm._conn = TestDb.Create(out path);
            // The backup form copies the file named here.
            BaseForm.DataFile = path;
            new 银行账户类型 { 银行账户名称 = "现金", 初期余额 = 100, 余额 = 100 }.Add(BaseForm.conn);
            using (Ui ui = new Ui())
            {
                DateBackAndReStore.Form1 b = new DateBackAndReStore.Form1();
                b.Show();
                Ui.Type(b, "txtFile", backup);
                ui.Expect(OK);
                Ui.Click(b, "btnOK");
                // Deleted after the backup, so only a restore can bring the account back.
                银行账户类型.Delete(银行账户类型.GetIDByName("现金", BaseForm.conn), BaseForm.conn);

                frmRestoreData r = new frmRestoreData();
                r.Show();
                Ui.Type(r, "txtFile", backup);
                ui.Expect(OK);
                // The restore answers with two boxes in a row.
                ui.Expect(OK);
                Ui.Click(r, "btnOK");
            }
            // The restore leaves no connection open, so the test opens the file again just as
            // TestDb does.
            Assert.Null(BaseForm._conn);
            BaseForm._conn = ConnectionFactory.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path, false);
            Assert.Equal(100m, 银行账户类型.GetInfoByBankName("现金", BaseForm.conn).余额);
            // DataFile is static, so it is cleared to keep this file out of later tests.
            BaseForm.DataFile = null;
        }

        [Fact]
        public void Opening_stock_per_product_colour_size_and_room()
        {
            IConnection conn = BaseForm._conn = TestDb.Create();
            foreach (string sql in new[] { "服装销售_仓库信息 (仓库名称) VALUES ('总仓')", "服装销售_颜色 (颜色名称, 颜色组ID) VALUES ('红', 1)",
                "服装销售_颜色 (颜色名称, 颜色组ID) VALUES ('黑', 1)", "服装销售_尺码 (尺码名称, 尺码组ID) VALUES ('M', 1)",
                "服装销售_商品信息 (商品编号, 商品名称, 颜色组ID, 尺码组ID) VALUES ('T01', '衬衫', 1, 1)" })
                conn.ExecuteNoneQuery("INSERT INTO " + sql);
            using (Ui ui = new Ui())
            {
                frmQCKCBill f = new frmQCKCBill();
                f.Show();
                // Colour index 0 is entered twice, 10 and then 12, to show that the second entry
                // replaces the first.
                foreach (var entry in new[] { Tuple.Create(0, "10", "25"), Tuple.Create(1, "4", "30"), Tuple.Create(0, "12", "25") })
                {
                    Ui.Find<ComboBox>(f, "cboColor").SelectedIndex = entry.Item1;
                    Ui.Type(f, "txtNumber", entry.Item2);
                    Ui.Type(f, "txtPrice", entry.Item3);
                    Ui.Click(f, "btnSave");
                }
                // Two lines, not three: the second red entry did not add a row.
                Assert.Equal(2, Ui.Find<DataGridView>(f, "gridView").Rows.Count);
            }
            库存 red = 库存.GetInfo(1, 1, 1, 1, conn), black = 库存.GetInfo(1, 1, 1, 2, conn);
            // Red holds 12, not 22, with value 12 × 25 = 300; black is 4 × 30 = 120.
            Assert.Equal(new[] { 12m, 25m, 300m, 4m, 120m }, new[] { red.库存数量, red.库存成本, red.库存金额, black.库存数量, black.库存金额 });
        }

        [Fact]
        public void Opening_receivables_and_payables_move_the_amounts()
        {
            IConnection conn = BaseForm._conn = TestDb.Create();
            new 应收应付 { 单位ID = 1, 单位类型 = "供货商", 应付金额 = 30 }.Add(conn);
            new 应收应付 { 单位ID = 2, 单位类型 = "经销商" }.Add(conn);
            SaveAmounts(new frmQCYSYF(), 0, "BeginFu", "100", 1, "BeginShou", "50");
            // The opening amount is added to the running one: payable 30 + 100 = 130 and
            // receivable 0 + 50 = 50.
            Assert.Equal(new[] { 100m, 130m, 50m, 50m }, new[] { 应收应付.GetInfo(1, "供货商", conn).期初应付, 应收应付.GetInfo(1, "供货商", conn).应付金额, 应收应付.GetInfo(2, "经销商", conn).期初应收, 应收应付.GetInfo(2, "经销商", conn).应收金额 });
        }

        [Fact]
        public void Opening_bank_balances_move_the_balance()
        {
            IConnection conn = BaseForm._conn = TestDb.Create();
            new 银行账户类型 { 银行账户名称 = "现金", 初期余额 = 100, 余额 = 70 }.Add(conn);
            new 银行账户类型 { 银行账户名称 = "工行" }.Add(conn);
            SaveAmounts(new frmQCXJYH(), 0, "BeginMoney", "150", 1, "BeginMoney", "2000");
            // Only the change in the opening balance moves the balance: 70 + (150 − 100) = 120.
            // The new account goes from 0 to 2000.
            Assert.Equal(new[] { 120m, 2000m }, new[] { 银行账户类型.GetInfoByBankName("现金", conn).余额, 银行账户类型.GetInfoByBankName("工行", conn).余额 });
        }

        /// <summary>
        /// Dialogs opened as frmMain opens them keep no message box once it is answered: a kept box, finalized with
        /// its dialog, laid the dialog out on Mono's finalizer thread and ended the program.
        /// </summary>
        [Fact]
        public void Dialogs_keep_no_message_box_once_it_is_answered()
        {
            BaseForm._conn = TestDb.Create();
            // The login dialog checks passwords against this user.
            BaseForm.LoginUser = 操作员信息.UserLogin("admin", "admin", BaseForm.conn);
            int kept = 0;
            using (Ui ui = new Ui())
            {
                // A wrong password brings up a box; the forms still owned after it is answered are
                // counted, and then the right password is entered.
                ui.Expect(f => { Ui.Type(f, "txtPassword", "x"); ui.Expect(OK); Ui.Click(f, "btnLogin"); kept += f.OwnedForms.Length; Ui.Type(f, "txtPassword", "admin"); Ui.Click(f, "btnLogin"); });
                new frmLogin(true).ShowDialog();
                ui.Expect(f => { ui.Expect(OK); Ui.Click(f, "btnSend"); kept += f.OwnedForms.Length; Ui.Click(f, "btnExit"); });
                new ClothingSales.Sys.frmUserFeedBack().ShowDialog();
                // An empty file name makes the backup form refuse with a box.
                ui.Expect(f => { Ui.Type(f, "txtFile", ""); ui.Expect(OK); Ui.Click(f, "btnOK"); kept += f.OwnedForms.Length; Ui.Click(f, "btnExit"); });
                new DateBackAndReStore.Form1().ShowDialog();
            }
            Assert.Equal(0, kept);
        }

        [Fact]
        public void Feedback_reaches_the_update_server()
        {
            string log = Path.Combine(Path.GetTempPath(), "ClothingSalesTests", Guid.NewGuid().ToString("N") + ".log");
            // A server process whose received requests are written to log.
            Process server = StartTests.Serve(Path.GetTempPath(), "1.0", log);
            AccessComm.SoftwareKey = "TestKey";
            try
            {
                using (Ui ui = new Ui())
                {
                    ClothingSales.Sys.frmUserFeedBack f = new ClothingSales.Sys.frmUserFeedBack();
                    f.Show();
                    Ui.Type(f, "txtContact", "138000");
                    Ui.Type(f, "txtContent", "希望能导出尺码表");
                    ui.Expect(OK);
                    Ui.Click(f, "btnSend");
                }
                // Read after the Ui is disposed, once the send has completed.
                string text = File.ReadAllText(log);
                Assert.Contains("pid=TestKey", text);
                Assert.Contains("联系方式: 138000", text);
                Assert.Contains("内容: 希望能导出尺码表", text);
            }
            finally
            {
                // Stopped in finally, so a failed assertion does not leave the process running.
                server.Kill();
            }
        }
    }
}
