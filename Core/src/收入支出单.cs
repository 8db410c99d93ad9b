/*
 * Stores income and expense bills: a header row in 服装销售_收入支出单 plus 收入支出明细 lines, where the boolean
 * 收入支出类型ID picks income (false) or expense (true). GetNewBillNo proposes the next per-day number
 * for one kind. Save writes the header, its lines and the account balance change inside one
 * Trans.Run call. The readers fetch bills by kind or a single bill by ID. The database assigns the
 * header ID, which Add reads back through @@IDENTITY and Save then copies into the instance.
 */
using System;
using System.Linq;
using System.Text;
using ValriZo.Data;
using System.Data;

namespace Core
{
    /// <summary>
    /// 收入支出单
    /// </summary>
    public class 收入支出单
    {
        public static readonly string TABLENAME = "服装销售_收入支出单";
        public int ID;
        /// <summary>
        /// 经办人ID
        /// </summary>
        public int 经办人ID;
        /// <summary>
        /// 操作员ID
        /// </summary>
        public int 操作员ID;
        /// <summary>
        /// 付款账户类型ID
        /// </summary>
        public int 付款账户类型ID;
        /// <summary>
        /// 单据编号
        /// </summary>
        public string 单据编号;
        /// <summary>
        /// 附加说明
        /// </summary>
        public string 附加说明;
        /// <summary>
        /// 付款金额
        /// </summary>
        public decimal 付款金额;
        public DateTime 录入日期;
        /// <summary>
        /// 收入支出类型ID
        /// </summary>
        public bool 收入支出类型ID;

        /// <summary>
        /// 增加收入支出单
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public int Add(IConnection conn)
        {
            
            conn.AddParameter("单据编号", 单据编号);
            conn.AddParameter("录入日期", 录入日期);
            conn.AddParameter("经办人ID", 经办人ID);
            conn.AddParameter("操作员ID", 操作员ID);
            conn.AddParameter("付款账户类型ID", 付款账户类型ID);
            conn.AddParameter("付款金额", 付款金额);
            conn.AddParameter("附加说明", 附加说明);
            conn.AddParameter("收入支出类型ID", 收入支出类型ID);
            // @@IDENTITY is read on the same connection right after the insert, so it gives the
            // identity value just generated for this row.
            if (conn.Insert(TABLENAME) > 0)
            {
                // Returns the new ID after a successful insert, otherwise 0.
                return Convert.ToInt32(conn.ExecuteScalar("SELECT @@IDENTITY"));
            }
            return 0;
        }

        /// <summary>
        /// 修改收入支出单
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public int Update(IConnection conn)
        {
            conn.AddParameter("单据编号", 单据编号);
            conn.AddParameter("录入日期", 录入日期);
            conn.AddParameter("经办人ID", 经办人ID);
            conn.AddParameter("操作员ID", 操作员ID);
            conn.AddParameter("付款账户类型ID", 付款账户类型ID);
            conn.AddParameter("付款金额", 付款金额);
            conn.AddParameter("附加说明", 附加说明);
            conn.AddParameter("收入支出类型ID", 收入支出类型ID);
            return conn.Update(TABLENAME, "ID = " + ID);
        }

        /// <summary>
        /// 删除收入支出单
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int Delete(int ID, IConnection conn)
        {
            return conn.Delete(TABLENAME, "ID = " + ID);
        }

        /// <summary>
        /// 获取收入支出单列表
        /// </summary>
        /// <param name="_type"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetList(int _type,IConnection conn)
        {
            // CBool turns the formatted integer into a boolean, so 0 selects bills whose flag is
            // false and any other number selects true. The left joins keep a bill whose account or
            // handler row is missing; its joined names are then null.
            string msql = "SELECT {0}.*,{1}.银行账户名称,{2}.姓名 FROM (({0} LEFT OUTER JOIN {1} ON {0}.付款账户类型ID = {1}.ID) LEFT OUTER JOIN {2} ON {0}.经办人ID = {2}.ID) where {0}.收入支出类型ID=CBool({3})";
            string sql = string.Format(msql, TABLENAME, 银行账户类型.TABLENAME, 员工信息.TABLENAME,_type);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 按ID获取收入支出单
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static 收入支出单 GetInfoByID(int ID, IConnection conn)
        {
            string sql = string.Format("SELECT * FROM {0} WHERE ID = {1}", TABLENAME, ID);
            收入支出单 info = null;
            IDataReader reader = conn.ExecuteReader(sql);
            try
            {
                // Columns are read by position (0 ID, 1 单据编号, 2 录入日期, 3 经办人ID, 4 操作员ID, 5
                // 付款账户类型ID, 6 付款金额, 7 附加说明, 8 收入支出类型ID), so the mapping depends on the table's
                // column order. With no matching row, info stays null. The finally block closes
                // the reader even if a read throws.
                if (reader.Read())
                {
                    info = new 收入支出单();
                    info.ID = reader.GetInt32(0);
                    info.单据编号 = reader.GetString(1);
                    info.录入日期 = reader.GetDateTime(2);
                    info.经办人ID = reader.GetInt32(3);
                    info.操作员ID = reader.GetInt32(4);
                    info.付款账户类型ID = reader.GetInt32(5);
                    info.付款金额 = reader.GetDecimal(6);
                    info.附加说明 = reader.GetString(7);
                    info.收入支出类型ID = reader.GetBoolean(8);
                }
            }
            finally
            {
                reader.Close();
            }
            return info;
        }

        /// <summary>
        /// 取得最新的一条单据编号
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static string GetNewBillNo(int _type, IConnection conn)
        {
            // Only bills of the same kind are considered, and the latest is the one with the
            // highest ID, so income and expense numbers run as separate daily sequences.
            string sql = string.Format("SELECT TOP 1 单据编号 FROM {0} WHERE 收入支出类型ID=CBool({1}) ORDER BY ID DESC", 收入支出单.TABLENAME, _type);
            string CodeStr = "";
            string prefix = "FYD-";
            // _type 0 gives SRD- and any other value gives FYD-. This matches the false/true split
            // that CBool makes in the query.
            if (_type == 0)
            {
                prefix = "SRD-";
            }
            // The scalar query runs twice, once for the null test and once for the value. If the
            // stored number is empty, including a database null whose ToString is empty, CodeStr
            // is never set and the method returns an empty string.
            if (conn.ExecuteScalar(sql) != null)
            {
                string curCode = conn.ExecuteScalar(sql).ToString();
                if (!string.IsNullOrEmpty(curCode))
                {
                    // Index 1 is the yyMMdd date part and index 2 the counter. A number with fewer
                    // than two dashes throws IndexOutOfRangeException, and a counter that is not
                    // numeric throws FormatException.
                    string DateStr = curCode.Split('-')[1];
                    if (DateStr.Equals(DateTime.Now.ToString("yyMMdd")))
                    {
                        int CodeInt = Convert.ToInt32(curCode.Split('-')[2]) + 1;
                        // Example: a latest counter of 009 becomes 10 and the suffix -010, and 099
                        // becomes -100. 999 becomes -1000, because the last branch adds no padding
                        // and sets no upper limit.
                        if (CodeInt < 10)
                        {
                            CodeStr = prefix + DateStr + "-00" + CodeInt;
                        }
                        else if (CodeInt < 100)
                        {
                            CodeStr = prefix + DateStr + "-0" + CodeInt;
                        }
                        else
                        {
                            CodeStr = prefix + DateStr + "-" + CodeInt;
                        }
                    }
                    else
                    {
                        // If the latest bill is from an earlier day, the counter restarts at -001
                        // under today's date.
                        CodeStr = prefix + DateTime.Now.ToString("yyMMdd") + "-001";
                    }
                }
            }
            else
            {
                CodeStr = prefix + DateTime.Now.ToString("yyMMdd") + "-001";
            }

            return CodeStr;
        }

        /// <summary>
        /// 保存收入单(收入支出类型ID false)或支出单(true) with its lines in one transaction: the total is
        /// the sum of the lines and goes into (income) or out of (cost) the bill's account. Returns the
        /// bill ID, or 0 when refused: no lines, a line without amount, or an unknown account.
        /// </summary>
        public int Save(System.Collections.Generic.List<收入支出明细> lines, IConnection conn)
        {
            // The total is set before the checks, so a refused save still leaves 付款金额 equal to the
            // sum of the lines. Example: lines of 30 and 20 give 50, and an empty list gives 0.
            付款金额 = lines.Sum(l => l.金额);
            if (lines.Count == 0 || lines.Any(l => l.金额 <= 0))
                return 0;
            // The lambda captures id and assigns it inside Trans.Run. The value reaches the ID
            // field only when Run reports success.
            int id = 0;
            bool ok = Trans.Run(conn, () =>
            {
                id = Add(conn);
                // Each line gets the new header ID as its 主表ID before it is inserted, so the lines
                // can only be written after Add.
                lines.ForEach(l => { l.主表ID = id; l.Add(conn); });
                // An expense passes the negated total and an income passes the total as it is; for
                // example, 50 becomes -50 for an expense. The lambda reports success only when
                // UpdateMoney returns exactly 1. Otherwise ok is false and Save returns 0.
                return 银行账户类型.UpdateMoney(付款账户类型ID, 收入支出类型ID ? -付款金额 : 付款金额, conn) == 1;
            });
            if (!ok)
                return 0;
            ID = id;
            return id;
        }
    }
}
