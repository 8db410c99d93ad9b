using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using ValriZo.Data;

namespace Core
{
    /// <summary>
    /// 库存信息
    /// </summary>
    public class 库存
    {
        public static readonly string TABLENAME = "服装销售_库存";

        public int ID;
        public int 仓库ID;
        public int 商品ID;
        public int 库存数量;
        public int 颜色ID;
        public int 尺码ID;
        public decimal 库存成本;

        public decimal 库存金额;


        /// <summary>
        /// 添加商品到仓库
        /// </summary>
        /// <returns></returns>
        public int Add(IConnection conn)
        {
            conn.AddParameter("仓库ID", this.仓库ID);
            conn.AddParameter("商品ID", this.商品ID);
            conn.AddParameter("库存数量", this.库存数量);
            conn.AddParameter("库存成本", this.库存成本);
            conn.AddParameter("颜色ID",this.颜色ID);
            conn.AddParameter("尺码ID",this.尺码ID);
            conn.AddParameter("库存金额", this.库存金额);
            return conn.Insert(TABLENAME);

        }
        public int Update(IConnection conn)
        {
            conn.AddParameter("仓库ID", this.仓库ID);
            conn.AddParameter("商品ID", this.商品ID);
            conn.AddParameter("库存数量", this.库存数量);
            conn.AddParameter("库存成本", this.库存成本);
            conn.AddParameter("颜色ID", this.颜色ID);
            conn.AddParameter("尺码ID", this.尺码ID);
            conn.AddParameter("库存金额", this.库存金额);
            return conn.Update(TABLENAME, "ID = " + this.ID);
        }
        /// <summary>
        /// 根据编号删除
        /// </summary>
        /// <param name="ID"></param>
        public static int Delete(int ID, IConnection conn)
        {
            return conn.Delete(TABLENAME, "ID  = " + ID);
        }

        /// <summary>
        /// 根据仓库编号删除
        /// </summary>
        /// <param name="ID"></param>
        public static int DeleteByStockId(int StockId, IConnection conn)
        {
            return conn.Delete(TABLENAME, "仓库ID= "+StockId);
        }


        /// <summary>
        /// 根据商品ID和仓库ID获取库存
        /// </summary>
        /// <param name="ProductID"></param>
        /// <param name="StockRoomID"></param>
        /// <returns></returns>
        public static 库存 GetInfo(int ProductID, int StockRoomID, int sizeid, int colorid,IConnection conn)
        {
            string sql = String.Format("SELECT * FROM {0} WHERE 商品ID = {1} AND 仓库ID = {2}", TABLENAME, ProductID, StockRoomID);
            sql += string.Format(" AND 颜色ID={0} AND 尺码ID={1}", colorid, sizeid);
            IDataReader reader = conn.ExecuteReader(sql);
            库存 _info = null;
            try
            {
                if (reader.Read())
                {
                    _info = new 库存();
                    _info.ID = reader.GetInt32(0);
                    _info.仓库ID = reader.GetInt32(1);
                    _info.商品ID = reader.GetInt32(2);
                    _info.颜色ID = reader.GetInt32(3);
                    _info.尺码ID = reader.GetInt32(4);
                    _info.库存数量 = reader.GetInt32(5);
                    _info.库存成本 = reader.GetDecimal(6);
                    _info.库存金额 = reader.GetDecimal(7);
                }
            }
            finally
            {
                reader.Close();
            }
            return _info;
        }

        /// <summary>
        /// 根据商品ID和仓库ID获取库存
        /// </summary>
        /// <param name="ProductID"></param>
        /// <param name="StockRoomID"></param>
        /// <returns></returns>
        public static DataTable GetListByProductIDAndStockRoomID(int ProductID, int StockRoomID, IConnection conn)
        {
            string sql = string.Format("SELECT * FROM {0} WHERE 商品ID = {1} AND 仓库ID = {2}", TABLENAME, ProductID, StockRoomID);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 获取库存成本
        /// </summary>
        /// <param name="ProductID"></param>
        /// <param name="StockRoomID"></param>
        /// <returns></returns>
        public static decimal GetMoneyByProductIDAndStockRoomID(int ProductID, int StockRoomID, IConnection conn)
        {
            string sql = String.Format("SELECT Top 1 库存成本 FROM {0} WHERE 商品ID = {1} AND 仓库ID = {2}", TABLENAME, ProductID, StockRoomID);
            object _obj = conn.ExecuteScalar(sql);
            return (_obj == null || _obj == DBNull.Value) ? 0 : Convert.ToDecimal(_obj);
        }

        /// <summary>
        /// 更新库存信息中的库存数量
        /// </summary>
        /// <param name="Number"></param>
        /// <returns></returns>
        public int UpdateStockNumber(IConnection conn)
        {
            conn.AddParameter("仓库ID", this.仓库ID);
            conn.AddParameter("商品ID", this.商品ID);
            conn.AddParameter("库存数量", this.库存数量);
            conn.AddParameter("库存成本", this.库存成本);
            conn.AddParameter("颜色ID", this.颜色ID);
            conn.AddParameter("尺码ID", this.尺码ID);
            conn.AddParameter("库存金额", this.库存金额);
            return conn.Update(TABLENAME, "ID = " + this.ID);
        }

        /// <summary>
        /// 判断某个仓库中是否存在某个商品
        /// </summary>
        /// <param name="ProductID"></param>
        /// <param name="StockRoomID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int IsExitsProduct(int ProductID, int StockRoomID, IConnection conn)
        {
            string sql = String.Format("SELECT COUNT(*) FROM {0} WHERE 仓库ID = {1} AND 商品ID = {2}", TABLENAME, StockRoomID, ProductID);
            
            object _obj = conn.ExecuteScalar(sql);
            if (_obj != null && _obj != DBNull.Value)
            {
                return int.Parse(_obj.ToString());
            }

            return 0;
        }

        /// <summary>
        /// 判断某个仓库中的商品是否有某个尺码与颜色
        /// </summary>
        /// <param name="ProductID"></param>
        /// <param name="StockRoomID"></param>
        /// <param name="SizeID"></param>
        /// <param name="ColorID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int IsExitsProduct(int ProductID, int StockRoomID,int SizeID,int ColorID, IConnection conn)
        {
            string sql = string.Format("SELECT COUNT(*) FROM {0} WHERE 仓库ID = {1} AND 商品ID = {2} AND 尺码ID={3} AND 颜色ID={4}", TABLENAME, StockRoomID, ProductID, SizeID, ColorID);

            object _obj = conn.ExecuteScalar(sql);
            if (_obj != null && _obj != DBNull.Value)
            {
                return int.Parse(_obj.ToString());
            }

            return 0;
        }

        /// <summary>
        /// 获取库存预警列表
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetStockAlarm(string StockRoomList, IConnection conn)
        {
            return new DataTable();
        }

        /// <summary>
        /// 获取库存预警列表
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetStockAlarm(int StockRoomID, IConnection conn)
        {
            return new DataTable();
        }

        /// <summary>
        /// 获取总库存
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetAllList(string StockRoomList, IConnection conn)
        {
            string sql = string.Format("SELECT {0}.商品ID,SUM({0}.库存数量) AS 库存数量,AVG({0}.库存成本) AS 库存成本,SUM({0}.库存金额) AS 库存金额,{1}.商品编号,{1}.商品名称 FROM ({0} INNER JOIN {1} ON {0}.商品ID = {1}.ID) WHERE {0}.仓库ID IN ({2})  GROUP BY {0}.商品ID,{1}.商品编号,{1}.商品名称", TABLENAME, 商品信息.TABLENAME, Regex.Replace(StockRoomList ?? "", "[^0-9,-]", ""));
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 获取总库存
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetAllList(int StockRoomID, IConnection conn)
        {
            string sql = string.Format("SELECT {0}.商品ID,SUM({0}.库存数量) AS 库存数量,AVG({0}.库存成本) AS 库存成本,SUM({0}.库存金额) AS 库存金额,{1}.商品编号,{1}.商品名称 FROM ({0} INNER JOIN {1} ON {0}.商品ID = {1}.ID) WHERE {0}.仓库ID = {2}  GROUP BY {0}.商品ID,{1}.商品编号,{1}.商品名称", TABLENAME, 商品信息.TABLENAME, StockRoomID);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 获取总库存
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetAllListBySizeAndColor(int StockRoomID, IConnection conn)
        {
            string sql = string.Format("SELECT {1}.ID AS 商品ID ,SUM({0}.库存数量) AS 库存数量,AVG({0}.库存成本) AS 库存成本,SUM({0}.库存金额) AS 库存金额,{1}.商品编号,{1}.商品名称,{3}.尺码名称,{4}.颜色名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.商品ID = {1}.ID) LEFT OUTER JOIN {3} ON {0}.尺码ID={3}.ID LEFT OUTER JOIN {4} ON {0}.颜色ID={4}.ID WHERE {0}.仓库ID = {2}  GROUP BY {1}.ID,{1}.商品编号,{1}.商品名称,{3}.尺码名称,{4}.颜色名称", TABLENAME, 商品信息.TABLENAME, StockRoomID,尺码.TABLENAME,颜色.TABLENAME);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 获取库存数据
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetAllListByRoomID(int roomID, IConnection conn)
        {
            string sql = string.Format("select a.商品编号,a.商品名称,b.* from ({0} a inner join (select 商品ID,sum(库存数量) as 库存数量,sum(库存金额) as 库存金额 from {1} where 仓库ID={2} group by 商品ID) b on a.ID=b.商品ID) ", 商品信息.TABLENAME, TABLENAME, roomID);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 商品的某个仓库或几个仓库的总数量
        /// </summary>
        /// <param name="ProductID"></param>
        /// <param name="StockList"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int GetStockNumber(int ProductID, string StockRoomList, IConnection conn)
        {
            string sql = String.Format("SELECT SUM(库存数量) FROM {0} WHERE 商品ID = {1} AND 仓库ID IN ({2})", TABLENAME, ProductID, Regex.Replace(StockRoomList ?? "", "[^0-9,-]", ""));
            object _obj = conn.ExecuteScalar(sql);
            if (_obj != null && _obj != DBNull.Value)
            {
                return int.Parse(_obj.ToString());
            }
            return 0;
        }

        /// <summary>
        /// 商品的某个库存余额
        /// </summary>
        /// <param name="ProductID"></param>
        /// <param name="StockRoomList"></param>
        /// <param name="isOnlyMatch"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int GetBeginNumber(int ProductID,int StockRoomID,int sizeid,int colorid, IConnection conn)
        {
            string sql = String.Format("SELECT 库存数量 FROM {0} WHERE 商品ID = {1} AND 仓库ID = {2}", TABLENAME, ProductID, StockRoomID);
            sql += string.Format(" AND 颜色ID={0} AND 尺码ID={1}",colorid,sizeid);
            object _obj = conn.ExecuteScalar(sql);
            if (_obj != null && _obj != DBNull.Value)
            {
                return int.Parse(_obj.ToString());
            }

           
            return 0;
        }


        /// <summary>
        /// 商品的某个库存余额
        /// </summary>
        /// <param name="ProductID"></param>
        /// <param name="StockRoomList"></param>
        /// <param name="isOnlyMatch"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int GetBeginNumber(int ProductID, string StockRoomList, int sizeid, int colorid, IConnection conn)
        {
            string sql = String.Format("SELECT SUM(库存数量) FROM {0} WHERE 商品ID = {1} AND 仓库ID IN({2})", TABLENAME, ProductID, Regex.Replace(StockRoomList ?? "", "[^0-9,-]", ""));
            sql += string.Format(" AND 颜色ID={0} AND 尺码ID={1}", colorid, sizeid);
            object _obj = conn.ExecuteScalar(sql);
            if (_obj != null && _obj != DBNull.Value)
            {
                return int.Parse(_obj.ToString());
            }

            return 0;
        }


        /// <summary>
        /// 商品在仓库总数
        /// </summary>
        /// <param name="ProductID"></param>
        /// <param name="StockRoomID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int GetStockNumber(int ProductID, int StockRoomID, IConnection conn)
        {
            string sql = String.Format("SELECT SUM(库存数量) FROM {0} WHERE 商品ID = {1} AND 仓库ID = {2}", TABLENAME, ProductID, StockRoomID);
            object _obj = conn.ExecuteScalar(sql);
            if (_obj != null && _obj != DBNull.Value)
            {
                return int.Parse(_obj.ToString());
            }
            return 0;
        }

        /// <summary>
        /// 更新商品在仓库的数量
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="Number"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int UpdateStockNumber(int ID, int Number, IConnection conn)
        {
            string sql = String.Format("UPDATE {0} SET 库存数量 = 库存数量 + {1} WHERE ID = {2}", TABLENAME, Number, ID);
            return conn.ExecuteNoneQuery(sql);
        }

        /// <summary>
        /// 根据仓件编号获取数据
        /// </summary>
        /// <param name="roomID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetProductListByRoomIDForReport(int roomID, IConnection conn)
        {
            string sql = string.Format("SELECT 商品ID,颜色ID,SUM(库存数量)AS 数量,SUM(库存金额)AS 金额 FROM {0} WHERE 仓库ID={1} GROUP BY 商品ID,颜色ID", TABLENAME, roomID);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 获取某仓库某个商品某个颜色某个尺码的数量
        /// </summary>
        /// <param name="roomID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int GetNumber(int roomID,int productId,int colorId,int sizeId, IConnection conn)
        {
            string sql = String.Format("SELECT 库存数量 AS 数量 FROM {0} WHERE 商品ID={1} AND 颜色ID={2} AND 尺码ID={3} AND 仓库ID={4}", TABLENAME, productId, colorId, sizeId, roomID);
            object _obj = conn.ExecuteScalar(sql);
            if (_obj != null && _obj != DBNull.Value)
            {
                return Convert.ToInt32(_obj);
            }
            return 0;
        }

        /// <summary>
        /// 根据仓库号获取数据条数
        /// </summary>
        /// <param name="RId"></param>
        /// <returns></returns>
        public static int GetNumByStockRoomId(int RId, IConnection conn)
        {
            string sql = String.Format("select count(*) from {0} where 仓库ID={1}", TABLENAME, RId);
            object _obj = conn.ExecuteScalar(sql);
            if (_obj != null && _obj != DBNull.Value)
            {
                return Convert.ToInt32(_obj);
            }
            return 0;
        }

        /// <summary>
        /// 根据商品编号获取库存信息
        /// </summary>
        /// <param name="ProductId"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetListByProductId(int ProductId, IConnection conn)
        {
            string sql = String.Format("select 仓库ID, sum(库存数量) as 库存数量,sum(库存金额) as 库存金额 from {0} where 商品ID={1} group by 仓库ID", TABLENAME, ProductId);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// Value of the stock in the own stock rooms (仓库类型 0): the sum of 库存金额.
        /// </summary>
        public static decimal GetStockMoney(IConnection conn)
        {
            string sql = string.Format("SELECT SUM({0}.库存金额) FROM ({0} INNER JOIN {1} ON {0}.仓库ID = {1}.ID) WHERE {1}.仓库类型 = 0", TABLENAME, 仓库信息.TABLENAME);
            object _obj = conn.ExecuteScalar(sql);
            return (_obj == null || _obj == DBNull.Value) ? 0 : Convert.ToDecimal(_obj);
        }

        /// <summary>
        /// Stock rows of a room with their product, colour and size names: ID, 商品ID, 商品编号, 商品名称,
        /// 颜色ID, 颜色名称, 尺码ID, 尺码名称, 库存数量, 库存成本.
        /// </summary>
        public static DataTable GetItemList(int roomID, IConnection conn)
        {
            string sql = string.Format("SELECT a.ID,a.商品ID,b.商品编号,b.商品名称,a.颜色ID,c.颜色名称,a.尺码ID,d.尺码名称,a.库存数量,a.库存成本 FROM ((({0} a INNER JOIN {1} b ON a.商品ID = b.ID) LEFT OUTER JOIN {2} c ON a.颜色ID = c.ID) LEFT OUTER JOIN {3} d ON a.尺码ID = d.ID) WHERE a.仓库ID = ? ORDER BY b.商品编号,c.颜色名称,d.尺码名称", TABLENAME, 商品信息.TABLENAME, 颜色.TABLENAME, 尺码.TABLENAME);
            conn.AddParameter("仓库ID", roomID);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// Adds number (negative takes away) to the stock row of a room, product, colour and size, making
        /// the row at the given cost when missing; the value moves at the row's cost, or by value when one
        /// is given (the cost then becomes the average). Returns the row.
        /// </summary>
        internal static 库存 AddNumber(int roomID, int productID, int colorID, int sizeID, int number, decimal cost, IConnection conn, decimal? value = null)
        {
            库存 s = GetInfo(productID, roomID, sizeID, colorID, conn)
                ?? new 库存 { 仓库ID = roomID, 商品ID = productID, 颜色ID = colorID, 尺码ID = sizeID, 库存成本 = cost };
            s.库存数量 += number;
            s.库存金额 += value ?? number * s.库存成本;
            if (value.HasValue && s.库存数量 > 0)
                s.库存成本 = Math.Round(s.库存金额 / s.库存数量, 2);
            if (s.ID == 0)
                s.Add(conn);
            else
                s.UpdateStockNumber(conn);
            return s;
        }

        /// <summary>
        /// 移仓调拨 in one transaction: each item's 库存数量 moves from one room to the other (same
        /// product, colour and size; a new row takes the source's cost). False, and nothing moved, when
        /// the rooms are the same, there are no items, a quantity is below 1, or an item would take more
        /// than the source room holds.
        /// </summary>
        public static bool Transfer(int fromRoomID, int toRoomID, List<库存> items, IConnection conn)
        {
            if (fromRoomID <= 0 || toRoomID <= 0 || fromRoomID == toRoomID || items.Count == 0 || items.Any(i => i.库存数量 <= 0))
                return false;
            return Trans.Run(conn, () => items.All(i =>
            {
                库存 from = AddNumber(fromRoomID, i.商品ID, i.颜色ID, i.尺码ID, -i.库存数量, 0, conn);
                AddNumber(toRoomID, i.商品ID, i.颜色ID, i.尺码ID, i.库存数量, from.库存成本, conn);
                return from.库存数量 >= 0;
            }));
        }
    }
}
