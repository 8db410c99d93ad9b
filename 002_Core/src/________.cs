using System;
using System.Data;

using ValriZo.Data;

namespace Core
{
	public class 客户销售记录录入
	{
		public static readonly string TABLENAME = "服装销售_客户销售记录录入";
       
		#region 数据成员
		public int ID;
		public int 商品ID;
		public int 仓库ID;
		public int 颜色ID;
		public int 尺码ID;
		public int 客户ID;
		public int 销售数量;
		public System.DateTime 录入日期;
		public System.DateTime 开始日期;
		public System.DateTime 结束日期;
        
		#endregion

		#region 添加/修改/删除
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
            string sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.商品ID,{1}.商品编号,{1}.商品名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.商品ID = {1}.ID) GROUP BY {0}.商品ID,{1}.商品编号,{1}.商品名称", TABLENAME,商品信息.TABLENAME);

            if (begindate != "")
            {
                if (enddate != "")
                {
                    sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.商品ID,{1}.商品编号,{1}.商品名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.商品ID = {1}.ID) WHERE {0}.开始日期 >= {2} AND {0}.结束日期 <= {3} GROUP BY {0}.商品ID,{1}.商品编号,{1}.商品名称", TABLENAME,商品信息.TABLENAME,begindate,enddate);
                }
                else
                {
                    sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.商品ID,{1}.商品编号,{1}.商品名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.商品ID = {1}.ID) WHERE {0}.开始日期 >= {2} GROUP BY {0}.商品ID,{1}.商品编号,{1}.商品名称", TABLENAME, 商品信息.TABLENAME, begindate);
                }
            }
            else if (enddate != "")
            {
                sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.商品ID,{1}.商品编号,{1}.商品名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.商品ID = {1}.ID)  WHERE {0}.结束日期 <= {2} GROUP BY {0}.商品ID,{1}.商品编号,{1}.商品名称", TABLENAME, 商品信息.TABLENAME, enddate);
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
            string sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.客户ID,{1}.商品编号,{1}.商品名称,{2}.颜色编号,{2}.颜色名称,{3}.尺码名称,{4}.名称 AS 客户名称 FROM (((({0} LEFT OUTER JOIN {1} ON {0}.商品ID = {1}.ID) LEFT OUTER JOIN {2} ON {0}.颜色ID = {2}.ID) LEFT OUTER JOIN {3} ON {0}.尺码ID = {3}.ID) LEFT OUTER JOIN {4} ON {0}.客户ID = {4}.ID) GROUP BY {0}.客户ID,{1}.商品编号,{1}.商品名称,{2}.颜色编号,{2}.颜色名称,{3}.尺码名称,{4}.名称", TABLENAME, 商品信息.TABLENAME,颜色.TABLENAME,尺码.TABLENAME,商家信息.TABLENAME);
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
            string sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.客户ID,{1}.名称 AS 客户名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.客户ID = {1}.ID) GROUP BY {0}.商品ID,{0}.客户ID,{1}.名称", TABLENAME, 商家信息.TABLENAME);
            if (begin != "")
            {
                if (end != "")
                {
                    sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.客户ID,{1}.名称 AS 客户名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.客户ID = {1}.ID) WHERE 开始日期 >= {2} AND 结束日期 <= {3} GROUP BY {0}.商品ID,{0}.客户ID,{1}.名称", TABLENAME, 商家信息.TABLENAME,begin,end);
                }
                else
                {
                    sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.客户ID,{1}.名称 AS 客户名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.客户ID = {1}.ID) WHERE 开始日期 >= {2} GROUP BY {0}.商品ID,{0}.客户ID,{1}.名称", TABLENAME, 商家信息.TABLENAME, begin);
                }
            }
            else if (end != "")
            {
                sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.客户ID,{1}.名称 AS 客户名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.客户ID = {1}.ID) WHERE 结束日期 <= {2} GROUP BY {0}.商品ID,{0}.客户ID,{1}.名称", TABLENAME, 商家信息.TABLENAME, end);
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
            string sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量 ,{0}.颜色ID,{0}.尺码ID,{1}.颜色编号,{1}.颜色名称,{2}.尺码名称 FROM (({0} LEFT OUTER JOIN {1} ON {0}.颜色ID = {1}.ID) LEFT OUTER JOIN {2} ON {0}.尺码ID = {2}.ID) WHERE 客户ID={3} GROUP BY {0}.颜色ID,{0}.尺码ID,{1}.颜色编号,{1}.颜色名称,{2}.尺码名称", TABLENAME, 颜色.TABLENAME, 尺码.TABLENAME,CustomerID);
            if (begin != "")
            {
                if (end != "")
                {
                    sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量 ,{0}.颜色ID,{0}.尺码ID,{1}.颜色编号,{1}.颜色名称,{2}.尺码名称 FROM (({0} LEFT OUTER JOIN {1} ON {0}.颜色ID = {1}.ID) LEFT OUTER JOIN {2} ON {0}.尺码ID = {2}.ID) WHERE {0}.开始日期 >= {3} AND 结束日期 <= {4} AND 客户ID={5} GROUP BY {0}.颜色ID,{0}.尺码ID,{1}.颜色编号,{1}.颜色名称,{2}.尺码名称", TABLENAME, 颜色.TABLENAME, 尺码.TABLENAME,begin,end,CustomerID);

                }
                else
                {
                    sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量 ,{0}.颜色ID,{0}.尺码ID,{1}.颜色编号,{1}.颜色名称,{2}.尺码名称 FROM (({0} LEFT OUTER JOIN {1} ON {0}.颜色ID = {1}.ID) LEFT OUTER JOIN {2} ON {0}.尺码ID = {2}.ID) WHERE {0}.开始日期 >= {3} AND 客户ID={4} GROUP BY {0}.颜色ID,{0}.尺码ID,{1}.颜色编号,{1}.颜色名称,{2}.尺码名称", TABLENAME, 颜色.TABLENAME, 尺码.TABLENAME,begin,CustomerID);
                }
            }
            else if (end != "")
            {
                sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量 ,{0}.颜色ID,{0}.尺码ID,{1}.颜色编号,{1}.颜色名称,{2}.尺码名称 FROM (({0} LEFT OUTER JOIN {1} ON {0}.颜色ID = {1}.ID) LEFT OUTER JOIN {2} ON {0}.尺码ID = {2}.ID) WHERE {0}.结束日期 <= {3} AND 客户ID= {4} GROUP BY {0}.颜色ID,{0}.尺码ID,{1}.颜色编号,{1}.颜色名称,{2}.尺码名称", TABLENAME, 颜色.TABLENAME, 尺码.TABLENAME,end,CustomerID);
            }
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
            string sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.商品ID,{1}.商品名称,{1}.商品编号 FROM ({0} LEFT OUTER JOIN {1} ON {0}.商品ID = {1}.ID) WHERE {0}.客户ID = {2} GROUP BY {0}.商品ID,{1}.商品名称,{1}.商品编号 ", TABLENAME, 商品信息.TABLENAME, CustomerID);
            if (begin != "")
            {
                if (end != "")
                {
                    sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.商品ID,{1}.商品名称,{1}.商品编号 FROM ({0} LEFT OUTER JOIN {1} ON {0}.商品ID = {1}.ID) WHERE {0}.客户ID = {2} AND {0}.开始日期 >= {3} AND {0}.结束日期 <= {4} GROUP BY {0}.商品ID,{1}.商品名称,{1}.商品编号 ", TABLENAME, 商品信息.TABLENAME, CustomerID,begin,end);
                }
                else
                {
                    sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.商品ID,{1}.商品名称,{1}.商品编号 FROM ({0} LEFT OUTER JOIN {1} ON {0}.商品ID = {1}.ID) WHERE {0}.客户ID = {2} AND {0}.开始日期 >= {3} GROUP BY {0}.商品ID,{1}.商品名称,{1}.商品编号 ", TABLENAME, 商品信息.TABLENAME, CustomerID,begin);
                }
            }
            else if (end != "")
            {
                sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.商品ID,{1}.商品名称,{1}.商品编号 FROM ({0} LEFT OUTER JOIN {1} ON {0}.商品ID = {1}.ID) WHERE {0}.客户ID = {2} AND {0}.结束日期 <= {3} GROUP BY {0}.商品ID,{1}.商品名称,{1}.商品编号 ", TABLENAME, 商品信息.TABLENAME, CustomerID, end);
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
            string sql = string.Format("SELECT SUM({0}.销售数量) AS 销售数量,{0}.商品ID,{1}.商品名称,{1}.商品编号 FROM ({0} LEFT OUTER JOIN {1} ON {0}.商品ID = {1}.ID) WHERE {0}.客户ID = {2} GROUP BY {0}.商品ID,{1}.商品名称,{1}.商品编号 ", TABLENAME, 商品信息.TABLENAME, CustomerID);
            return conn.ExecuteTable(sql);
        }

	}
}
