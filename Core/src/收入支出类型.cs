/*
 * Maintains the income and expense categories. Each row has a 名称 and a boolean 类型, and the query
 * methods select by kind through CBool of an integer, so 0 means false and any other number means
 * true. Add, Update and Delete change one row by ID. The lookups translate between ID and name and
 * return 0 or an empty string when nothing matches. The two count methods let a caller test
 * whether a name is already taken before saving.
 */
using System;
using System.Linq;
using System.Text;
using ValriZo.Data;
using System.Data;

namespace Core
{
    /// <summary>
    /// 收入支出类型
    /// </summary>
    public class 收入支出类型
    {
        public static readonly string TABLENAME = "服装销售_收入支出类型";
        public int ID;
        /// <summary>
        /// 名称
        /// </summary>
        public string 名称;
        /// <summary>
        /// 类型
        /// </summary>
        public bool 类型;

        /// <summary>
        /// 增加收入类型
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public int Add(IConnection conn)
        {
            conn.AddParameter("名称", 名称);
            conn.AddParameter("类型", 类型);
            if (conn.Insert(TABLENAME) > 0)
            {
                // Returns the new ID after a successful insert, otherwise 0.
                return Convert.ToInt32(conn.ExecuteScalar("SELECT @@IDENTITY"));
            }

            return 0;
        }

        /// <summary>
        /// 修改收入类型
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public int Update(IConnection conn)
        {
            conn.AddParameter("名称", 名称);
            conn.AddParameter("类型", 类型);
            // Overwrites 名称 and 类型 on the row whose ID equals this instance's ID, so ID must
            // already hold the stored key.
            return conn.Update(TABLENAME, "ID = " + ID);
        }

        /// <summary>
        /// 删除收入支出类型
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int Delete(int ID, IConnection conn)
        {
            return conn.Delete(TABLENAME, "ID = " + ID);
        }

        /// <summary>
        /// 收入支出类型信息
        /// </summary>
        /// <param name="_id"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static 收入支出类型 GetInfo(int _id, IConnection conn)
        {
            string sql = string.Format("SELECT * FROM {0} WHERE ID = {1}", 收入支出类型.TABLENAME, _id);
            收入支出类型 info = null;
            IDataReader reader = conn.ExecuteReader(sql);
            try
            {
                // Reads by column position (0 ID, 1 名称, 2 类型). An ID with no row returns null, and
                // the finally block closes the reader on every path.
                if (reader.Read())
                {
                    info = new 收入支出类型();
                    info.ID = reader.GetInt32(0);
                    info.名称 = reader.GetString(1);
                    info.类型 = reader.GetBoolean(2);
                }
            }
            finally
            {
                reader.Close();
            }
            return info;
        }

        /// <summary>
        /// 获取收入支出类型列表
        /// </summary>
        /// <param name="_type"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetList(int _type, IConnection conn)
        {
            // For example, _type 1 produces 类型=CBool(1) and returns the true rows, while 0 returns
            // the false rows.
            string sql = string.Format("SELECT * FROM {0} WHERE 类型=CBool({1}) ", 收入支出类型.TABLENAME, _type);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 按名称获取收入支出类型列表
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetNameList(IConnection conn)
        {
            // Returns only the 名称 column for the categories of both kinds. There is no ORDER BY,
            // so the row order is whatever the database returns.
            string sql = string.Format("SELECT 名称 FROM {0}", 收入支出类型.TABLENAME);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 按名称获取ID
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int GetIDByName(string Name, IConnection conn)
        {
            // Each single quote is doubled so that the name stays inside the quoted literal. A
            // null name stays null.
            string safeName = Name == null ? null : Name.Replace("'", "''");
            string sql = string.Format("SELECT ID FROM {0} WHERE 名称='{1}'", TABLENAME, safeName);
            object obj = conn.ExecuteScalar(sql);
            if (obj != null && obj != DBNull.Value)
            {
                // A name with no match gives 0.
                return Convert.ToInt32(obj);
            }
            return 0;
        }

        /// <summary>
        /// 按ID获取名称
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static string GetNameById(int Id, IConnection conn)
        {
            string sql = string.Format("select 名称 from {0} where ID={1}", TABLENAME, Id);
            object obj = conn.ExecuteScalar(sql);
            if (obj != null && obj != DBNull.Value)
            {
                return Convert.ToString(obj);
            }
            return "";
        }

        /// <summary>
        /// 判断名称是否重复
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int IsExitsCostsTypeName(string Name, IConnection conn)
        {
            string safeName = Name == null ? null : Name.Replace("'", "''");
            // Counts only rows with 类型 true, so a name used by a category of the other kind is not
            // counted here. The result is the number of matches, 0 when there are none.
            string sql = string.Format("SELECT COUNT(*) FROM {0} WHERE 名称 = '{1}' and 类型=true", 收入支出类型.TABLENAME, safeName);
            object obj = conn.ExecuteScalar(sql);
            if (obj != null && obj != DBNull.Value)
            {
                return int.Parse(obj.ToString());
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 判断名称是否重复
        /// </summary>
        /// <param name="type"></param>
        /// <param name="Name"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int IsExitsCostsTypeDubleName(int type, string Name, IConnection conn)
        {
            string safeName = Name == null ? null : Name.Replace("'", "''");
            // The same count limited to the given kind: type 0 checks the false categories and any
            // other number the true ones. A result above 0 means the name is already taken for
            // that kind.
            string sql = string.Format("SELECT COUNT(*) FROM {0} WHERE 名称 = '{1}' and 类型=CBool({2}) ", 收入支出类型.TABLENAME, safeName, type);
            object obj = conn.ExecuteScalar(sql);
            if (obj != null && obj != DBNull.Value)
            {
                return int.Parse(obj.ToString());
            }
            else
            {
                return 0;
            }
        }
    }
}
