/*
 * Keeps each business unit's receivable and payable position in rows keyed by unit, unit type and
 * brand: opening amounts, running amounts and limits. These rows are read and written through
 * IConnection with SQL built by string.Format. Caller text placed inside quotes goes through
 * Quote, while numbers and ID lists are formatted straight in. GetAccountList builds a ledger in
 * memory from posted 商品单据 bills and from 付款单 or 收款单 documents. GetAccountStatement and
 * GetAccountSummary start from the stored opening amounts and fold that ledger into running
 * balances, for one unit or for every unit of a type.
 */
using System;
using System.Data;
using System.Text;

using ValriZo.Data;

namespace Core
{
	public class 应收应付
	{
		public static readonly string TABLENAME = "服装销售_应收应付";
		public 应收应付()
		{ }

		#region 数据成员
		public int ID;
		/// <summary>
		/// The 商家信息 ID of the supplier or customer; every joined list query matches on it.
		/// </summary>
		public int 单位ID;
        /// <summary>
        /// In the account methods, a brandid argument of 0 stands for all brands.
        /// </summary>
        public int 品牌ID;
        /// <summary>
        /// 经销商/供货商
        /// </summary>
		public string 单位类型;
		/// <summary>
		/// Opening amounts. The statement and summary start their balances from them, and
		/// UpdateBeginMoney shifts the running amounts whenever they change.
		/// </summary>
		public decimal 期初应收;
		public decimal 期初应付;
		/// <summary>
		/// Running totals, moved by a delta or set outright by the UpdateMoney overloads.
		/// </summary>
		public decimal 应收金额;
		public decimal 应付金额;
		/// <summary>
		/// Add, Update and the GetInfo methods leave the limits out; GetYingShouYingFu and
		/// UpdateYingShouYingFu handle them.
		/// </summary>
		public decimal 应收上限;
		public decimal 应付上限;
		#endregion

		#region 添加/修改/删除
		/// <summary>
		/// Inserts the fields other than ID and the two limits.
		/// </summary>
		public int Add(IConnection conn)
		{
			conn.AddParameter("单位ID", @单位ID);
			conn.AddParameter("单位类型", @单位类型);
			conn.AddParameter("期初应付", @期初应付);
			conn.AddParameter("期初应收", @期初应收);
			conn.AddParameter("应付金额", @应付金额);
			conn.AddParameter("应收金额", @应收金额);
            conn.AddParameter("品牌ID", @品牌ID);
			return conn.Insert(TABLENAME);
		}
		/// <summary>
		/// Rewrites the same columns as Add on the row with this ID; the limits keep their stored
		/// values.
		/// </summary>
		public int Update(IConnection conn)
		{
			conn.AddParameter("单位ID", @单位ID);
			conn.AddParameter("单位类型", @单位类型);
			conn.AddParameter("期初应付", @期初应付);
			conn.AddParameter("期初应收", @期初应收);
			conn.AddParameter("应付金额", @应付金额);
			conn.AddParameter("应收金额", @应收金额);
            conn.AddParameter("品牌ID", @品牌ID);
			return conn.Update(TABLENAME,"ID =" + ID);
		}
		public static int Delete(int ID, IConnection conn)
		{
			return conn.Delete(TABLENAME, "ID = " + ID);
		}

        /// <summary>
        /// Removes the unit's rows for one brand under both unit types, since the condition has no
        /// 单位类型.
        /// </summary>
        public static int Delete(int did, int brandid, IConnection conn)
        { 
            return conn.Delete(TABLENAME,"单位ID = "+did+" and 品牌ID="+brandid);
        }
		#endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string Quote(string value)
        {
            // Doubles each single quote so the value stays one SQL string literal, e.g. a'b
            // becomes a''b. A null value stays null, which string.Format renders as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

		/// <summary>
		/// 获取全部
		/// </summary>
		/// <param name="conn"></param>
		/// <returns></returns>
		public static DataTable GetList (IConnection conn)
		{
			string sql = string.Format("SELECT * FROM {0}",TABLENAME);
			return conn.ExecuteTable(sql);
		}

        /// <summary>
        /// 根据ID和类型查找详细信息
        /// </summary>
        /// <param name="did"></param>
        /// <param name="stype"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static 应收应付 GetInfo(int did, string stype, IConnection conn)
        {
            string sql = string.Format("SELECT * FROM {0} WHERE 单位ID = {1} AND 单位类型 = '{2}'", TABLENAME, did, Quote(stype));
            IDataReader sdr = conn.ExecuteReader(sql);
            应收应付 info = null;
            try
            {
                // Only the first matching row is used; null comes back when none matches.
                if (sdr.Read())
                {
                    info = new 应收应付();
                    // Columns 0 to 6 are read by position, which relies on the table order ID,
                    // 单位ID, 单位类型, 期初应收, 期初应付, 应收金额, 应付金额. 品牌ID is read by name, and the limits are
                    // not loaded.
                    info.ID = sdr.GetInt32(0);
                    info.单位ID = sdr.GetInt32(1);
                    info.单位类型 = sdr.GetString(2);
                    info.期初应收 = sdr.GetDecimal(3);
                    info.期初应付 = sdr.GetDecimal(4);
                    info.应收金额 = sdr.GetDecimal(5);
                    info.应付金额 = sdr.GetDecimal(6);
                    info.品牌ID = Convert.ToInt32(sdr["品牌ID"]);
                }
            }
            finally
            {
                // Runs even when a column read throws, so the reader is closed on every path.
                sdr.Close();
            }
            return info;
        }
        /// <summary>
        /// Filters on neither type nor brand, so it returns the first row the database yields for
        /// the unit, whatever type or brand that row has.
        /// </summary>
        public static 应收应付 GetInfo(int did, IConnection conn)
        {
            string sql = string.Format("SELECT * FROM {0} WHERE 单位ID = {1}", TABLENAME, did);
            IDataReader sdr = conn.ExecuteReader(sql);
            应收应付 info = null;
            try
            {
                if (sdr.Read())
                {
                    info = new 应收应付();
                    info.ID = sdr.GetInt32(0);
                    info.单位ID = sdr.GetInt32(1);
                    info.单位类型 = sdr.GetString(2);
                    info.期初应收 = sdr.GetDecimal(3);
                    info.期初应付 = sdr.GetDecimal(4);
                    info.应收金额 = sdr.GetDecimal(5);
                    info.应付金额 = sdr.GetDecimal(6);
                    info.品牌ID = Convert.ToInt32(sdr["品牌ID"]);
                }
            }
            finally
            {
                sdr.Close();
            }
            return info;
        }


        
        /// <summary>
        /// Matches unit and brand but not type, so for a unit stored as both supplier and customer
        /// under one brand, whichever row comes first is returned.
        /// </summary>
        public static 应收应付 GetInfoByDidAndBrandID(int did, int brandId,IConnection conn)
        {
            string sql = string.Format("SELECT * FROM {0} WHERE 单位ID = {1} AND 品牌ID={2}", TABLENAME, did,brandId);
            IDataReader sdr = conn.ExecuteReader(sql);
            应收应付 info = null;
            try
            {
                if (sdr.Read())
                {
                    info = new 应收应付();
                    info.ID = sdr.GetInt32(0);
                    info.单位ID = sdr.GetInt32(1);
                    info.单位类型 = sdr.GetString(2);
                    info.期初应收 = sdr.GetDecimal(3);
                    info.期初应付 = sdr.GetDecimal(4);
                    info.应收金额 = sdr.GetDecimal(5);
                    info.应付金额 = sdr.GetDecimal(6);
                    info.品牌ID = Convert.ToInt32(sdr["品牌ID"]);
                }
            }
            finally
            {
                sdr.Close();
            }
            return info;
        }




        /// <summary>
        /// 已单位ID查询相关所有
        /// </summary>
        /// <param name="did"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetAllListByDid(int did, IConnection conn)
        {
            string sql = string.Format("select * from {0} where 单位ID={1}", TABLENAME, did);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 判断指定的单位是否存在应收应付
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="utype"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int IsExitsUnits(int uid, string utype, IConnection conn)
        {
            // Returns the row count rather than a flag, and 0 when the scalar is null or DBNull.
            string sql = string.Format("SELECT COUNT(*) FROM {0} WHERE 单位ID = {1} AND 单位类型 = '{2}'", TABLENAME, uid, Quote(utype));
            object fcount = conn.ExecuteScalar(sql);
            if (fcount != null && fcount != DBNull.Value)
            {
                return int.Parse(fcount.ToString());
            }
            return 0;
        }

        /// <summary>
        /// 更新应收应付
        /// </summary>
        /// <param name="type"></param>
        /// <param name="money"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int UpdateMoney(int unitid,int type,decimal money, IConnection conn)
        {
            string sql = string.Empty;
            // type 1 moves a supplier's 应付金额 and any other value moves a customer's 应收金额. The
            // money is added, so 500 plus -120 leaves 380.
            if (type == 1)
            {
                sql = string.Format("UPDATE {0} SET 应付金额 = 应付金额 + {1} WHERE 单位ID = {2} AND 单位类型 = '供货商'", TABLENAME, money,unitid);
            }
            else
            {
                sql = string.Format("UPDATE {0} SET 应收金额 = 应收金额 + {1} WHERE 单位ID = {2} AND 单位类型 = '经销商'", TABLENAME, money, unitid);
            }
            return conn.ExecuteNoneQuery(sql);
        }
        /// <summary>
        /// 根据单位ID重新设置应收与应付金额
        /// </summary>
        /// <param name="unitid"></param>
        /// <param name="yingshou"></param>
        /// <param name="yingfu"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int UpdateMoney(int unitid, decimal yingshou, decimal yingfu, IConnection conn)
        {
            // Sets both amounts outright on every row of the unit, across all types and brands.
            string sql = string.Format("UPDATE {0} SET 应收金额={1},应付金额={2} WHERE 单位ID = {3}", TABLENAME,yingshou,yingfu,unitid);
            return conn.ExecuteNoneQuery(sql);
        }

        public static int UpdateMoney(int unitid, int brandId, decimal yingshou, decimal yingfu, IConnection conn)
        {
            // As above, but limited to the unit's rows for one brand.
            string sql = string.Format("UPDATE {0} SET 应收金额={1},应付金额={2} WHERE 单位ID = {3} AND 品牌ID={4}", TABLENAME, yingshou, yingfu, unitid,brandId);
            return conn.ExecuteNoneQuery(sql);
        }

        /// <summary>
        /// 获取供应商列表
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetSupplierList(IConnection conn)
        {
            string sql = string.Format("SELECT {0}.* ,{1}.名称 AS 供货商名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.单位ID = {1}.ID) WHERE {0}.单位类型 = '{2}'", TABLENAME, 商家信息.TABLENAME, "供货商");
            return conn.ExecuteTable(sql);
        }

        public static DataTable GetSupplierList(string SupplierID, IConnection conn)
        {
            // SupplierID is a comma-separated ID list placed inside IN (...) as given; "3,7" keeps
            // units 3 and 7.
            string sql = string.Format("SELECT {0}.* ,{1}.名称 AS 供货商名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.单位ID = {1}.ID) WHERE {0}.单位类型 = '{2}' AND {0}.单位ID IN ({3})", TABLENAME, 商家信息.TABLENAME, "供货商",SupplierID);
            return conn.ExecuteTable(sql);
        }

        public static DataTable GetNullSupplierList(string SupplierID, IConnection conn)
        {
            // The complement of the list above: suppliers whose unit ID is not in the list. The
            // joined name keeps its plain column name 名称 here.
            string sql = string.Format("SELECT {0}.* ,{1}.名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.单位ID = {1}.ID) WHERE {0}.单位类型 = '{2}' AND {0}.单位ID NOT IN ({3})", TABLENAME, 商家信息.TABLENAME, "供货商", SupplierID);
            return conn.ExecuteTable(sql);
        }


        /// <summary>
        /// 获取客户列表
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetCustomerList(IConnection conn)
        {
            string sql = string.Format("SELECT {0}.* ,{1}.名称 AS 客户名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.单位ID = {1}.ID) WHERE {0}.单位类型 = '{2}'", TABLENAME, 商家信息.TABLENAME, "经销商");
            return conn.ExecuteTable(sql);
        }

        public static DataTable GetCustomerList(string CustomerID, IConnection conn)
        {
            string sql = string.Format("SELECT {0}.* ,{1}.名称 AS 客户名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.单位ID = {1}.ID) WHERE {0}.单位类型 = '{2}' AND {0}.单位ID IN ({3})", TABLENAME, 商家信息.TABLENAME, "经销商", CustomerID);
            return conn.ExecuteTable(sql);
        }

        public static DataTable GetNullCustomerList(string CustomerID, IConnection conn)
        {
            string sql = string.Format("SELECT {0}.* ,{1}.名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.单位ID = {1}.ID) WHERE {0}.单位类型 = '{2}' AND {0}.单位ID NOT IN ({3})", TABLENAME, 商家信息.TABLENAME, "经销商", CustomerID);
            return conn.ExecuteTable(sql);
        }


        /// <summary>
        /// 查找特定供应商的应收应付上限
        /// </summary>
        /// <param name="SupplierID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static decimal GetYingShouYingFu(int SupplierID, int type, string UnitType, IConnection conn)
        { 
            string sql = string.Empty;
            // Here type 1 selects 应收上限 and anything else 应付上限, whereas in UpdateMoney type 1 means
            // the payable side.
            if (type == 1)
            {
                sql = string.Format("SELECT 应收上限 FROM {0} WHERE 单位ID = {1} AND 单位类型 = '{2}'", TABLENAME, SupplierID, Quote(UnitType));
            }
            else
            {
                sql = string.Format("SELECT 应付上限 FROM {0} WHERE 单位ID = {1} AND 单位类型 = '{2}'", TABLENAME, SupplierID, Quote(UnitType));
            }
            object limit = conn.ExecuteScalar(sql);
            // 0 comes back both for a missing row and for a null limit.
            if (limit != null && limit != DBNull.Value)
            {
                return decimal.Parse(limit.ToString());
            }
            return 0;
        }

        /// <summary>
        /// 更新应收应付上限
        /// </summary>
        /// <param name="YingShou"></param>
        /// <param name="YingFu"></param>
        /// <param name="SupplierID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int UpdateYingShouYingFu(decimal YingShou, decimal YingFu, int SupplierID,string UnitType, IConnection conn)
        {
            try
            {
                string SQL;
                // A zero argument leaves that limit as stored, so this method cannot set a limit
                // to 0. Each non-zero limit gets its own UPDATE.
                if (YingShou != 0)
                {
                    SQL = string.Format("UPDATE {0} SET 应收上限 = {1} WHERE 单位ID = {2} AND 单位类型 ='{3}'", TABLENAME, YingShou, SupplierID, Quote(UnitType));
                    conn.ExecuteNoneQuery(SQL);
                }
                if (YingFu != 0)
                {
                    SQL = string.Format("UPDATE {0} SET 应付上限 = {1} WHERE 单位ID = {2} AND 单位类型 ='{3}'", TABLENAME, YingFu, SupplierID, Quote(UnitType));
                    conn.ExecuteNoneQuery(SQL);
                }
                // Returns 1 after both statements. Any exception gives -1, and the method does not
                // undo an UPDATE that ran before the failure.
                return 1;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// 获取符合条件的应收应付记录
        /// </summary>
        /// <param name="beginyingfu"></param>
        /// <param name="endyingfu"></param>
        /// <param name="beginyingshou"></param>
        /// <param name="endyingshou"></param>
        /// <param name="type"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetListByMoney(decimal beginyingfu, decimal endyingfu,decimal beginyingshou,decimal endyingshou,string type, IConnection conn)
        {
            // The inner join drops rows with no matching 商家信息 unit. A row qualifies when either
            // amount lies in its inclusive range. With an 应收 range of 0 to 1000 and an 应付 range of
            // 5000 to 9000, a row with 应收金额 200 and 应付金额 0 is kept.
            string sql = string.Format("SELECT {0}.*,{1}.名称 FROM ({0} INNER JOIN {1} ON {0}.单位ID = {1}.ID) WHERE (({0}.应收金额 >= {2} and {0}.应收金额 <= {3}) OR ({0}.应付金额 >= {4} AND {0}.应付金额 <= {5})) AND 单位类型 = '{6}'", TABLENAME,商家信息.TABLENAME,beginyingshou,endyingshou,beginyingfu,endyingfu,Quote(type));
            return conn.ExecuteTable(sql);
        }


        /// <summary>
        /// 设置期初应收/期初应付: the running amounts move by the same change.
        /// </summary>
        public static int UpdateBeginMoney(int ID, decimal yingshou, decimal yingfu, IConnection conn)
        {
            // Each SET expression reads the values from before the UPDATE, so a running amount
            // moves by the new opening minus the old one. 应收金额 250 with 期初应收 100, set to 150,
            // becomes 300. The new amounts are passed twice because they occur under two names,
            // and the parameters follow the order in which the names appear in the text.
            string sql = string.Format("UPDATE {0} SET 应收金额 = 应收金额 + @应收金额 - 期初应收, 应付金额 = 应付金额 + @应付金额 - 期初应付, 期初应收 = @期初应收, 期初应付 = @期初应付 WHERE ID = @ID", TABLENAME);
            conn.AddParameter("应收金额", yingshou);
            conn.AddParameter("应付金额", yingfu);
            conn.AddParameter("期初应收", yingshou);
            conn.AddParameter("期初应付", yingfu);
            conn.AddParameter("ID", ID);
            return conn.ExecuteNoneQuery(sql);
        }

        /// <summary>
        /// Posted lines of one unit kind dated up to enddate, oldest first. 供货商: 进货单 adds, 进货退货单 and 付款单
        /// take off; 经销商: 销售单 adds, 销售退货单 and 收款单 take off. unitid and brandid 0 take all.
        /// </summary>
        public static DataTable GetAccountList(string utype, int unitid, int brandid, string enddate, IConnection conn)
        {
            // Any utype other than 供货商 is handled as the customer side.
            bool supplier = utype == "供货商";
            // Indexed by 单据类型, so position 0 is 销售单, 1 销售退货单, 2 进货单 and 3 进货退货单.
            string[] names = { "销售单", "销售退货单", "进货单", "进货退货单" };
            DataTable dt = new DataTable(TABLENAME);
            dt.Columns.Add("日期", typeof(DateTime));
            dt.Columns.Add("单据编号");
            dt.Columns.Add("单据类型");
            dt.Columns.Add("单位ID", typeof(int));
            dt.Columns.Add("品牌ID", typeof(int));
            dt.Columns.Add("增加", typeof(decimal));
            dt.Columns.Add("减少", typeof(decimal));
            // Fetches bills from the earliest date passed up to enddate. The statement and summary
            // split them at begindate themselves.
            foreach (DataRow r in 商品单据.GetCustomerAccountList(unitid, supplier ? "2,3" : "0,1", "1900-01-01", enddate, conn).Rows)
            {
                int kind = Convert.ToInt32(r["单据类型"]);
                decimal money = Convert.ToDecimal(r["应收金额"]);
                bool plus = kind == 0 || kind == 2;
                // Values follow the column order above, so a 进货退货单 of 300 lands as 增加 0 and 减少
                // 300.
                dt.Rows.Add(r["销售日期"], r["单据编号"], names[kind], r["商家ID"], r["品牌ID"], plus ? money : 0, plus ? 0 : money);
            }
            DataTable pays = supplier ? 付款单.GetSupplierAccountList(unitid, "1900-01-01", enddate, conn) : 收款单.GetCustomerAccountList(unitid, "1900-01-01", enddate, conn);
            foreach (DataRow r in pays.Rows)
            {
                // Payments and receipts always go to 减少, with 增加 0.
                dt.Rows.Add(r[supplier ? "付款日期" : "收款日期"], r["单据编号"], supplier ? "付款单" : "收款单", r[supplier ? "收款单位ID" : "付款单位ID"], r["品牌ID"], 0, r[supplier ? "付款金额" : "收款总金额"]);
            }
            // Filters by brand only when brandid is above 0, sorts by 日期 and copies the view into
            // a new table.
            return new DataView(dt, brandid > 0 ? "品牌ID=" + brandid : "", "日期", DataViewRowState.CurrentRows).ToTable();
        }

        /// <summary>
        /// Account statement of one unit (brandid 0: all its brands) over a period: first a 上期结余 row (its opening
        /// amount plus the lines before the period), then the period's lines, each with the running 余额.
        /// </summary>
        public static DataTable GetAccountStatement(string utype, int unitid, int brandid, string begindate, string enddate, IConnection conn)
        {
            // begindate must parse as a date. balance starts as the sum of the opening amounts of
            // the unit's rows for the brand, or of all its rows when brandid is 0, whatever their
            // type.
            DateTime begin = Convert.ToDateTime(begindate);
            decimal balance = 0;
            foreach (DataRow r in GetAllListByDid(unitid, conn).Select(brandid > 0 ? "品牌ID=" + brandid : ""))
            {
                balance += Convert.ToDecimal(r[utype == "供货商" ? "期初应付" : "期初应收"]);
            }
            DataTable lines = GetAccountList(utype, unitid, brandid, enddate, conn);
            // 余额 is added before Clone so the copy carries the column and ImportRow keeps each
            // line's running value.
            lines.Columns.Add("余额", typeof(decimal));
            DataTable dt = lines.Clone();
            // The opening row is dated at begindate, with 增加 and 减少 both 0.
            DataRow first = dt.Rows.Add(begin, "", "上期结余", unitid, brandid, 0, 0, balance);
            foreach (DataRow r in lines.Rows)
            {
                // Lines arrive sorted by date, so the balance runs in date order, and lines before
                // begindate only move the opening row. An opening amount of 100 and an earlier +50
                // make 上期结余 150; period lines of +30 and -20 then show 180 and 160.
                balance += (decimal)r["增加"] - (decimal)r["减少"];
                if ((DateTime)r["日期"] < begin)
                {
                    first["余额"] = balance;
                    continue;
                }
                r["余额"] = balance;
                dt.ImportRow(r);
            }
            return dt;
        }

        /// <summary>
        /// One row per unit and brand of the kind (名称, 品牌): 上期结余 (opening amount plus the lines before the period), the
        /// period's 增加 and 减少, and the 余额 at its end.
        /// </summary>
        public static DataTable GetAccountSummary(string utype, string begindate, string enddate, IConnection conn)
        {
            DateTime begin = Convert.ToDateTime(begindate);
            bool supplier = utype == "供货商";
            DataTable lines = GetAccountList(utype, 0, 0, enddate, conn);
            DataTable dt = new DataTable(TABLENAME);
            dt.Columns.Add("单位ID", typeof(int));
            dt.Columns.Add("名称");
            dt.Columns.Add("品牌ID", typeof(int));
            dt.Columns.Add("品牌");
            dt.Columns.Add("上期结余", typeof(decimal));
            dt.Columns.Add("增加", typeof(decimal));
            dt.Columns.Add("减少", typeof(decimal));
            dt.Columns.Add("余额", typeof(decimal));
            foreach (DataRow u in (supplier ? GetSupplierList(conn) : GetCustomerList(conn)).Rows)
            {
                // Each unit row of the type supplies its own opening amount and is matched to the
                // lines by unit and brand. A unit with two brands therefore gives two summary
                // rows.
                decimal before = Convert.ToDecimal(u[supplier ? "期初应付" : "期初应收"]), plus = 0, minus = 0;
                foreach (DataRow r in lines.Select("单位ID=" + u["单位ID"] + " and 品牌ID=" + u["品牌ID"]))
                {
                    if ((DateTime)r["日期"] < begin)
                    {
                        before += (decimal)r["增加"] - (decimal)r["减少"];
                    }
                    else
                    {
                        plus += (decimal)r["增加"];
                        minus += (decimal)r["减少"];
                    }
                }
                // The brand name is looked up once per row. 余额 is 上期结余 plus 增加 minus 减少, e.g. 150
                // + 30 - 20 = 160.
                dt.Rows.Add(u["单位ID"], u[supplier ? "供货商名称" : "客户名称"], u["品牌ID"], 商品属性.GetNameByID(Convert.ToInt32(u["品牌ID"]), conn), before, plus, minus, before + plus - minus);
            }
            return dt;
        }

        public static DataTable GetListByBrandID(int brandId,IConnection conn)
        {
            string sql = string.Format("select * from {0} where 品牌ID={1}", TABLENAME, brandId);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// Every receivable/payable row with the unit's name (名称) and the brand's name (品牌),
        /// ordered by unit type and name.
        /// </summary>
        public static DataTable GetAllList(IConnection conn)
        {
            // The left joins keep rows whose unit or brand is missing, with those names null.
            string sql = string.Format("SELECT {0}.*,{1}.名称,{2}.名称 AS 品牌 FROM (({0} LEFT OUTER JOIN {1} ON {0}.单位ID = {1}.ID) LEFT OUTER JOIN {2} ON {0}.品牌ID = {2}.ID) ORDER BY {0}.单位类型,{1}.名称", TABLENAME, 商家信息.TABLENAME, 商品属性.TABLENAME);
            return conn.ExecuteTable(sql);
        }
	}
}
