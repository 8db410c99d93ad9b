/*
 * Stores named attributes in 服装销售_商品属性, each tagged with an integer 属性类型 that groups them. Lists
 * are fetched one type at a time, while name lookups and existence checks match the name across
 * all types.
 */
using System;
using System.Data;
using ValriZo.Data;

namespace Core
{
    public class 商品属性
    {
        public int ID;
        /// <summary>
        /// Selects which attribute list a row belongs to; GetList filters on it.
        /// </summary>
        public int 属性类型;
        public string 名称;
        public static readonly string TABLENAME = "服装销售_商品属性";
        /// <summary>
        /// 增加一个
        /// </summary>
        /// <returns></returns>
        public int Add(IConnection conn)
        {
            // The parameters go onto conn just before Insert, which writes them as the new row's
            // columns; ID is not passed.
            conn.AddParameter("名称", this.名称);
            conn.AddParameter("属性类型", this.属性类型);
            return conn.Insert(商品属性.TABLENAME);
        }
        public int Update(IConnection conn)
        {
            conn.AddParameter("名称", this.名称);
            conn.AddParameter("属性类型", this.属性类型);
            // Only the row whose ID equals this.ID is changed, and both name and type are
            // overwritten.
            return conn.Update(商品属性.TABLENAME, "ID = " + this.ID);
        }
        /// <summary>
        /// 根据ID删除
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static int Delete( int ID, IConnection conn)
        {
            return conn.Delete(商品属性.TABLENAME, "ID = " + ID);
        }

        /// <summary>
        /// 根据属性类型返回列表
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="_type"></param>
        /// <returns></returns>
        public static DataTable GetList( int _type, IConnection conn)
        {
            // _type is formatted into the SQL as a plain number, so it needs no quoting.
            string strsql = string.Format("SELECT * FROM {0} WHERE 属性类型={1}", TABLENAME, _type);
            return conn.ExecuteTable(strsql);
        }
        /// <summary>
        /// 根据名称返回ID
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int GetIDByName(string Name, IConnection conn)
        {
            // The name is matched regardless of 属性类型, so a name used under two types returns
            // whichever ID the query yields first; 0 when not found.
            string strsql = string.Format("SELECT ID FROM {0} WHERE 名称 = '{1}'", TABLENAME, (Name ?? "").Replace("'", "''"));
            object result = conn.ExecuteScalar(strsql);
            if (result != null && result != DBNull.Value)
                return Int32.Parse(result.ToString());
            return 0;
        }

        /// <summary>
        /// 根据ID返回名称
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static string GetNameByID(int ID, IConnection conn)
        {
            string strsql = string.Format("SELECT 名称 FROM {0} WHERE ID = {1}", TABLENAME, ID);
            object result = conn.ExecuteScalar(strsql);
            if (result != null && result != DBNull.Value)
                return result.ToString();
            return "";
        }
        /// <summary>
        /// 判断名称是否存在
        /// </summary>
        /// <param name="UnitName"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int IsExitsUnitName(string UnitName, IConnection conn)
        {
            // Counts rows with this name across all types; an apostrophe in the name is doubled
            // before it goes into the SQL.
            string strsql = string.Format("SELECT COUNT(*) FROM {0} WHERE 名称 = '{1}'", TABLENAME, (UnitName ?? "").Replace("'", "''"));
            object result = conn.ExecuteScalar(strsql);
            if (result != null && result != DBNull.Value)
                return Int32.Parse(result.ToString());
            return 0;
        }
    }
}
