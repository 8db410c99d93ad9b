using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ValriZo.Data;

namespace Core
{
    /// <summary>
    /// 商品售价
    /// </summary>
    public class 商品售价
    {

        public static readonly string TABLENAME = "服装销售_商品售价";

        public int ID;
        /// <summary>
        /// 商品编号
        /// </summary>
        public int 商品ID;

        public int 客户等级ID;
        /// <summary>
        /// 批发价
        /// </summary>
        public decimal 批发价;
        /// <summary>
        /// 零售价
        /// </summary>
        public decimal 零售价;
        
        /// <summary>
        /// 添加商品售价
        /// </summary>
        /// <returns></returns>
        public int Add(IConnection conn)
        {
            conn.AddParameter("商品ID", this.商品ID);
            conn.AddParameter("客户等级ID", this.客户等级ID);
            conn.AddParameter("批发价", this.批发价);
            conn.AddParameter("零售价", this.零售价);
            return conn.Insert(TABLENAME);
        }

        public int Update(IConnection conn)
        {
            conn.AddParameter("商品ID", this.商品ID);
            conn.AddParameter("客户等级ID", this.客户等级ID);
            conn.AddParameter("批发价", this.批发价);
            conn.AddParameter("零售价", this.零售价);
            
            return conn.Update(TABLENAME, "ID = " + this.ID);
        }

        /// <summary>
        /// 删除商品售价
        /// </summary>
        /// <param name="ProductID"></param>
        /// <returns></returns>
        public static int Delete(int ProductID, IConnection conn)
        {
            return conn.Delete(TABLENAME, "商品ID = "+ProductID);
        }

        /// <summary>
        /// 根据商品编获取商品售价
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetListByProID(int ID,IConnection conn)
        {
            string sql = string.Format("SELECT * FROM {0} WHERE 商品ID ={1}", TABLENAME, ID);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 获取某商品某客户等级的批发价
        /// </summary>
        /// <param name="ProductID"></param>
        /// <param name="LevelID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static decimal GetPiFaPrice(int ProductID, int LevelID, IConnection conn)
        {
            string sql = String.Format("SELECT 批发价 FROM {0} WHERE 商品ID = {1} AND 客户等级ID = {2}", TABLENAME, ProductID, LevelID);
            
            object _obj = conn.ExecuteScalar(sql);
            if (_obj != null && _obj != DBNull.Value)
            {
                return decimal.Parse(_obj.ToString());
            }
            return 0;
        }

        /// <summary>
        /// Every product with its prices for one customer level: 商品ID, 商品编号, 商品名称, ID (the price
        /// row, null when the product has none for the level), 批发价, 零售价.
        /// </summary>
        public static DataTable GetListByLevelID(int LevelID, IConnection conn)
        {
            string sql = string.Format("SELECT a.ID AS 商品ID,a.商品编号,a.商品名称,b.ID,b.批发价,b.零售价 FROM ({0} a LEFT OUTER JOIN (SELECT * FROM {1} WHERE 客户等级ID = ?) b ON a.ID = b.商品ID) ORDER BY a.商品编号", 商品信息.TABLENAME, TABLENAME);
            conn.AddParameter("客户等级ID", LevelID);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 商品调价 in one transaction: a price with an ID is updated, one without is added. False, and
        /// nothing saved, when there are none, one lacks product or level, or a price is below 0.
        /// </summary>
        public static bool Save(List<商品售价> prices, IConnection conn)
        {
            if (prices.Count == 0 || prices.Any(p => p.商品ID <= 0 || p.客户等级ID <= 0 || p.批发价 < 0 || p.零售价 < 0))
                return false;
            return Trans.Run(conn, () => prices.All(p => (p.ID > 0 ? p.Update(conn) : p.Add(conn)) == 1));
        }
    }
}
