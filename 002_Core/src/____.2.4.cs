using System;
using System.Data;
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
        /// <param name="ID"></param>
        /// <returns></returns>
        public static int Delete(int ID, IConnection conn)
        {
            return conn.Delete(TABLENAME, "商品ID = "+ID +"");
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
    }
}
