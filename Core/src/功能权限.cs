/*
 * Reads the function-permission table: the whole list, the 功能名称 for an ID, and the ID for a 功能名称.
 * Each lookup runs one scalar query and returns a fallback value, not an exception, when the row
 * or the value is missing.
 */
using System;
using ValriZo.Data;
using System.Data;

namespace Core
{
    /// <summary>
    /// 功能权限
    /// </summary>
    public class 功能权限
    {
        public static readonly string TABLENAME = "服装销售_功能权限";

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetList(IConnection conn)
        {
            string sql = string.Format("SELECT * FROM {0}", TABLENAME);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 按ID获取名称
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static string GetNameByID(int ID, IConnection conn)
        {
            string sql = string.Format("SELECT 功能名称 FROM {0} WHERE ID = {1}", TABLENAME, ID);
            object obj = conn.ExecuteScalar(sql);
            // A missing row (null) and a null column (DBNull.Value) both lead to the empty string,
            // so a caller cannot tell an unknown ID from an unnamed one.
            if (obj != null && obj != DBNull.Value)
            {
                return obj.ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 根据功能名称获取ID
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int GetIDByName(string Name, IConnection conn)
        {
            // Each single quote is doubled so that a name such as a'b stays inside the quoted
            // literal. A null Name stays null.
            string safeName = Name == null ? null : Name.Replace("'", "''");
            string sql = string.Format("SELECT ID FROM {0} WHERE 功能名称 = '{1}'", TABLENAME, safeName);
            object obj = conn.ExecuteScalar(sql);
            if (obj != null && obj != DBNull.Value)
            {
                // A name that matches nothing gives 0. The value is parsed from its text, so an ID
                // that does not read as an integer throws FormatException.
                return int.Parse(obj.ToString());
            }
            else
            {
                return 0;
            }
        }

    }
}
