/*
 * Keeps colours in 服装销售_颜色, each tied to a 颜色组 by 颜色组ID, and looks them up by ID, name, code or
 * group. Add returns the new ID read with SELECT @@IDENTITY on the same connection right after the
 * insert. Two duplicate checks count rows that share a name or a code: one is for a new colour,
 * and the other leaves out the colour being edited. IsInStock counts the 库存 rows that use a
 * colour. Lookups return 0 or an empty string when the value is missing or NULL.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using ValriZo.Data;

namespace Core
{
    /// <summary>
    /// 颜色
    /// </summary>
    public class 颜色
    {
        public static readonly string TABLENAME = "服装销售_颜色";

        public int ID;
        public int 颜色组ID ;
        public string 颜色编号;
        public string 颜色名称;
        /// <summary>
        /// 添加颜色
        /// </summary>
        /// <returns></returns>
        public int Add(IConnection conn)
        {
            conn.AddParameter("颜色编号", this.颜色编号);
            conn.AddParameter("颜色名称", this.颜色名称);
            conn.AddParameter("颜色组ID", this.颜色组ID);
            // When Insert reports no row added, Add returns 0 instead of an ID.
            if (conn.Insert(TABLENAME) > 0)
            {
                return Convert.ToInt32(conn.ExecuteScalar("SELECT @@IDENTITY"));
            }
            return 0;
        }
        public int Update(IConnection conn)
        {
            conn.AddParameter("颜色编号", this.颜色编号);
            conn.AddParameter("颜色名称", this.颜色名称);
            conn.AddParameter("颜色组ID", this.颜色组ID);
            return conn.Update(TABLENAME, "ID = " + this.ID);
        }

        public static int Delete(int ID, IConnection conn)
        {
            return conn.Delete(TABLENAME, "ID = " + ID);
        }


        public static int Deletes(string ids, IConnection conn)
        {
            // Everything except digits, commas and minus signs is stripped from ids, so "3, 5;x"
            // becomes "3,5" and the filter reads ID in(3,5). A null list becomes empty.
            return conn.Delete(TABLENAME, "ID in(" + Regex.Replace(ids ?? "", "[^0-9,-]", "") + ")");
        }


        /// <summary>
        /// 获取颜色列表
        /// </summary>
        /// <returns></returns>
        public static DataTable GetList(int groupid,IConnection conn)
        {
            // Lists only the colours of the given group.
            string sql = String.Format("SELECT * FROM {0} WHERE 颜色组ID={1}", TABLENAME, groupid);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 根据编号获取颜色名称
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static string GetNameByID(int ID,IConnection conn)
        {
            // An unknown ID gives an empty string rather than null.
            string sql =String.Format("SELECT 颜色名称 FROM {0} WHERE ID = {1}", TABLENAME, ID);
            object _obj=conn.ExecuteScalar(sql);
            if (_obj != null && _obj != DBNull.Value)
            {
                return _obj.ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 根据编号获取颜色编号
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static string GetNoByID(int ID, IConnection conn)
        {
            string sql = String.Format("SELECT 颜色编号 FROM {0} WHERE ID = {1}", TABLENAME, ID);
            object _obj = conn.ExecuteScalar(sql);
            if (_obj != null && _obj != DBNull.Value)
            {
                return _obj.ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 获取编号 通过名称
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static int GetIDByName(string Name, IConnection conn)
        {
            // Single quotes are doubled so the name stays one string literal; the method returns 0
            // when no colour has this exact name.
            string sql = String.Format("SELECT ID FROM {0} WHERE 颜色名称 = '{1}'", TABLENAME, (Name ?? "").Replace("'", "''"));
            object _obj = conn.ExecuteScalar(sql);

            if (_obj != null && _obj != DBNull.Value)
            {
                return int.Parse(_obj.ToString());
            }
            return 0;
        }

        /// <summary>
        /// 判断某个名称是否存在
        /// </summary>
        /// <param name="Code"></param>
        /// <returns></returns>
        public static int IsExitsColorName(string ColorNo, string ColorName, IConnection conn)
        {
            // A match on either the name or the code counts. A new colour whose code is already
            // taken is reported even when its name is free.
            string sql = String.Format("SELECT COUNT(*) FROM {0} WHERE 颜色名称 = '{1}' OR 颜色编号 = '{2}'", TABLENAME, (ColorName ?? "").Replace("'", "''"), (ColorNo ?? "").Replace("'", "''"));
            object _obj = conn.ExecuteScalar(sql);
            if (_obj != null && _obj != DBNull.Value)
            {
                return int.Parse(_obj.ToString());
            }
            return 0;
        }

        /// <summary>
        /// Counts the colours other than ID that already use this code or this name.
        /// </summary>
        public static int IsExitsColorName(string ColorNo, string ColorName, int ID, IConnection conn)
        {
            // The three values are added in the order of the ? placeholders in the query: name,
            // then code, then ID. Keep the two in step when changing either.
            conn.AddParameter("颜色名称", ColorName ?? "");
            conn.AddParameter("颜色编号", ColorNo ?? "");
            conn.AddParameter("ID", ID);
            string sql = String.Format("SELECT COUNT(*) FROM {0} WHERE (颜色名称 = ? OR 颜色编号 = ?) AND ID <> ?", TABLENAME);
            // COUNT(*) is converted directly, without the null check that the other lookups make.
            return Convert.ToInt32(conn.ExecuteScalar(sql));
        }

        /// <summary>
        /// 判断某个ID是否库存里存在
        /// </summary>
        /// <param name="Code"></param>
        /// <returns></returns>
        public static int IsInStock(int ID, IConnection conn)
        {
            // Counts rows in the 库存 table, not in this one, so a result above 0 means stock rows
            // still use the colour.
            string sql = String.Format("SELECT COUNT(*) FROM {0} WHERE 颜色ID = {1}", 库存.TABLENAME, ID);
            object _obj = conn.ExecuteScalar(sql);
            if (_obj != null && _obj != DBNull.Value)
            {
                return int.Parse(_obj.ToString());
            }
            return 0;
        }
    }
}
