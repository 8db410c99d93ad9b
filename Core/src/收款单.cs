/*
 * Stores receipt bills: a header row in 服装销售_收款单 with 收款单明细 lines, plus queries that list bills
 * with the payer's 名称 and the handler's 姓名 joined in. Save first stores a bill unposted through
 * Trans.SaveBill, which either inserts the header or rewrites it and replaces its lines. PostBill
 * later checks the stored 过账 flag and, inside one Trans.Run call, applies the amounts through
 * Trans.PostMoney and calls Posting to set the flag. GetNewBillNo proposes the next per-day SKD-
 * number from the bill with the highest ID.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using ValriZo.Data;

namespace Core
{
    /// <summary>
    /// 收款单
    /// </summary>
    public class 收款单
    {
        public static readonly string TABLENAME = "服装销售_收款单";
        public int ID;
        /// <summary>
        /// 付款单位ID
        /// </summary>
        public int 付款单位ID;
        /// <summary>
        /// 经办人ID
        /// </summary>
        public int 经办人ID;
        /// <summary>
        /// 操作员ID
        /// </summary>
        public int 操作员ID;
        /// <summary>
        /// 品牌ID
        /// </summary>
        public int 品牌ID;
        /// <summary>
        /// 单据编号
        /// </summary>
        public string 单据编号;
        /// <summary>
        /// 附加说明
        /// </summary>
        public string 附加说明;
        /// <summary>
        /// 收款金额
        /// </summary>
        public decimal 收款金额;
        /// <summary>
        /// 收款日期
        /// </summary>
        public DateTime 收款日期;
        /// <summary>
        /// 过账
        /// </summary>
        public bool 过账;

        /// <summary>
        /// 增加收款单
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public int Add(IConnection conn)
        {
            conn.AddParameter("单据编号", 单据编号);
            conn.AddParameter("收款日期", 收款日期);
            conn.AddParameter("经办人ID", 经办人ID);
            conn.AddParameter("操作员ID", 操作员ID);
            // The field 收款金额 is written to the column 收款总金额. GetInfoByID reads it back from
            // position 5.
            conn.AddParameter("收款总金额", 收款金额);
            conn.AddParameter("付款单位ID", 付款单位ID);
            conn.AddParameter("品牌ID", 品牌ID);
            conn.AddParameter("附加说明", 附加说明);
            conn.AddParameter("过账", 过账);
            if (conn.Insert(TABLENAME) > 0)
            {
                // Returns the new voucher's ID after a successful insert; returns 0 if nothing was
                // inserted.
                return Convert.ToInt32(conn.ExecuteScalar("SELECT @@IDENTITY"));
            }

            return 0;
        }

        /// <summary>
        /// 修改收款单
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public int Update(IConnection conn)
        {
            conn.AddParameter("单据编号", 单据编号);
            conn.AddParameter("收款日期", 收款日期);
            conn.AddParameter("经办人ID", 经办人ID);
            conn.AddParameter("操作员ID", 操作员ID);
            conn.AddParameter("收款总金额", 收款金额);
            conn.AddParameter("付款单位ID", 付款单位ID);
            conn.AddParameter("品牌ID", 品牌ID);
            conn.AddParameter("附加说明", 附加说明);
            conn.AddParameter("过账", 过账);
            // Rewrites every listed column, including 过账, on the row matching this instance's ID.
            // An instance loaded as posted stays posted, and one built with 过账 false sets the
            // stored flag to false.
            return conn.Update(TABLENAME, "ID = " + ID);
        }

        /// <summary>
        /// 删除收款单
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int Delete(int ID, IConnection conn)
        {
            return conn.Delete(TABLENAME, "ID = " + ID);
        }

        /// <summary>
        /// 获取收款单列表
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetList(IConnection conn)
        {
            string sql = string.Format("SELECT * FROM {0}", TABLENAME);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 带联接获取收款单列表
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetAllList(IConnection conn)
        {
            // The left outer joins keep a bill even when its payer or handler row is missing; the
            // joined 名称 and 姓名 are then null.
            string sql = string.Format("SELECT {0}.*,{1}.名称,{2}.姓名 FROM (({0} LEFT OUTER JOIN {1} ON {0}.付款单位ID = {1}.ID) LEFT OUTER JOIN {2} ON {0}.经办人ID  = {2}.ID)",收款单.TABLENAME,商家信息.TABLENAME,员工信息.TABLENAME);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 带联接通过往来账户单位获取收款单列表
        /// </summary>
        /// <param name="SuppID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetAllList(int SuppID, IConnection conn)
        {
            string msql = "SELECT {0}.*,{1}.名称,{2}.姓名 FROM (({0} LEFT OUTER JOIN {1} ON {0}.付款单位ID = {1}.ID) LEFT OUTER JOIN {2} ON {0}.经办人ID  = {2}.ID) WHERE {0}.付款单位ID={3}";
            string sql = string.Format(msql, TABLENAME, 商家信息.TABLENAME, 员工信息.TABLENAME,SuppID);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="SuppID">为0的话查询全部</param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetAllList(DateTime begindate, DateTime enddate, int SuppID, IConnection conn)
        {
            // The dates are formatted with DateTime's default text for the current culture and
            // handed to CDate. Both ends are inclusive and carry their time of day, so an end
            // value at midnight leaves out receipts later on that day.
            string msql = "SELECT {0}.*,{1}.名称,{2}.姓名 FROM (({0} LEFT OUTER JOIN {1} ON {0}.付款单位ID = {1}.ID) LEFT OUTER JOIN {2} ON {0}.经办人ID  = {2}.ID) WHERE {0}.收款日期>=CDate('{3}') and {0}.收款日期<=CDate('{4}')";
            string sql = string.Format(msql, TABLENAME, 商家信息.TABLENAME, 员工信息.TABLENAME, begindate, enddate);
            // A SuppID of 0 or below adds no payer filter, so the receipts of every payer in the
            // range are returned.
            if (SuppID > 0)
            {
                sql += string.Format(" and {0}.付款单位ID={1}", 收款单.TABLENAME, SuppID);
            }
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 通过客户ID获取收款单列表
        /// </summary>
        /// <param name="did"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetListByDid(int did, IConnection conn)
        {
            string sql = string.Format("select * from {0} where 付款单位ID={1}", TABLENAME, did);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 通过客户ID获取已过账收款单列表
        /// </summary>
        /// <param name="suppid">为0的话查询全部</param>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetCustomerAccountList(int suppid, string begindate, string enddate, IConnection conn)
        {
            // The date strings go into CDate('...') as text, and doubling each single quote keeps
            // them inside those literals.
            string safeBegin = begindate == null ? null : begindate.Replace("'", "''");
            string safeEnd = enddate == null ? null : enddate.Replace("'", "''");
            // Only posted receipts are listed, because of 过账=CBool(1).
            string sql = string.Format("select * from {0} where 收款日期 >= CDate('{1}') AND 收款日期 <=CDate('{2}') AND 过账=CBool(1)", 收款单.TABLENAME,safeBegin,safeEnd);
            if (suppid > 0)
            {
                // A suppid of 0 or below leaves out this filter, so all payers are included.
                sql += " and 付款单位ID=" + suppid;
            }
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 过账
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int Posting(int Id, IConnection conn)
        {
            // Sets the flag on the one row with this ID without looking at its current value.
            // PostBill makes that check before this is reached through PostMoney.
            string sql = string.Format("update {0} set 过账=1 where ID={1}",TABLENAME,Id);
            return conn.ExecuteNoneQuery(sql);
        }

        /// <summary>
        /// 按ID获取收款单
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static 收款单 GetInfoByID(int ID, IConnection conn)
        {
            string sql = string.Format("SELECT * FROM {0} WHERE ID = {1}", TABLENAME, ID);
            收款单 info = null;
            IDataReader reader = conn.ExecuteReader(sql);
            try
            {
                // Positions: 0 ID, 1 单据编号, 2 收款日期, 3 品牌ID, 4 付款单位ID, 5 收款金额, 6 经办人ID, 7 操作员ID, 8
                // 附加说明, 9 过账. This order differs from Add's parameter order, so changing the
                // table's columns changes this mapping. With no row, info stays null.
                if (reader.Read())
                {
                    info = new 收款单();
                    info.ID = reader.GetInt32(0);
                    info.单据编号 = reader.GetString(1);
                    info.收款日期 = reader.GetDateTime(2);
                    info.品牌ID = reader.GetInt32(3);
                    info.付款单位ID = reader.GetInt32(4);
                    info.收款金额 = reader.GetDecimal(5);
                    info.经办人ID = reader.GetInt32(6);
                    info.操作员ID = reader.GetInt32(7);
                    info.附加说明 = reader.GetString(8);
                    info.过账 = reader.GetBoolean(9);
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
        public static string GetNewBillNo(IConnection conn)
        {
            // Every payer shares one sequence, and the latest number comes from the bill with the
            // highest ID.
            string sql = string.Format("SELECT TOP 1 单据编号 FROM {0} ORDER BY ID DESC",收款单.TABLENAME);
            string CodeStr = "";
            if (conn.ExecuteScalar(sql)!=null)
            {
                // The query runs a second time for the value. An empty stored number, including a
                // database null, leaves CodeStr empty, and the method returns an empty string.
                string curCode = conn.ExecuteScalar(sql).ToString();
                if (!string.IsNullOrEmpty(curCode))
                {
                    // Index 1 is the yyMMdd part and index 2 the counter. A number with fewer than
                    // two dashes throws IndexOutOfRangeException, and a counter that is not
                    // numeric throws FormatException.
                    string DateStr = curCode.Split('-')[1];
                    if (DateStr.Equals(DateTime.Now.ToString("yyMMdd")))
                    {
                        int CodeInt = Convert.ToInt32(curCode.Split('-')[2]) + 1;
                        // Example: a latest counter of 009 gives SKD- plus today's date and -010,
                        // and 099 gives -100. 999 gives -1000 because no padding or limit applies.
                        if (CodeInt < 10)
                        {
                            CodeStr = "SKD-" + DateStr + "-00" + CodeInt;
                        }
                        else if (CodeInt < 100)
                        {
                            CodeStr = "SKD-" + DateStr + "-0" + CodeInt;
                        }
                        else
                        {
                            CodeStr = "SKD-" + DateStr + "-" + CodeInt;
                        }
                    }
                    else
                    {
                        // If the latest bill is from an earlier day, numbering restarts at -001
                        // under today's date.
                        CodeStr = "SKD-" + DateTime.Now.ToString("yyMMdd") + "-001";
                    }
                }
            }
            else
            {
                CodeStr = "SKD-" + DateTime.Now.ToString("yyMMdd") + "-001";
            }

            return CodeStr;
        }

        /// <summary>
        /// 保存收款单及明细(不过账): the total is the sum of the lines. Returns the bill ID, or 0 when
        /// refused: no lines, a line without amount, or the stored bill is already posted.
        /// </summary>
        public int Save(System.Collections.Generic.List<收款单明细> lines, IConnection conn)
        {
            // The total is set before the checks, so even a refused save leaves 收款金额 equal to the
            // sum of the lines. Example: lines of 80 and 20 give 100, and an empty list gives 0.
            收款金额 = lines.Sum(l => l.收款金额);
            if (lines.Count == 0 || lines.Any(l => l.收款金额 <= 0))
                return 0;
            // ID is passed so that SaveBill can choose between Add and the update path. The posted
            // check reads the stored bill, not this instance. The update path rewrites the header
            // and then deletes every stored line of this ID, which is why the last delegate
            // inserts the complete list again under mainId.
            int id = Trans.SaveBill(conn, ID, () => GetInfoByID(ID, conn).过账, () => Add(conn),
                () => { Update(conn); 收款单明细.Delete(ID, conn); },
                mainId => lines.ForEach(l => { l.主表ID = mainId; l.Add(conn); }));
            // ID changes only on success, so after a first save this instance refers to the stored
            // bill and later saves of it go through the update path.
            if (id > 0)
                ID = id;
            return id;
        }

        /// <summary>
        /// 过账 once, in one transaction: the lines' amounts go into their accounts, the payer's
        /// receivable for the bill's brand goes down by the total, the bill is marked posted.
        /// </summary>
        public static bool PostBill(int Id, IConnection conn)
        {
            // The load, the posted check, the money changes and the flag update all run inside one
            // Run call, so they are handled as one unit.
            return Trans.Run(conn, () =>
            {
                收款单 info = GetInfoByID(Id, conn);
                // Because && short-circuits, a missing or already posted bill returns false
                // without calling PostMoney. This passes true where 付款单.PostBill passes false. The
                // two strings name the columns of the line table that hold each line's account and
                // amount.
                return info != null && !info.过账 && Trans.PostMoney(conn, true, info.付款单位ID, info.品牌ID, info.收款金额,
                    收款单明细.GetListByMainID(Id, conn), "收款账户类型ID", "收款金额", () => Posting(Id, conn));
            });
        }
    }
}
