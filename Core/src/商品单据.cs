using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using ValriZo.Data;

namespace Core
{
    /// <summary>
    /// 商品单据: goods-bill header. 单据类型: 0 sale, 1 sale return, 2 purchase, 3 purchase return,
    /// 4 customer sales summary. Its lines live in 商品单据明细 under 主表ID.
    /// </summary>
    public class 商品单据
    {
        public static readonly string TABLENAME = "服装销售_商品单据";

        public int ID;
        public string 单据编号;
        public int 单据类型;
        /// <summary>
        /// 供货商 or 客户 (商家信息.ID)
        /// </summary>
        public int 商家ID;
        public DateTime 销售日期;
        public int 仓库ID;
        public int 品牌ID;
        public int 经办人ID;
        public int 操作员ID;
        /// <summary>
        /// 单据金额 (sum of the lines)
        /// </summary>
        public decimal 应收金额;
        public string 附加说明;
        public bool 过账;

        // Posted bills of the kinds ("0,1") dated in the range; kinds and dates go in as parameters.
        private static string PostedWhere(string billtypes, string begindate, string enddate, IConnection conn)
        {
            DateTime begin = Convert.ToDateTime(begindate), end = Convert.ToDateTime(enddate);
            int[] kinds = Array.ConvertAll(billtypes.Split(','), k => Convert.ToInt32(k));
            foreach (int kind in kinds)
                conn.AddParameter("单据类型" + kind, kind);
            conn.AddParameter("begindate", begin);
            conn.AddParameter("enddate", end);
            return " where 单据类型 in (" + string.Join(",", kinds.Select(k => "?")) + ") and 过账=CBool(1) and 销售日期>=? and 销售日期<=?";
        }

        /// <summary>
        /// 删除商品单据 (its lines go through 商品单据明细.Delete)
        /// </summary>
        public static int Delete(int ID, IConnection conn)
        {
            return conn.Delete(TABLENAME, "ID = " + ID);
        }

        /// <summary>
        /// 通过商家ID获取商品单据列表
        /// </summary>
        public static DataTable GetListByDid(int did, IConnection conn)
        {
            string sql = string.Format("select * from {0} where 商家ID=?", TABLENAME);
            conn.AddParameter("商家ID", did);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// IDs of the suppliers with posted purchase or purchase-return bills in the range, comma separated; "" when none.
        /// </summary>
        public static string GetSupplierList(string begindate, string enddate, IConnection conn)
        {
            return GetUnitList("2,3", begindate, enddate, conn);
        }

        /// <summary>
        /// IDs of the customers with posted sale or sale-return bills in the range, comma separated; "" when none.
        /// </summary>
        public static string GetCustomerList(string begindate, string enddate, IConnection conn)
        {
            return GetUnitList("0,1", begindate, enddate, conn);
        }

        private static string GetUnitList(string billtypes, string begindate, string enddate, IConnection conn)
        {
            string sql = string.Format("select distinct 商家ID from {0}", TABLENAME) + PostedWhere(billtypes, begindate, enddate, conn);
            StringBuilder ids = new StringBuilder();
            foreach (DataRow row in conn.ExecuteTable(sql).Rows)
            {
                if (ids.Length > 0)
                    ids.Append(",");
                ids.Append(Convert.ToInt32(row["商家ID"]));
            }
            return ids.ToString();
        }

        /// <summary>
        /// 已过账的商品单据 of the given kinds ("0,1") in the range; suppid 0 gives every 商家.
        /// </summary>
        public static DataTable GetCustomerAccountList(int suppid, string billtypes, string begindate, string enddate, IConnection conn)
        {
            string sql = string.Format("select * from {0}", TABLENAME) + PostedWhere(billtypes, begindate, enddate, conn);
            if (suppid > 0)
            {
                sql += " and 商家ID=?";
                conn.AddParameter("商家ID", suppid);
            }
            return conn.ExecuteTable(sql);
        }
        /// <summary>
        /// 添加商品单据; returns the new bill's ID, or 0 when nothing was inserted.
        /// </summary>
        public int Add(IConnection conn)
        {
            AddParameters(conn);
            if (conn.Insert(TABLENAME) > 0)
                return Convert.ToInt32(conn.ExecuteScalar("SELECT @@IDENTITY"));
            return 0;
        }

        public int Update(IConnection conn)
        {
            AddParameters(conn);
            return conn.Update(TABLENAME, "ID = " + ID);
        }

        private void AddParameters(IConnection conn)
        {
            conn.AddParameter("单据编号", 单据编号);
            conn.AddParameter("单据类型", 单据类型);
            conn.AddParameter("商家ID", 商家ID);
            conn.AddParameter("销售日期", 销售日期);
            conn.AddParameter("仓库ID", 仓库ID);
            conn.AddParameter("品牌ID", 品牌ID);
            conn.AddParameter("经办人ID", 经办人ID);
            conn.AddParameter("操作员ID", 操作员ID);
            conn.AddParameter("应收金额", 应收金额);
            conn.AddParameter("附加说明", 附加说明 ?? "");
            conn.AddParameter("过账", 过账);
        }

        /// <summary>
        /// 保存单据及明细 (not posted): a new bill (ID 0) is added, an unposted one rewritten with its
        /// lines; each line's 金额 becomes 数量 x 单价 and 应收金额 their sum. Returns the bill ID, or 0 when refused: no
        /// 商家, no lines, a line without product or with a quantity below 1, or the bill is posted.
        /// </summary>
        public int Save(List<商品单据明细> lines, IConnection conn)
        {
            if (商家ID <= 0 || lines.Count == 0 || lines.Any(l => l.商品ID <= 0 || l.数量 <= 0))
                return 0;
            lines.ForEach(l => l.金额 = l.数量 * l.单价);
            应收金额 = lines.Sum(l => l.金额);
            int id = Trans.SaveBill(conn, ID, () => GetInfoByID(ID, conn).过账, () => Add(conn),
                () => { Update(conn); 商品单据明细.Delete(ID, conn); },
                mainId => lines.ForEach(l => { l.主表ID = mainId; l.Add(conn); }));
            if (id > 0)
                ID = id;
            return id;
        }

        /// <summary>
        /// 删除单据及其明细 in one transaction; a posted bill is kept (false).
        /// </summary>
        public static bool DeleteBill(int ID, IConnection conn)
        {
            return Trans.Run(conn, () =>
            {
                商品单据 info = GetInfoByID(ID, conn);
                if (info == null || info.过账)
                    return false;
                商品单据明细.Delete(ID, conn);
                return Delete(ID, conn) == 1;
            });
        }

        /// <summary>
        /// 按ID获取商品单据; null when no row has this ID.
        /// </summary>
        public static 商品单据 GetInfoByID(int ID, IConnection conn)
        {
            string sql = string.Format("SELECT * FROM {0} WHERE ID = ?", TABLENAME);
            conn.AddParameter("ID", ID);
            IDataReader reader = conn.ExecuteReader(sql);
            商品单据 info = null;
            try
            {
                if (reader.Read())
                {
                    info = new 商品单据();
                    info.ID = Convert.ToInt32(reader["ID"]);
                    info.单据编号 = Convert.ToString(reader["单据编号"]);
                    info.单据类型 = Convert.ToInt32(reader["单据类型"]);
                    info.商家ID = Convert.ToInt32(reader["商家ID"]);
                    info.销售日期 = Convert.ToDateTime(reader["销售日期"]);
                    info.仓库ID = Convert.ToInt32(reader["仓库ID"]);
                    info.品牌ID = Convert.ToInt32(reader["品牌ID"]);
                    info.经办人ID = Convert.ToInt32(reader["经办人ID"]);
                    info.操作员ID = Convert.ToInt32(reader["操作员ID"]);
                    info.应收金额 = Convert.ToDecimal(reader["应收金额"]);
                    info.附加说明 = Convert.ToString(reader["附加说明"]);
                    info.过账 = Convert.ToBoolean(reader["过账"]);
                }
            }
            finally
            {
                reader.Close();
            }
            return info;
        }

        // Bills with the names of their 商家, stock room, brand and handler, and the sum of their lines' 数量.
        private const string ListFrom = "FROM (((((服装销售_商品单据 a LEFT OUTER JOIN 服装销售_商家信息 b ON a.商家ID = b.ID) LEFT OUTER JOIN 服装销售_仓库信息 c ON a.仓库ID = c.ID) LEFT OUTER JOIN 服装销售_商品属性 d ON a.品牌ID = d.ID) LEFT OUTER JOIN 服装销售_员工信息 e ON a.经办人ID = e.ID) LEFT OUTER JOIN (SELECT 主表ID, SUM(数量) AS 数量 FROM 服装销售_商品单据明细 GROUP BY 主表ID) f ON a.ID = f.主表ID) WHERE a.单据类型 = ? AND a.销售日期 >= ? AND a.销售日期 < ?";

        private static string ListWhere(int billtype, DateTime begindate, DateTime enddate, int did, IConnection conn)
        {
            conn.AddParameter("单据类型", billtype);
            conn.AddParameter("开始日期", begindate.Date);
            conn.AddParameter("结束日期", enddate.Date.AddDays(1));
            if (did <= 0)
                return "";
            conn.AddParameter("商家ID", did);
            return " AND a.商家ID = ?";
        }

        /// <summary>
        /// 单据列表 of one kind from begindate to enddate (whole days); did 0 gives every 商家.
        /// Columns: the bill's own, 商家名称, 仓库名称, 品牌, 经办人, 数量.
        /// </summary>
        public static DataTable GetList(int billtype, DateTime begindate, DateTime enddate, int did, IConnection conn)
        {
            string sql = "SELECT a.*, b.名称 AS 商家名称, c.仓库名称, d.名称 AS 品牌, e.姓名 AS 经办人, f.数量 " + ListFrom
                + ListWhere(billtype, begindate, enddate, did, conn) + " ORDER BY a.销售日期, a.ID";
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// Posted bills of one kind summed per 商家 over the range: 商家ID, 商家名称, 单据数, 数量, 应收金额.
        /// </summary>
        public static DataTable GetSumByUnit(int billtype, DateTime begindate, DateTime enddate, int did, IConnection conn)
        {
            string sql = "SELECT a.商家ID, b.名称 AS 商家名称, COUNT(*) AS 单据数, SUM(f.数量) AS 数量, SUM(a.应收金额) AS 应收金额 " + ListFrom
                + ListWhere(billtype, begindate, enddate, did, conn) + " AND a.过账 = CBool(1) GROUP BY a.商家ID, b.名称 ORDER BY b.名称";
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// Next bill number of a kind: prefix-yyMMdd-NNN, NNN going on from the kind's latest bill of
        /// today, else 001. Prefixes: 0 XSD, 1 XTD, 2 JHD, 3 JTD, 4 KXD.
        /// </summary>
        public static string GetNewBillNo(int billtype, IConnection conn)
        {
            string prefix = new[] { "XSD", "XTD", "JHD", "JTD", "KXD" }[billtype];
            string today = DateTime.Now.ToString("yyMMdd");
            string sql = string.Format("SELECT TOP 1 单据编号 FROM {0} WHERE 单据类型 = ? ORDER BY ID DESC", TABLENAME);
            conn.AddParameter("单据类型", billtype);
            string[] last = Convert.ToString(conn.ExecuteScalar(sql)).Split('-');
            int next = 1;
            if (last.Length == 3 && last[1] == today)
                next = Convert.ToInt32(last[2]) + 1;
            return prefix + "-" + today + "-" + next.ToString("000");
        }

        /// <summary>
        /// Sets the posted flag only; 0 when no row has this ID.
        /// </summary>
        public static int Posting(int Id, IConnection conn)
        {
            string sql = string.Format("update {0} set 过账=1 where ID=?", TABLENAME);
            conn.AddParameter("ID", Id);
            return conn.ExecuteNoneQuery(sql);
        }

        /// <summary>
        /// Default unit price of a line: the supplier's last purchase price (商品进货价) on purchases and
        /// their returns, the wholesale price for the customer's level (商品售价) otherwise.
        /// </summary>
        public static decimal GetDefaultPrice(int billtype, int did, int productId, IConnection conn)
        {
            if (billtype == 2 || billtype == 3)
                return 商品进货价.GetPrice(did, productId, conn);
            return 商品售价.GetPiFaPrice(productId, 商家信息.GetLevelByID(did, conn), conn);
        }

        /// <summary>
        /// 过账 once, in one transaction. Kinds 0-3: each line moves stock in the bill's stock room
        /// (purchase and sale return add, sale and purchase return take away); the 商家's account row
        /// for the bill's brand moves by the total (purchase raises the payable, purchase return
        /// lowers it, sale raises the receivable, sale return lowers it); a purchase records its
        /// prices as the supplier's purchase prices. Kind 4 only gets the flag. False when the bill
        /// is missing, posted, has no lines, or its 商家 has no account row for the brand.
        /// </summary>
        public static bool PostBill(int Id, IConnection conn)
        {
            return Trans.Run(conn, () =>
            {
                商品单据 info = GetInfoByID(Id, conn);
                DataTable lines = 商品单据明细.GetListByMainID(Id, conn);
                if (info == null || info.过账 || lines.Rows.Count == 0)
                    return false;
                if (info.单据类型 < 4 && !info.PostLines(lines, conn))
                    return false;
                return Posting(Id, conn) == 1;
            });
        }

        private bool PostLines(DataTable lines, IConnection conn)
        {
            应收应付 ys = 应收应付.GetInfoByDidAndBrandID(商家ID, 品牌ID, conn);
            if (ys == null)
                return false;
            bool purchase = 单据类型 >= 2;
            int sign = (单据类型 == 1 || 单据类型 == 2) ? 1 : -1;
            decimal total = 0;
            foreach (DataRow dr in lines.Rows)
            {
                int productId = Convert.ToInt32(dr["商品ID"]);
                int number = sign * Convert.ToInt32(dr["数量"]);
                decimal money = Convert.ToDecimal(dr["金额"]);
                total += money;
                // Purchases and their returns move the stock value at the line's amount (the cost
                // becomes the average), sales and their returns at the stock cost.
                库存.AddNumber(仓库ID, productId, Convert.ToInt32(dr["颜色ID"]), Convert.ToInt32(dr["尺码ID"]), number, 0, conn, purchase ? sign * money : (decimal?)null);
                if (单据类型 == 2)
                {
                    商品进货价.GetPrice(商家ID, productId, conn);
                    商品进货价.Update(商家ID, productId, Convert.ToDecimal(dr["单价"]), conn);
                }
            }
            if (purchase)
                ys.应付金额 += sign * total;
            else
                ys.应收金额 -= sign * total;
            应收应付.UpdateMoney(商家ID, 品牌ID, ys.应收金额, ys.应付金额, conn);
            return true;
        }
    }
}
