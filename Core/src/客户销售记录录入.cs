/*
 * Records customer sales quantities per product, colour, size and period, and reads them back as
 * summed reports. Save is the write path. Inside one Trans.Run call it groups the records by
 * customer and period, writes a posted 商品单据 bill with its 商品单据明细 lines for each group, and then
 * inserts each record through Add. Each report method picks one of up to four SQL texts, depending
 * on which of the begin and end strings are non-empty. It adds the date parameters in the order of
 * the ? marks and returns the DataTable from conn.ExecuteTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using ValriZo.Data;

namespace Core
{
	/// <summary>
	/// One instance is one row of TABLENAME; Add binds the public fields to columns of the same
	/// names.
	/// </summary>
	public class 客户销售记录录入
	{
		public static readonly string TABLENAME = "服装销售_客户销售记录录入";
       
		#region 数据成员
		public int ID;
		public int 商品ID;
		/// <summary>
		/// Save overwrites this with the stock room found for the record's customer and its
		/// product's brand, so a caller's value there is not kept.
		/// </summary>
		public int 仓库ID;
		public int 颜色ID;
		public int 尺码ID;
		public int 客户ID;
		/// <summary>
		/// Every report sums this column. Save refuses the whole batch when any record has it below
		/// 1.
		/// </summary>
		public int 销售数量;
		/// <summary>
		/// Save sets this to the current time just before inserting the record.
		/// </summary>
		public System.DateTime 录入日期;
		/// <summary>
		/// 开始日期 and 结束日期 bound the period a record covers. The date filters keep a record only when
		/// its whole period lies inside the requested range, and Save groups records by this pair.
		/// </summary>
		public System.DateTime 开始日期;
		public System.DateTime 结束日期;
        
		#endregion

		#region 添加/修改/删除
		/// <summary>
		/// Binds every field except ID and inserts one row, leaving ID to the table. Add checks
		/// nothing itself; the checks are in Save.
		/// </summary>
		public int Add(IConnection conn)
		{
			conn.AddParameter("商品ID", @商品ID);
			conn.AddParameter("仓库ID", @仓库ID);
			conn.AddParameter("颜色ID", @颜色ID);
			conn.AddParameter("尺码ID", @尺码ID);
			conn.AddParameter("客户ID", @客户ID);
			conn.AddParameter("销售数量", @销售数量);
			conn.AddParameter("录入日期", @录入日期);
			conn.AddParameter("开始日期", @开始日期);
			conn.AddParameter("结束日期", @结束日期);
			return conn.Insert(TABLENAME);
		}
		#endregion
        /// <summary>
		/// 获取全部
		/// </summary>
		/// <param name="conn"></param>
		/// <returns></returns>
        public static DataTable GetList(IConnection conn)
        {
            string sql = string.Format("SELECT * FROM {0}", TABLENAME);
            return conn.ExecuteTable(sql);
        }
        /// <summary>
        /// 获取所有出库
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetAllList(IConnection conn)
        {
            // Totals quantity per product over all records with no date filter. The left join
            // keeps totals for products missing from 商品信息, with their code and name null.
            string sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.商品ID,{1}.商品编号,{1}.商品名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.商品ID = {1}.ID) GROUP BY {0}.商品ID,{1}.商品编号,{1}.商品名称 ", TABLENAME, 商品信息.TABLENAME);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 根据日期获取出库列表
        /// </summary>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetAllList(string begindate, string enddate, IConnection conn)
        {
            // This unfiltered text is used when both strings are empty; otherwise one of the three
            // filtered texts below replaces it.
            string sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.商品ID,{1}.商品编号,{1}.商品名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.商品ID = {1}.ID) GROUP BY {0}.商品ID,{1}.商品编号,{1}.商品名称", TABLENAME,商品信息.TABLENAME);

            if (begindate != "")
            {
                if (enddate != "")
                {
                    // A record counts only when its whole period sits inside the range. With
                    // bounds on the 1st and the 31st of a month, a record for the 5th to the 12th
                    // is summed, but one running from the 25th into the next month is not.
                    sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.商品ID,{1}.商品编号,{1}.商品名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.商品ID = {1}.ID) WHERE {0}.开始日期 >= ? AND {0}.结束日期 <= ? GROUP BY {0}.商品ID,{1}.商品编号,{1}.商品名称", TABLENAME,商品信息.TABLENAME);
                    // Parameters go in the order of the ? marks, start bound first. A non-empty
                    // string that is not a date makes Convert.ToDateTime throw before the query
                    // runs.
                    conn.AddParameter("开始日期", Convert.ToDateTime(begindate));
                    conn.AddParameter("结束日期", Convert.ToDateTime(enddate));
                }
                else
                {
                    sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.商品ID,{1}.商品编号,{1}.商品名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.商品ID = {1}.ID) WHERE {0}.开始日期 >= ? GROUP BY {0}.商品ID,{1}.商品编号,{1}.商品名称", TABLENAME, 商品信息.TABLENAME);
                    conn.AddParameter("开始日期", Convert.ToDateTime(begindate));
                }
            }
            else if (enddate != "")
            {
                sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.商品ID,{1}.商品编号,{1}.商品名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.商品ID = {1}.ID)  WHERE {0}.结束日期 <= ? GROUP BY {0}.商品ID,{1}.商品编号,{1}.商品名称", TABLENAME, 商品信息.TABLENAME);
                conn.AddParameter("结束日期", Convert.ToDateTime(enddate));
            }
            return conn.ExecuteTable(sql);
        }


        /// <summary>
        /// 客户销售记录列表
        /// </summary>
        /// <param name="CustomerID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetAllList(int CustomerID, IConnection conn)
        {
            // Totals one customer's quantities per product, colour and size. Grouping is by the
            // joined codes and names rather than by product, colour and size IDs, so IDs sharing
            // the same code and name fall into one row.
            string sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.客户ID,{1}.商品编号,{1}.商品名称,{2}.颜色编号,{2}.颜色名称,{3}.尺码名称,{4}.名称 AS 客户名称 FROM (((({0} LEFT OUTER JOIN {1} ON {0}.商品ID = {1}.ID) LEFT OUTER JOIN {2} ON {0}.颜色ID = {2}.ID) LEFT OUTER JOIN {3} ON {0}.尺码ID = {3}.ID) LEFT OUTER JOIN {4} ON {0}.客户ID = {4}.ID) WHERE {0}.客户ID = ? GROUP BY {0}.客户ID,{1}.商品编号,{1}.商品名称,{2}.颜色编号,{2}.颜色名称,{3}.尺码名称,{4}.名称", TABLENAME, 商品信息.TABLENAME,颜色.TABLENAME,尺码.TABLENAME,商家信息.TABLENAME);
            conn.AddParameter("客户ID", CustomerID);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 根据商品ID获取销售子项 
        /// </summary>
        /// <param name="ProID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetSaleItemByProductID(int ProID,string begin,string end, IConnection conn)
        {
            // Splits one product's total across customers, giving one row per customer, with the
            // same four date variants as GetAllList.
            string sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.客户ID,{1}.名称 AS 客户名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.客户ID = {1}.ID) WHERE {0}.商品ID = ? GROUP BY {0}.商品ID,{0}.客户ID,{1}.名称", TABLENAME, 商家信息.TABLENAME);
            // Added before the date branch because the product's ? comes first in all four texts.
            conn.AddParameter("商品ID", ProID);
            if (begin != "")
            {
                if (end != "")
                {
                    sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.客户ID,{1}.名称 AS 客户名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.客户ID = {1}.ID) WHERE {0}.商品ID = ? AND 开始日期 >= ? AND 结束日期 <= ? GROUP BY {0}.商品ID,{0}.客户ID,{1}.名称", TABLENAME, 商家信息.TABLENAME);
                    conn.AddParameter("开始日期", Convert.ToDateTime(begin));
                    conn.AddParameter("结束日期", Convert.ToDateTime(end));
                }
                else
                {
                    sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.客户ID,{1}.名称 AS 客户名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.客户ID = {1}.ID) WHERE {0}.商品ID = ? AND 开始日期 >= ? GROUP BY {0}.商品ID,{0}.客户ID,{1}.名称", TABLENAME, 商家信息.TABLENAME);
                    conn.AddParameter("开始日期", Convert.ToDateTime(begin));
                }
            }
            else if (end != "")
            {
                sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.客户ID,{1}.名称 AS 客户名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.客户ID = {1}.ID) WHERE {0}.商品ID = ? AND 结束日期 <= ? GROUP BY {0}.商品ID,{0}.客户ID,{1}.名称", TABLENAME, 商家信息.TABLENAME);
                conn.AddParameter("结束日期", Convert.ToDateTime(end));
            }
            return conn.ExecuteTable(sql);
        }


        /// <summary>
        /// 根据客户和商品查找客户销售的子项
        /// </summary>
        /// <param name="CustomerID"></param>
        /// <param name="ProductID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetSaleListItemByCustomer(int CustomerID, int ProductID,string begin,string end,IConnection conn)
        {
            // CustomerID is an int formatted straight into the text, so only the dates and the
            // product use ? marks.
            string sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量 ,{0}.颜色ID,{0}.尺码ID,{1}.颜色编号,{1}.颜色名称,{2}.尺码名称 FROM (({0} LEFT OUTER JOIN {1} ON {0}.颜色ID = {1}.ID) LEFT OUTER JOIN {2} ON {0}.尺码ID = {2}.ID) WHERE 客户ID={3} AND {0}.商品ID=? GROUP BY {0}.颜色ID,{0}.尺码ID,{1}.颜色编号,{1}.颜色名称,{2}.尺码名称", TABLENAME, 颜色.TABLENAME, 尺码.TABLENAME,CustomerID);
            if (begin != "")
            {
                if (end != "")
                {
                    sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量 ,{0}.颜色ID,{0}.尺码ID,{1}.颜色编号,{1}.颜色名称,{2}.尺码名称 FROM (({0} LEFT OUTER JOIN {1} ON {0}.颜色ID = {1}.ID) LEFT OUTER JOIN {2} ON {0}.尺码ID = {2}.ID) WHERE {0}.开始日期 >= ? AND 结束日期 <= ? AND 客户ID={3} AND {0}.商品ID=? GROUP BY {0}.颜色ID,{0}.尺码ID,{1}.颜色编号,{1}.颜色名称,{2}.尺码名称", TABLENAME, 颜色.TABLENAME, 尺码.TABLENAME,CustomerID);
                    conn.AddParameter("开始日期", Convert.ToDateTime(begin));
                    conn.AddParameter("结束日期", Convert.ToDateTime(end));

                }
                else
                {
                    sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量 ,{0}.颜色ID,{0}.尺码ID,{1}.颜色编号,{1}.颜色名称,{2}.尺码名称 FROM (({0} LEFT OUTER JOIN {1} ON {0}.颜色ID = {1}.ID) LEFT OUTER JOIN {2} ON {0}.尺码ID = {2}.ID) WHERE {0}.开始日期 >= ? AND 客户ID={3} AND {0}.商品ID=? GROUP BY {0}.颜色ID,{0}.尺码ID,{1}.颜色编号,{1}.颜色名称,{2}.尺码名称", TABLENAME, 颜色.TABLENAME, 尺码.TABLENAME,CustomerID);
                    conn.AddParameter("开始日期", Convert.ToDateTime(begin));
                }
            }
            else if (end != "")
            {
                sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量 ,{0}.颜色ID,{0}.尺码ID,{1}.颜色编号,{1}.颜色名称,{2}.尺码名称 FROM (({0} LEFT OUTER JOIN {1} ON {0}.颜色ID = {1}.ID) LEFT OUTER JOIN {2} ON {0}.尺码ID = {2}.ID) WHERE {0}.结束日期 <= ? AND 客户ID= {3} AND {0}.商品ID=? GROUP BY {0}.颜色ID,{0}.尺码ID,{1}.颜色编号,{1}.颜色名称,{2}.尺码名称", TABLENAME, 颜色.TABLENAME, 尺码.TABLENAME,CustomerID);
                conn.AddParameter("结束日期", Convert.ToDateTime(end));
            }
            // Added after the date branch because the product's ? is the last mark in every
            // variant.
            conn.AddParameter("商品ID", ProductID);
            return conn.ExecuteTable(sql);
        }


        /// <summary>
        /// 根据客户获取出货列表
        /// </summary>
        /// <param name="CustomerID"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        public static DataTable GetListByCustomer(int CustomerID, string begin, string end,IConnection conn)
        {
            // Per-product totals for one customer, with the same date rules as GetAllList. The
            // customer ID is written into the SQL, so only the dates are parameters.
            string sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.商品ID,{1}.商品名称,{1}.商品编号 FROM ({0} LEFT OUTER JOIN {1} ON {0}.商品ID = {1}.ID) WHERE {0}.客户ID = {2} GROUP BY {0}.商品ID,{1}.商品名称,{1}.商品编号 ", TABLENAME, 商品信息.TABLENAME, CustomerID);
            if (begin != "")
            {
                if (end != "")
                {
                    sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.商品ID,{1}.商品名称,{1}.商品编号 FROM ({0} LEFT OUTER JOIN {1} ON {0}.商品ID = {1}.ID) WHERE {0}.客户ID = {2} AND {0}.开始日期 >= ? AND {0}.结束日期 <= ? GROUP BY {0}.商品ID,{1}.商品名称,{1}.商品编号 ", TABLENAME, 商品信息.TABLENAME, CustomerID);
                    conn.AddParameter("开始日期", Convert.ToDateTime(begin));
                    conn.AddParameter("结束日期", Convert.ToDateTime(end));
                }
                else
                {
                    sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.商品ID,{1}.商品名称,{1}.商品编号 FROM ({0} LEFT OUTER JOIN {1} ON {0}.商品ID = {1}.ID) WHERE {0}.客户ID = {2} AND {0}.开始日期 >= ? GROUP BY {0}.商品ID,{1}.商品名称,{1}.商品编号 ", TABLENAME, 商品信息.TABLENAME, CustomerID);
                    conn.AddParameter("开始日期", Convert.ToDateTime(begin));
                }
            }
            else if (end != "")
            {
                sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.商品ID,{1}.商品名称,{1}.商品编号 FROM ({0} LEFT OUTER JOIN {1} ON {0}.商品ID = {1}.ID) WHERE {0}.客户ID = {2} AND {0}.结束日期 <= ? GROUP BY {0}.商品ID,{1}.商品名称,{1}.商品编号 ", TABLENAME, 商品信息.TABLENAME, CustomerID);
                conn.AddParameter("结束日期", Convert.ToDateTime(end));
            }
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 根据客户获取出货列表
        /// </summary>
        /// <param name="CustomerID"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        public static DataTable GetListByCustomer(int CustomerID, IConnection conn)
        {
            // Same query as the no-date case of the overload above.
            string sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.商品ID,{1}.商品名称,{1}.商品编号 FROM ({0} LEFT OUTER JOIN {1} ON {0}.商品ID = {1}.ID) WHERE {0}.客户ID = {2} GROUP BY {0}.商品ID,{1}.商品名称,{1}.商品编号 ", TABLENAME, 商品信息.TABLENAME, CustomerID);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 保存客户销售记录 in one transaction: each record is added (录入日期 now, 仓库ID the customer's
        /// stock room for the product's brand), and each customer and period gets a posted
        /// customer-sales bill (商品单据 kind 4, dated the period's end) holding the records as lines
        /// priced by 商品单据.GetDefaultPrice; the customer-sales reports read those bills. Returns the
        /// number of records saved, 0 when refused: none, a record without customer or product, a
        /// quantity below 1, or a period ending before it starts.
        /// </summary>
        public static int Save(List<客户销售记录录入> records, IConnection conn)
        {
            // Checks the whole batch before anything is written, so one bad record refuses them
            // all. An empty list also returns 0, just as a refusal does.
            if (records.Count == 0 || records.Any(r => r.客户ID <= 0 || r.商品ID <= 0 || r.销售数量 <= 0 || r.结束日期 < r.开始日期))
                return 0;
            // Bill numbers, bills, lines and records are all written through the same conn inside
            // this delegate.
            bool ok = Trans.Run(conn, () =>
            {
                // Anonymous-type keys compare by value, so each distinct customer and period pair
                // gets one bill. Two products for customer 5 in one week share a bill with two
                // lines, while the same customer in another week gets a second bill.
                foreach (var group in records.GroupBy(r => new { r.客户ID, r.开始日期, r.结束日期 }))
                {
                    // A fresh kind-4 bill number is fetched for each group. The bill is dated at
                    // the period's end and created already posted.
                    商品单据 bill = new 商品单据 { 单据编号 = 商品单据.GetNewBillNo(4, conn), 单据类型 = 4, 商家ID = group.Key.客户ID, 销售日期 = group.Key.结束日期, 过账 = true };
                    // 附加说明 keeps both ends of the period as year-month-day text joined by " ~ ".
                    bill.附加说明 = group.Key.开始日期.ToString("yyyy-MM-dd") + " ~ " + group.Key.结束日期.ToString("yyyy-MM-dd");
                    // Each record becomes its own line, priced by GetDefaultPrice with 0 as the
                    // first argument plus the record's customer and product. Nothing is merged, so
                    // two records with the same product, colour and size give two lines.
                    var lines = group.Select(r => new 商品单据明细 { 商品ID = r.商品ID, 颜色ID = r.颜色ID, 尺码ID = r.尺码ID, 数量 = r.销售数量, 单价 = 商品单据.GetDefaultPrice(0, r.客户ID, r.商品ID, conn) }).ToList();
                    // The lambda assigns each line's 金额 while summing, so the lines carry their
                    // amounts when they are added. For example, 3 at 50 and 2 at 40 set 150 and 80
                    // and give 应收金额 230.
                    bill.应收金额 = lines.Sum(l => l.金额 = l.数量 * l.单价);
                    // The bill is inserted first because the ID it returns becomes each line's
                    // 主表ID.
                    int id = bill.Add(conn);
                    lines.ForEach(l => { l.主表ID = id; l.Add(conn); });
                    foreach (客户销售记录录入 r in group)
                    {
                        // A product missing from 商品信息 gives null, and brand 0 is then passed to
                        // the stock lookup instead.
                        商品信息 product = 商品信息.GetInfoByID(r.商品ID, conn);
                        r.仓库ID = 仓库信息.GetStockIdByTypeID(r.客户ID, product == null ? 0 : product.商品品牌ID, conn);
                        r.录入日期 = DateTime.Now;
                        r.Add(conn);
                    }
                }
                return true;
            });
            // Reports the number of records given only when Trans.Run returns true, and 0
            // otherwise.
            return ok ? records.Count : 0;
        }
        /// <summary>
        /// 客户销售记录 with names: 客户名称, 商品编号, 商品名称, 颜色名称, 尺码名称; in the order entered.
        /// </summary>
        public static DataTable GetDetailList(IConnection conn)
        {
            // Rows come in ID order. The left joins keep records whose customer, product, colour
            // or size row is gone, with those names null.
            string sql = string.Format("SELECT {0}.*,{1}.名称 AS 客户名称,{2}.商品编号,{2}.商品名称,{3}.颜色名称,{4}.尺码名称 FROM (((({0} LEFT OUTER JOIN {1} ON {0}.客户ID = {1}.ID) LEFT OUTER JOIN {2} ON {0}.商品ID = {2}.ID) LEFT OUTER JOIN {3} ON {0}.颜色ID = {3}.ID) LEFT OUTER JOIN {4} ON {0}.尺码ID = {4}.ID) ORDER BY {0}.ID", TABLENAME, 商家信息.TABLENAME, 商品信息.TABLENAME, 颜色.TABLENAME, 尺码.TABLENAME);
            return conn.ExecuteTable(sql);
        }
	}
}
