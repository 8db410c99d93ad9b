/*
 * Checks the Core data classes and the ValriZo.Data connection directly, with no forms. Each test
 * runs on its own TestDb.Create database, disposed at the end. The tests cover add, update and
 * delete with their returned IDs and row counts, transactions, posted flags, date ranges, bill
 * numbering, the connection's named parameters, text columns left empty, and the filters of
 * several list queries. The last test fills one row per table by reflection, then calls the public
 * static Get and Is lookups whose arguments it can supply, and collects every failure before
 * asserting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Core;
using ValriZo.Data;
using Xunit;
using FieldInfo = System.Reflection.FieldInfo;

namespace Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void Customer_add_list_update_delete()
        {
            using (IConnection conn = TestDb.Create())
            {
                var c = new 商家信息 { 名称 = "张三服饰", 联系人 = "张三", 联系电话 = "123", 联系地址 = "北京", 备注 = "" };
                // Add returns the new ID, which is 1 on a fresh table.
                c.ID = c.Add(conn);
                Assert.Equal(1, c.ID);
                Assert.Equal("张三服饰", 商家信息.GetList(0, conn).Rows[0]["名称"]);

                c.联系电话 = "456";
                c.等级ID = 2;
                // Update and Delete return the count of rows touched, 1 here.
                Assert.Equal(1, c.Update(conn));
                商家信息 read = 商家信息.GetInfoByID(c.ID, conn);
                Assert.Equal("456", read.联系电话);
                Assert.Equal(2, read.等级ID);

                Assert.Equal(1, 商家信息.Delete(c.ID, conn));
                // A missing ID reads back as null rather than throwing.
                Assert.Null(商家信息.GetInfoByID(c.ID, conn));
            }
        }

        [Fact]
        public void Insert_with_empty_addSql_returns_the_new_id()
        {
            using (IConnection conn = TestDb.Create())
            {
                // The pending parameter names the column. With an empty addSql, Insert returns the
                // new ID, 1 and then 2.
                conn.AddParameter("颜色组名称", "春装");
                Assert.Equal(1, conn.Insert(颜色组.TABLENAME, ""));
                // The name can be reused here because the insert above used up the pending
                // parameters. Without an insert in between, the duplicate test shows that a second
                // AddParameter throws.
                conn.AddParameter("颜色组名称", "夏装");
                Assert.Equal(2, conn.Insert(颜色组.TABLENAME, ""));
                Assert.Equal("夏装", 颜色组.GetNameByID(2, conn));
            }
        }

        [Fact]
        public void Rolled_back_transaction_leaves_nothing()
        {
            using (IConnection conn = TestDb.Create())
            {
                conn.BeginTransaction();
                new 员工信息 { 姓名 = "李四", 性别 = "男", 电话 = "", 地址 = "", 备注 = "" }.Add(conn);
                // Inside the transaction, the connection sees its own uncommitted row.
                Assert.Equal(1, 员工信息.GetList(conn).Rows.Count);
                conn.RollBack();
                Assert.Equal(0, 员工信息.GetList(conn).Rows.Count);

                // After RollBack, the same connection inserts outside any transaction and the row
                // stays.
                new 员工信息 { 姓名 = "王五", 性别 = "女", 电话 = "", 地址 = "", 备注 = "" }.Add(conn);
                Assert.Equal("王五", 员工信息.GetList(conn).Rows[0]["姓名"]);
            }
        }

        private static 收款单 Receipt(string no, DateTime date, decimal money, bool posted)
        {
            // Only the number, date, amount and posted flag vary. 付款单位ID 7 and brand 1 are shared,
            // which is why the lists below ask for 7.
            return new 收款单 { 单据编号 = no, 收款日期 = date, 付款单位ID = 7, 品牌ID = 1, 收款金额 = money, 附加说明 = "", 过账 = posted };
        }

        [Fact]
        public void Posted_receipts_in_a_date_range_through_CBool_and_CDate()
        {
            using (IConnection conn = TestDb.Create())
            {
                Receipt("SKD-240110-001", new DateTime(2024, 1, 10), 100.5m, true).Add(conn);
                Receipt("SKD-240111-001", new DateTime(2024, 1, 11), 20m, false).Add(conn);
                Receipt("SKD-240301-001", new DateTime(2024, 3, 1), 30m, true).Add(conn);

                // Of the three, only the 100.5 receipt is both posted and inside January. The 11
                // January receipt is unposted and the March one falls outside the range.
                DataTable posted = 收款单.GetCustomerAccountList(0, "2024-01-01", "2024-01-31", conn);
                Assert.Equal(1, posted.Rows.Count);
                Assert.Equal(100.5m, posted.Rows[0]["收款总金额"]);
                Assert.Equal(typeof(bool), posted.Columns["过账"].DataType);

                // DateTime arguments reach CDate in the current culture's text form.
                DataTable all = 收款单.GetAllList(new DateTime(2024, 1, 1), new DateTime(2024, 1, 31), 7, conn);
                // Both January receipts count here, posted or not.
                Assert.Equal(2, all.Rows.Count);
            }
        }

        [Fact]
        public void Receipt_update_writes_its_amount()
        {
            using (IConnection conn = TestDb.Create())
            {
                收款单 r = Receipt("SKD-240110-001", new DateTime(2024, 1, 10), 100m, false);
                r.ID = r.Add(conn);
                r.收款金额 = 80m;
                r.Update(conn);
                Assert.Equal(80m, 收款单.GetInfoByID(r.ID, conn).收款金额);
            }
        }

        [Fact]
        public void New_bill_number_follows_the_latest_through_TOP()
        {
            using (IConnection conn = TestDb.Create())
            {
                // A number is SKD-, today's yyMMdd and a three-digit sequence, so after 001 and
                // 002 the next is 003.
                string today = DateTime.Now.ToString("yyMMdd");
                Receipt("SKD-" + today + "-001", DateTime.Today, 1m, false).Add(conn);
                Receipt("SKD-" + today + "-002", DateTime.Today, 1m, false).Add(conn);
                Assert.Equal("SKD-" + today + "-003", 收款单.GetNewBillNo(conn));
            }
        }

        [Fact]
        public void Duplicate_parameter_name_throws_and_keeps_the_first_value()
        {
            using (IConnection conn = TestDb.Create())
            {
                conn.AddParameter("客户等级名称", "VIP");
                // The second value is refused with ArgumentException, and the first stays pending
                // for the insert.
                Assert.Throws<ArgumentException>(() => conn.AddParameter("客户等级名称", "普通"));
                conn.Insert(客户等级.TABLENAME);
                Assert.Equal("VIP", 客户等级.GetNameByID(1, conn));
            }
        }

        [Fact]
        public void Rows_with_empty_optional_text_load()
        {
            using (IConnection conn = TestDb.Create())
            {
                // Columns left out of these INSERTs must still load, and 电话 and 备注 come back as
                // empty text.
                conn.ExecuteNoneQuery("INSERT INTO 服装销售_员工信息 (姓名, 性别) VALUES ('李四', '男')");
                conn.ExecuteNoneQuery("INSERT INTO 服装销售_收入支出明细 (主表ID, 收入支出类型ID, 金额) VALUES (1, 1, 5)");
                conn.ExecuteNoneQuery("INSERT INTO 服装销售_商品信息 (商品编号, 商品名称) VALUES ('P001', '衬衫')");
                Assert.Equal("", 员工信息.GetInfoByID(1, conn).电话);
                Assert.Equal("", 收入支出明细.GetInfo(1, conn).备注);
                Assert.Equal("衬衫", 商品信息.GetInfoByNo("P001", conn).商品名称);
            }
        }

        [Fact]
        public void Core_queries_keep_every_filter()
        {
            using (IConnection conn = TestDb.Create())
            {
                // Customer 1 has 2 in January and 5 in March, and customer 2 has 3. GetAllList(1)
                // returns one summed row, 2 + 5 = 7, while the January range for customer 1 keeps
                // only the 2.
                DateTime jan = new DateTime(2024, 1, 10), mar = new DateTime(2024, 3, 10);
                new 客户销售记录录入 { 商品ID = 1, 客户ID = 1, 销售数量 = 2, 录入日期 = jan, 开始日期 = jan, 结束日期 = jan }.Add(conn);
                new 客户销售记录录入 { 商品ID = 1, 客户ID = 1, 销售数量 = 5, 录入日期 = mar, 开始日期 = mar, 结束日期 = mar }.Add(conn);
                new 客户销售记录录入 { 商品ID = 1, 客户ID = 2, 销售数量 = 3, 录入日期 = jan, 开始日期 = jan, 结束日期 = jan }.Add(conn);
                Assert.Equal(7, Convert.ToInt32(客户销售记录录入.GetAllList(1, conn).Rows.Cast<DataRow>().Single()["销售数量"]));
                // Plain date texts bound as dates.
                Assert.Equal(2, Convert.ToInt32(客户销售记录录入.GetListByCustomer(1, "2024-01-01", "2024-01-31", conn).Rows.Cast<DataRow>().Single()["销售数量"]));

                // The money ranges hold for the asked unit type only.
                conn.ExecuteNoneQuery("INSERT INTO 服装销售_商家信息 (名称) VALUES ('客户甲'), ('供应商乙')");
                // Both units hold 100, inside the 50 and 200 arguments, so only the 经销商 type
                // filter tells them apart.
                conn.ExecuteNoneQuery("INSERT INTO 服装销售_应收应付 (单位ID, 单位类型, 应收金额, 应付金额) VALUES (1, '经销商', 100, 0), (2, '供货商', 100, 0)");
                Assert.Equal("客户甲", 应收应付.GetListByMoney(0, 0, 50, 200, "经销商", conn).Rows.Cast<DataRow>().Single()["名称"]);
            }
        }

        [Fact]
        public void Every_core_lookup_runs_on_a_database_from_the_schema()
        {
            // Sample values are chosen by parameter type, and strings also by name. For example,
            // beginDate (lowered, it contains "date") gets 2024-01-01, 单据编号 gets the bill number,
            // and any other string gets 1.
            var values = new Dictionary<Type, Func<string, object>>
            {
                { typeof(int), n => 1 },
                { typeof(decimal), n => 1m },
                { typeof(bool), n => true },
                { typeof(DateTime), n => new DateTime(2024, 1, 1) },
                // Date texts for date parameters, names and ID lists for the others.
                { typeof(string), n => n == "单据编号" ? "D-240101-001" : n.ToLower().Contains("date") || n == "begin" || n == "end" ? "2024-01-01" : "1" },
            };
            // Every type in the Core assembly, reached through 商品单据.
            Type[] types = typeof(商品单据).Assembly.GetTypes();
            var failures = new List<string>();
            using (IConnection conn = TestDb.Create())
            {
                // One row in each table, through the class's own Add where it has one, so that the
                // lookups below read real rows.
                foreach (Type t in types.Where(t => t.GetField("TABLENAME") != null))
                {
                    object row = Activator.CreateInstance(t);
                    // Every instance field except ID gets a sample value. A field type missing
                    // from values throws KeyNotFoundException and ends the test.
                    FieldInfo[] fields = t.GetFields().Where(f => !f.IsStatic && f.Name != "ID").ToArray();
                    foreach (FieldInfo f in fields)
                        f.SetValue(row, values[f.FieldType](f.Name));
                    // Add is tried first, then Insert(IConnection). A table class with neither is
                    // inserted from its fields as named parameters through conn.Insert with its
                    // TABLENAME.
                    MethodInfo add = t.GetMethod("Add") ?? t.GetMethod("Insert", new[] { typeof(IConnection) });
                    if (add != null)
                        add.Invoke(row, new object[] { conn });
                    else if (fields.Length > 0)
                    {
                        foreach (FieldInfo f in fields)
                            conn.AddParameter(f.Name, f.GetValue(row));
                        conn.Insert((string)t.GetField("TABLENAME").GetValue(null));
                    }
                }
                // Only public static methods declared on the type qualify: named Get… or Is…,
                // ending in an IConnection, with every other parameter of a type found in values.
                var lookups = types
                    .SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
                    .Where(m => (m.Name.StartsWith("Get") || m.Name.StartsWith("Is"))
                        && m.GetParameters().Last().ParameterType == typeof(IConnection)
                        && m.GetParameters().Reverse().Skip(1).All(p => values.ContainsKey(p.ParameterType)));
                foreach (MethodInfo m in lookups)
                {
                    // The IConnection parameter gets conn, and every other parameter gets its
                    // sample value.
                    object[] args = m.GetParameters().Select(p => p.ParameterType == typeof(IConnection) ? conn : values[p.ParameterType](p.Name)).ToArray();
                    try { m.Invoke(null, args); }
                    catch (TargetInvocationException e) { failures.Add(m.DeclaringType.Name + "." + m.Name + ": " + e.InnerException.Message); conn.Clear(); }
                }
            }
            // All failures are reported together in this one assertion.
            Assert.Empty(failures);
        }
    }
}
