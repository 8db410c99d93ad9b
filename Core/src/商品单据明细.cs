/*
 * Reads and writes the detail lines of 商品单据 bills, where each line ties a bill (主表ID) to a
 * product, size and color with a quantity, unit price and amount. Add inserts one line through the
 * connection's named parameters. The static methods build SQL against TABLENAME, joined to the
 * bill, product, size, color and 商家信息 tables, and return a DataTable or a scalar. The cross-bill
 * reports keep only posted bills (过账 true) and filter on bill type and the bill's 销售日期.
 * GetInvSaleStockList seeds one row per product and folds query results into it through AddTo.
 */
using System;
using System.Data;
using System.Linq;
using ValriZo.Data;

namespace Core
{
	/// <summary>
	/// 商品单据明细 的摘要说明。
	/// </summary>
	public class 商品单据明细
	{

		/// <summary>
		/// Key of the line; Add does not pass it.
		/// </summary>
		public int ID;

		/// <summary>
		/// ID of the owning row in 商品单据.TABLENAME; the joins match it to b.ID, and every per-bill
		/// query filters on it.
		/// </summary>
		public int 主表ID;

		/// <summary>
		/// Matches 商品信息.ID; 尺码ID and 颜色ID below match the ID columns of 尺码 and 颜色 in the same way.
		/// </summary>
		public int 商品ID;

		public int 数量;

		public int 尺码ID;

		public int 颜色ID;

		public decimal 单价;

		/// <summary>
		/// Stored as given, since nothing here derives it from 单价 and 数量; the reports only sum it
		/// per group.
		/// </summary>
		public decimal 金额;

		public static readonly string TABLENAME = "服装销售_商品单据明细";

		public 商品单据明细()
		{

		}

		/// <summary>
		/// Doubles each single quote so a string can sit inside '...' in the built SQL, for example
		/// a'b becomes a''b; null stays null.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// 添加商品单据明细
		/// </summary>
		public int Add(IConnection conn)
		{
			// Each column goes in as a named parameter on the connection, and Insert on TABLENAME
			// consumes them; the method returns whatever Insert returns.
			conn.AddParameter("主表ID", this.主表ID);
			conn.AddParameter("商品ID", this.商品ID);
			conn.AddParameter("单价", this.单价);
			conn.AddParameter("数量", this.数量);
			conn.AddParameter("金额", this.金额);
            conn.AddParameter("尺码ID", this.尺码ID);
            conn.AddParameter("颜色ID", this.颜色ID);
			return conn.Insert(TABLENAME);
		}

		/// <summary>
		/// 删除商品单据明细资料
		/// </summary>
		/// <param name="MainID">主表ID</param>
		public static int Delete(int MainID, IConnection conn)
		{
			// Removes every detail line of the bill, not a single line.
			return conn.Delete(TABLENAME, "主表ID=" + MainID);
		}

		/// <summary>
        /// 根据单据id获得商品单据明细
		/// </summary>
        public static DataTable GetListByMainID(int MainID, IConnection conn)
		{
            string sql = string.Format("SELECT * FROM {0} WHERE 主表ID = {1}", TABLENAME, MainID);
            return conn.ExecuteTable(sql);
		}

		/// <summary>
		/// 根据ID获得商品单据明细表
		/// </summary>
        public static DataTable GetAllListByMainID(int MainID, IConnection conn)
		{
            // Left outer joins keep lines whose product, size or color has no match, and their
            // names come back null.
            string sql = string.Format("SELECT {0}.*,{1}.商品编号,{1}.商品名称,{2}.尺码名称,{3}.颜色名称 FROM ((({0} LEFT OUTER JOIN {1} ON {0}.商品ID = {1}.ID) LEFT OUTER JOIN {2} ON {0}.尺码ID={2}.ID) LEFT OUTER JOIN {3} ON {0}.颜色ID={3}.ID)", TABLENAME,商品信息.TABLENAME,尺码.TABLENAME,颜色.TABLENAME);
            sql += string.Format(" WHERE {0}.主表ID={1}", TABLENAME, MainID);
            return conn.ExecuteTable(sql);
		}

        public static DataTable GetProductListByMainIDForReport(int MainID, IConnection conn)
        {
            // Size is left out of the grouping, so lines differing only in 尺码ID merge: two lines
            // of one product and color at the same price, with 3 and 2 pieces, come back as one
            // row of 5.
            string sql = string.Format("SELECT 商品ID,颜色ID,单价,SUM(数量)AS 数量,SUM(金额)AS 金额 FROM {0} WHERE 主表ID={1} GROUP BY 商品ID,颜色ID,单价", TABLENAME, MainID);
            return conn.ExecuteTable(sql);
        }

		/// <summary>
		/// 根据单据ID获得某种商品的数量
		/// </summary>
        public static int GetNumber(int MainID, int productId, int colorId, int sizeId, IConnection conn)
		{
            // Matches one product, color and size within the bill; when there is no row or the
            // value is null, the method returns 0.
            string sql = String.Format("SELECT 数量 FROM {0} WHERE 商品ID={1} AND 颜色ID={2} AND 尺码ID={3} AND 主表ID={4}", TABLENAME, productId, colorId, sizeId, MainID);
            object o = conn.ExecuteScalar(sql);
            if (o != null && o != DBNull.Value)
                return Convert.ToInt32(o);
            else
				return 0;
		}

		/// <summary>
		/// 获得某种单据的总数量
		/// </summary>
        public static int GetTotalNumber(int MainId, IConnection conn)
		{
            // SUM over a bill with no lines yields null, which falls to the else branch and
            // returns 0.
            string sql = string.Format("select sum(数量) from {0} where 主表ID={1}", TABLENAME, MainId);
			object o = conn.ExecuteScalar(sql);
			if(o!=null && o!=DBNull.Value)
                return Convert.ToInt32(o);
			else
				return 0;
		}

		/// <summary>
		/// 获得某种单据的总金额
		/// </summary>
        public static decimal GetTotalMoney(int MainId, IConnection conn)
		{
            string sql = string.Format("select sum(金额) from {0} where 主表ID={1}", TABLENAME, MainId);
			object o = conn.ExecuteScalar(sql);
			if(o!=null && o!=DBNull.Value)
                return Convert.ToDecimal(o);
			else
				return 0;
		}

        public static DataTable GetListByProductID(int productID, int billtype, IConnection conn)
        {
            // Returns one row per posted bill of the given type that holds the product, with
            // quantity and amount summed over its lines and the bill's 单据编号.
            string sql = string.Format("SELECT a.主表ID,a.商品ID,sum(a.数量) as 数量,sum(a.金额) as 金额,b.单据编号 FROM ({0} a inner join {2} b on a.主表ID=b.ID) WHERE a.商品ID = {1} and b.单据类型={3} and b.过账=CBool(1) group by a.主表ID,a.商品ID,b.单据编号", TABLENAME, productID, 商品单据.TABLENAME, billtype);
            return conn.ExecuteTable(sql);
        }

        public static DataTable GetList(int productid, string begindate, string enddate, IConnection conn)
        {
            // Covers posted bills of type 4, with both dates compared inclusively after CDate, so
            // the strings must parse as dates in SQL. Inner joins drop lines whose merchant, size
            // or color has no match. Groups per merchant, color and size name.
            string sql = string.Format("select b.商家ID,c.名称 as 商家名称,a.颜色ID,e.颜色编号,e.颜色名称,d.尺码名称,sum(a.数量) as 数量 from (((({0} a inner join {1} b on a.主表ID=b.ID) inner join {2} c on b.商家ID=c.ID) inner join {6} d on a.尺码ID=d.ID) inner join {7} e on a.颜色ID=e.ID) where b.单据类型=4 and b.过账=CBool(1) and a.商品ID={3} and b.销售日期>=CDate('{4}') and b.销售日期<=CDate('{5}') group by b.商家ID,c.名称,a.颜色ID,e.颜色编号,e.颜色名称,d.尺码名称", TABLENAME, 商品单据.TABLENAME, 商家信息.TABLENAME, productid, SqlText(begindate), SqlText(enddate),尺码.TABLENAME,颜色.TABLENAME);
            return conn.ExecuteTable(sql);
        }

        public static DataTable GetListForBrand(int brandid, string begindate, string enddate, IConnection conn)
        {
            string sql = string.Format("select a.商品ID,c.商品编号,c.商品名称,sum(a.金额) as 金额,sum(a.数量) as 数量 from (({0} a inner join {1} b on a.主表ID=b.ID) inner join {2} c on a.商品ID=c.ID) where b.单据类型=4 and b.过账=CBool(1) and c.商品品牌ID={5} and b.销售日期>=CDate('{3}') and b.销售日期<=CDate('{4}') group by a.商品ID,c.商品编号,c.商品名称", TABLENAME, 商品单据.TABLENAME, 商品信息.TABLENAME, SqlText(begindate), SqlText(enddate), brandid);
            return conn.ExecuteTable(sql);
        }

        public static DataTable GetListForSupplier(int productid, string begindate, string enddate, IConnection conn)
        {
            string sql = string.Format("select b.商家ID,c.名称 as 商家名称,sum(a.数量) as 数量,sum(a.金额) as 金额 from (({0} a inner join {1} b on a.主表ID=b.ID) inner join {2} c on b.商家ID=c.ID) where b.单据类型=4 and b.过账=CBool(1) and a.商品ID={3} and b.销售日期>=CDate('{4}') and b.销售日期<=CDate('{5}') group by b.商家ID,c.名称", TABLENAME, 商品单据.TABLENAME, 商家信息.TABLENAME, productid, SqlText(begindate), SqlText(enddate));
            return conn.ExecuteTable(sql);
        }

        public static DataTable GetList(int productid, int supplierid, string begindate, string enddate, IConnection conn)
        {
            string sql = string.Format("select a.尺码ID,a.颜色ID,sum(a.数量) as 数量 from ({0} a inner join {1} b on a.主表ID=b.ID)  where b.单据类型=4 and b.过账=CBool(1) and a.商品ID={4} and b.销售日期>=CDate('{2}') and b.销售日期<=CDate('{3}')", TABLENAME, 商品单据.TABLENAME, SqlText(begindate), SqlText(enddate), productid);
            // A zero or negative supplierid means all merchants; the filter is appended before
            // GROUP BY, which has to come last.
            if (supplierid > 0)
            {
                sql += " and b.商家ID=" + supplierid;
            }
            sql += " group by a.尺码ID,a.颜色ID";
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// Quantity and amount per product over the posted bills of one kind (2 purchase, 0 sale) dated in the range.
        /// </summary>
        public static DataTable GetListForProduct(int billtype, string begindate, string enddate, IConnection conn)
        {
            // Parameters are positional, so their order must match the three ? marks: begin date,
            // end date, bill type. Convert.ToDateTime throws on a string it cannot parse.
            conn.AddParameter("begindate", Convert.ToDateTime(begindate));
            conn.AddParameter("enddate", Convert.ToDateTime(enddate));
            conn.AddParameter("单据类型", billtype);
            string sql = string.Format("select a.商品ID,c.商品编号,c.商品名称,sum(a.数量) as 数量,sum(a.金额) as 金额 from (({0} a inner join {1} b on a.主表ID=b.ID) inner join {2} c on a.商品ID=c.ID) where b.销售日期>=? and b.销售日期<=? and b.单据类型=? and b.过账=CBool(1) group by a.商品ID,c.商品编号,c.商品名称 order by c.商品编号", TABLENAME, 商品单据.TABLENAME, 商品信息.TABLENAME);
            return conn.ExecuteTable(sql);
        }

        public static DataTable GetListForSuppBrand(int brandid, int supplierid, string begindate, string enddate, IConnection conn)
        {
            string sql = string.Format("select a.商品ID,c.商品编号,c.商品名称,sum(a.金额) as 金额,sum(a.数量) as 数量 from (({0} a inner join {1} b on a.主表ID=b.ID) inner join {2} c on a.商品ID=c.ID) where b.单据类型=4 and b.过账=CBool(1) and b.商家ID={6} and c.商品品牌ID={5} and b.销售日期>=CDate('{3}') and b.销售日期<=CDate('{4}') group by a.商品ID,c.商品编号,c.商品名称", TABLENAME, 商品单据.TABLENAME, 商品信息.TABLENAME, SqlText(begindate), SqlText(enddate), brandid, supplierid);
            return conn.ExecuteTable(sql);
        }

        public static DataTable GetListForSupp(int brandid, string begindate, string enddate, IConnection conn)
        {
            string sql = string.Format("select b.商家ID,d.名称 as 商家名称,sum(a.金额) as 金额,sum(a.数量) as 数量 from ((({0} a inner join {1} b on a.主表ID=b.ID) inner join {6} d on b.商家ID=d.ID) inner join {2} c on a.商品ID=c.ID) where b.单据类型=4 and b.过账=CBool(1) and c.商品品牌ID={5} and b.销售日期>=CDate('{3}') and b.销售日期<=CDate('{4}') group by b.商家ID,d.名称", TABLENAME, 商品单据.TABLENAME, 商品信息.TABLENAME, SqlText(begindate), SqlText(enddate), brandid, 商家信息.TABLENAME);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 进销存 per product from begindate to enddate (whole days), posted bills only: 进货数量/进货金额
        /// (purchases less purchase returns), 销售数量/销售金额 (sales less sale returns), and the stock
        /// now in the own rooms (仓库类型 0): 库存数量, 库存金额. Products with none of these are left out.
        /// </summary>
        public static DataTable GetInvSaleStockList(DateTime begindate, DateTime enddate, IConnection conn)
        {
            // Column order here fixes the order of values in Rows.Add below.
            DataTable dt = new DataTable();
            dt.Columns.Add("商品ID", typeof(int));
            dt.Columns.Add("商品编号");
            dt.Columns.Add("商品名称");
            foreach (string col in new[] { "进货", "销售", "库存" })
            {
                dt.Columns.Add(col + "数量", typeof(int));
                dt.Columns.Add(col + "金额", typeof(decimal));
            }
            // The key on 商品ID lets AddTo use Rows.Find; a duplicate ID from GetSimpleList would
            // throw on Rows.Add.
            dt.PrimaryKey = new[] { dt.Columns[0] };
            foreach (DataRow p in 商品信息.GetSimpleList(conn).Rows)
                dt.Rows.Add(p["ID"], p["商品编号"], p["商品名称"], 0, 0m, 0, 0m, 0, 0m);
            // The parameters are added after GetSimpleList has run and right before the query
            // below, pairing in order with its two ? marks.
            conn.AddParameter("开始日期", begindate.Date);
            // The upper bound is the day after enddate, used with a strict <, so a bill at any
            // time on the end day counts; for example, enddate of day D at 15:00 becomes D+1 at
            // 00:00.
            conn.AddParameter("结束日期", enddate.Date.AddDays(1));
            // 单据类型 < 4 takes the four kinds the loop handles; grouping gives at most one row per
            // product and kind.
            string sql = string.Format("SELECT a.商品ID,b.单据类型,SUM(a.数量) AS 数量,SUM(a.金额) AS 金额 FROM ({0} a INNER JOIN {1} b ON a.主表ID = b.ID) WHERE b.过账 = CBool(1) AND b.单据类型 < 4 AND b.销售日期 >= ? AND b.销售日期 < ? GROUP BY a.商品ID,b.单据类型", TABLENAME, 商品单据.TABLENAME);
            foreach (DataRow r in conn.ExecuteTable(sql).Rows)
            {
                int type = Convert.ToInt32(r["单据类型"]);
                // 0 sale and 2 purchase count up, their returns 1 and 3 down.
                AddTo(dt, r["商品ID"], type < 2 ? "销售" : "进货", type % 2 == 0 ? 1 : -1, r);
            }
            // An empty ID list skips the stock query, leaving stock at 0.
            string rooms = 仓库信息.GetIDList(仓库信息.GetList(0, conn));
            if (rooms != "")
                foreach (DataRow r in 库存.GetAllList(rooms, conn).Rows)
                    AddTo(dt, r["商品ID"], "库存", 1, r);
            // Select returns an array, so rows can be removed while looping over it. Only
            // quantities are tested: a product sold 5 and returned 5, with nothing bought and none
            // in stock, is dropped even if its amounts are not 0.
            foreach (DataRow row in dt.Select("进货数量 = 0 AND 销售数量 = 0 AND 库存数量 = 0"))
                dt.Rows.Remove(row);
            return dt;
        }

        /// <summary>
        /// Adds sign times the source row's quantity and amount into the product's 数量 and 金额
        /// columns for col. Stock rows carry 库存数量 and 库存金额, other rows 数量 and 金额. Products absent
        /// from the seeded table are ignored.
        /// </summary>
        private static void AddTo(DataTable dt, object productId, string col, int sign, DataRow r)
        {
            DataRow row = dt.Rows.Find(productId);
            if (row == null)
                return;
            // Results accumulate across calls; for example, a sale of 10 (type 0, +1) then a sale
            // return of 2 (type 1, −1) leave 销售数量 at 8.
            row[col + "数量"] = (int)row[col + "数量"] + sign * Convert.ToInt32(r[col == "库存" ? "库存数量" : "数量"]);
            row[col + "金额"] = (decimal)row[col + "金额"] + sign * Convert.ToDecimal(r[col == "库存" ? "库存金额" : "金额"]);
        }
	}
}
