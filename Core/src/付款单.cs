using System;
using System.Linq;
using System.Text;
using System.Data;
using ValriZo.Data;

namespace Core
{
    /// <summary>
    /// 付款单
    /// </summary>
    public class 付款单
    {
        /// <summary>
        /// Table name used by this class and by joins in other classes; changing it changes every
        /// query built from it.
        /// </summary>
        public static readonly string TABLENAME = "服装销售_付款单";
        public int ID;
        /// <summary>
        /// 收款单位ID
        /// </summary>
        public int 收款单位ID;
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
        /// 摘要
        /// </summary>
        public string 摘要;
        /// <summary>
        /// 附加说明
        /// </summary>
        public string 附加说明;
        /// <summary>
        /// 付款金额
        /// </summary>
        public decimal 付款金额;
        /// <summary>
        /// 付款日期
        /// </summary>
        public DateTime 付款日期;
        /// <summary>
        /// 过账状态
        /// </summary>
        public bool 过账;

        /// <summary>
        /// 增加付款单
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public int Add(IConnection conn)
        {
            // Parameters are queued on the connection and used by the next Insert, so the names
            // must match the table's column names.
            conn.AddParameter("单据编号", 单据编号);
            conn.AddParameter("收款单位ID", 收款单位ID);
            conn.AddParameter("付款日期", 付款日期);
            conn.AddParameter("付款金额", 付款金额);
            conn.AddParameter("经办人ID", 经办人ID);
            conn.AddParameter("操作员ID", 操作员ID);
            conn.AddParameter("摘要", 摘要);
            conn.AddParameter("附加说明", 附加说明);
            conn.AddParameter("品牌ID", 品牌ID);
            conn.AddParameter("过账", 过账);
            // Insert returns the number of rows written. Only when a row was written is the
            // new ID read back and returned as the voucher ID; otherwise the method returns 0.
            if (conn.Insert(TABLENAME) > 0)
                return Convert.ToInt32(conn.ExecuteScalar("SELECT @@IDENTITY"));
            return 0;
        }

        /// <summary>
        /// 修改付款单
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public int Update(IConnection conn)
        {
            conn.AddParameter("单据编号", 单据编号);
            conn.AddParameter("收款单位ID", 收款单位ID);
            conn.AddParameter("付款日期", 付款日期);
            conn.AddParameter("付款金额", 付款金额);
            conn.AddParameter("经办人ID", 经办人ID);
            conn.AddParameter("操作员ID", 操作员ID);
            conn.AddParameter("摘要", 摘要);
            conn.AddParameter("附加说明", 附加说明);
            conn.AddParameter("品牌ID", 品牌ID);
            conn.AddParameter("过账", 过账);
            // Only the row whose ID equals this instance's ID is rewritten, so ID must be set
            // first, for example by loading with GetInfoByID.
            return conn.Update(TABLENAME, "ID = " + ID);
        }

        /// <summary>
        /// 删除付款单
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int Delete(int ID, IConnection conn)
        {
            // Removes only the header row; detail lines are deleted by ID through 付款单明细.Delete.
            return conn.Delete(TABLENAME, "ID = " + ID);
        }

        /// <summary>
        /// 获取付款单列表
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetList(IConnection conn)
        {
            string sql = string.Format("SELECT * FROM {0}", TABLENAME);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 通过收款单位ID获取付款单
        /// </summary>
        /// <param name="did"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetList(int did, IConnection conn)
        {
            string sql = string.Format("SELECT * FROM {0} where 收款单位ID={1}", TABLENAME,did);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 带联接获取付款单列表
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetAllList(IConnection conn)
        {
            // Left outer joins keep vouchers whose partner or handler row is missing; 名称 and 姓名
            // then come back as null.
            string sql = string.Format("SELECT {0}.*,{1}.名称,{2}.姓名 FROM (({0} LEFT OUTER JOIN {1} ON {0}.收款单位ID = {1}.ID) LEFT OUTER JOIN {2} ON {0}.经办人ID  = {2}.ID)",TABLENAME,商家信息.TABLENAME,员工信息.TABLENAME);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 通过往来ID获取付款单
        /// </summary>
        /// <param name="SuppId"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetAllList(int SuppId, IConnection conn)
        {
            string msql = "SELECT {0}.*,{1}.名称,{2}.姓名 FROM (({0} LEFT OUTER JOIN {1} ON {0}.收款单位ID = {1}.ID) LEFT OUTER JOIN {2} ON {0}.经办人ID  = {2}.ID) WHERE {0}.收款单位ID={3}";
            string sql = string.Format(msql, TABLENAME, 商家信息.TABLENAME, 员工信息.TABLENAME, SuppId);
            return conn.ExecuteTable(sql);
        }


        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="SuppId">为0的话查询全部</param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetAllList(DateTime begindate,DateTime enddate, int SuppId, IConnection conn)
        {
            // Dates are written in the current culture's text form and read back with CDate. Both
            // ends are inclusive, so an end date at 00:00 leaves out later entries on that day.
            string msql = "SELECT {0}.*,{1}.名称,{2}.姓名 FROM (({0} LEFT OUTER JOIN {1} ON {0}.收款单位ID = {1}.ID) LEFT OUTER JOIN {2} ON {0}.经办人ID  = {2}.ID) WHERE {0}.付款日期>=CDate('{3}') and {0}.付款日期<=CDate('{4}')";
            string sql = string.Format(msql, 付款单.TABLENAME, 商家信息.TABLENAME, 员工信息.TABLENAME, begindate, enddate);
            // A SuppId of 0 or less adds no partner filter and returns every partner in the range.
            if (SuppId > 0)
            {
                sql += string.Format(" and {0}.收款单位ID={1}", 付款单.TABLENAME, SuppId);
            }
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 已过账的付款单 dated in the range (text dates, both ends inclusive); suppid 0 gives every 供货商.
        /// </summary>
        public static DataTable GetSupplierAccountList(int suppid, string begindate, string enddate, IConnection conn)
        {
            conn.AddParameter("begindate", Convert.ToDateTime(begindate));
            conn.AddParameter("enddate", Convert.ToDateTime(enddate));
            string sql = string.Format("select * from {0} where 付款日期>=? and 付款日期<=? and 过账=CBool(1)", TABLENAME);
            if (suppid > 0)
            {
                sql += " and 收款单位ID=?";
                conn.AddParameter("收款单位ID", suppid);
            }
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 过账
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int Posting(int Id,IConnection conn)
        {
            // Only sets the posted flag and never clears it. Returns 0 when no row has this ID.
            string sql = string.Format("update {0} set 过账=1 where ID={1}", TABLENAME, Id);
            return conn.ExecuteNoneQuery(sql);
        }

        /// <summary>
        /// 通过ID查询付款单
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static 付款单 GetInfoByID(int ID, IConnection conn)
        {
            string sql = string.Format("SELECT * FROM {0} WHERE ID = {1}", TABLENAME, ID);
            付款单 info = null;
            // Returns null when no row matches. Columns are read by position, so this order must
            // follow the table layout, and a null column makes the typed getter throw.
            IDataReader reader = conn.ExecuteReader(sql);
            try
            {
                if (reader.Read())
                {
                    info = new 付款单();
                    info.ID = reader.GetInt32(0);
                    info.单据编号 = reader.GetString(1);
                    info.收款单位ID = reader.GetInt32(2);
                    info.付款日期 = reader.GetDateTime(3);
                    info.付款金额 = reader.GetDecimal(4);
                    info.经办人ID = reader.GetInt32(5);
                    info.操作员ID = reader.GetInt32(6);
                    info.摘要 = reader.GetString(7);
                    info.附加说明 = reader.GetString(8);
                    info.品牌ID = reader.GetInt32(9);
                    info.过账 = reader.GetBoolean(10);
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
            // The latest number comes from the row with the highest ID, not from the highest
            // number.
            string sql = string.Format("SELECT TOP 1 单据编号 FROM {0} ORDER BY ID DESC", 付款单.TABLENAME);
            string CodeStr = "";
            if (conn.ExecuteScalar(sql)!=null)
            {
                string curCode = conn.ExecuteScalar(sql).ToString();
                // An empty stored number leaves CodeStr empty, so the method returns an empty
                // string.
                if (!string.IsNullOrEmpty(curCode))
                {
                    // Numbers are laid out as prefix-yyMMdd-sequence, for example
                    // FKD-<yyMMdd>-007. Part 1 is the date and part 2 is the sequence.
                    string DateStr = curCode.Split('-')[1];
                    if (DateStr.Equals(DateTime.Now.ToString("yyMMdd")))
                    {
                        // On the same day the sequence is incremented and padded to three digits:
                        // 7 becomes 008, 9 becomes 010, and 99 becomes 100. From 999 upward the
                        // part simply grows to four digits.
                        int CodeInt = Convert.ToInt32(curCode.Split('-')[2]) + 1;
                        if (CodeInt < 10)
                        {
                            CodeStr = "FKD-" + DateStr + "-00" + CodeInt;
                        }
                        else if (CodeInt < 100)
                        {
                            CodeStr = "FKD-" + DateStr + "-0" + CodeInt;
                        }
                        else
                        {
                            CodeStr = "FKD-" + DateStr + "-" + CodeInt;
                        }
                    }
                    else
                    {
                        // The latest number is from another day, so the sequence restarts at 001
                        // for today.
                        CodeStr = "FKD-" + DateTime.Now.ToString("yyMMdd") + "-001";
                    }
                }
            }
            else
            {
                // An empty table starts today's sequence at 001.
                CodeStr = "FKD-" + DateTime.Now.ToString("yyMMdd") + "-001";
            }

            return CodeStr;
        }

        /// <summary>
        /// 保存付款单及明细(不过账): the total is the sum of the lines. Returns the bill ID, or 0 when
        /// refused: no lines, a line without amount, or the stored bill is already posted.
        /// </summary>
        public int Save(System.Collections.Generic.List<付款单明细> lines, IConnection conn)
        {
            付款金额 = lines.Sum(l => l.付款金额);
            if (lines.Count == 0 || lines.Any(l => l.付款金额 <= 0))
                return 0;
            int id = Trans.SaveBill(conn, ID, () => GetInfoByID(ID, conn).过账, () => Add(conn),
                () => { Update(conn); 付款单明细.Delete(ID, conn); },
                mainId => lines.ForEach(l => { l.主表ID = mainId; l.Add(conn); }));
            if (id > 0)
                ID = id;
            return id;
        }

        /// <summary>
        /// 过账 once, in one transaction: the lines' amounts come out of their accounts, the
        /// payable to the supplier for the bill's brand goes down by the total, the bill is marked posted.
        /// </summary>
        public static bool PostBill(int Id, IConnection conn)
        {
            return Trans.Run(conn, () =>
            {
                付款单 info = GetInfoByID(Id, conn);
                return info != null && !info.过账 && Trans.PostMoney(conn, false, info.收款单位ID, info.品牌ID, info.付款金额,
                    付款单明细.GetListByMainID(Id, conn), "付款账户类型ID", "付款金额", () => Posting(Id, conn));
            });
        }
    }
}
