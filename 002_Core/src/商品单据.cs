using System;
using System.Data;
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

        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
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
            string sql = string.Format("select * from {0} where 商家ID={1}", TABLENAME, did);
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
            string sql = string.Format("select distinct 商家ID from {0} where 单据类型 in ({1}) and 过账=CBool(1) and 销售日期>=CDate('{2}') and 销售日期<=CDate('{3}')", TABLENAME, billtypes, SqlText(begindate), SqlText(enddate));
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
            string sql = string.Format("select * from {0} where 单据类型 in ({1}) and 过账=CBool(1) and 销售日期>=CDate('{2}') and 销售日期<=CDate('{3}')", TABLENAME, SqlText(billtypes), SqlText(begindate), SqlText(enddate));
            if (suppid > 0)
            {
                sql += " and 商家ID=" + suppid;
            }
            return conn.ExecuteTable(sql);
        }
    }
}
