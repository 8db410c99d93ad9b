/*
 * Stores colour groups by name in 服装销售_颜色组 and looks them up by ID or by name; 颜色.GetList filters
 * colours by a group's ID. Add returns the new ID read with SELECT @@IDENTITY, or 0 when Insert
 * adds no row. Name lookups double single quotes and return 0 or an empty string when nothing
 * matches.
 */
using System;
using System.Data;
using ValriZo.Data;

namespace Core
{
    /// <summary>
    /// 颜色组
    /// </summary>
    public class 颜色组
    {
        public static readonly string TABLENAME = "服装销售_颜色组";

        public int ID;
        public string 颜色组名称;
        /// <summary>
        /// 添加颜色组
        /// </summary>
        /// <returns></returns>
        public int Add(IConnection conn)
        {
            conn.AddParameter("颜色组名称", this.颜色组名称);
            if (conn.Insert(TABLENAME) > 0)
            {
                return Convert.ToInt32(conn.ExecuteScalar("SELECT @@IDENTITY"));
            }
            return 0;
        }
        public int Update(IConnection conn)
        {
            conn.AddParameter("颜色组名称", this.颜色组名称);
            return conn.Update(TABLENAME, "ID = " + this.ID);
        }

        public static int Delete(int ID, IConnection conn)
        {
            return conn.Delete(TABLENAME, "ID = " + ID);
        }

        /// <summary>
        /// 获取颜色组列表
        /// </summary>
        /// <returns></returns>
        public static DataTable GetList(IConnection conn)
        {
            string sql = String.Format("SELECT * FROM {0}", TABLENAME);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 根据编号获取颜色组名称
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static string GetNameByID(int ID,IConnection conn)
        {
            // An unknown ID gives an empty string rather than null.
            string sql =String.Format("SELECT 颜色组名称 FROM {0} WHERE ID = {1}", TABLENAME, ID);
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
        public static int GetNameTypeByID(int ID, IConnection conn)
        {
            // Reads the same 颜色组名称 column as GetNameByID, but treats the name as a number.
            string sql = String.Format("SELECT 颜色组名称 FROM {0} WHERE ID = {1}", TABLENAME, ID);
            object _obj = conn.ExecuteScalar(sql);
            int type;
            // A name that is missing, NULL or not an integer gives 0: a group named "12" returns
            // 12, and one named "abc" returns 0.
            if (_obj != null && _obj != DBNull.Value && int.TryParse(_obj.ToString(), out type))
            {
                return type;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 获取编号 通过名称
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static int GetIDByName(string Name, IConnection conn)
        {
            // Single quotes are doubled, so A'B is sent as A''B; a null name searches for an empty
            // one.
            string sql = String.Format("SELECT ID FROM {0} WHERE 颜色组名称 = '{1}'", TABLENAME, (Name ?? "").Replace("'", "''"));
            object _obj = conn.ExecuteScalar(sql);

            if (_obj != null && _obj != DBNull.Value)
            {
                // The ID of the group with this exact name, or 0 below when none has it.
                return int.Parse(_obj.ToString());
            }
            return 0;
        }

        /// <summary>
        /// 判断某个名称是否存在
        /// </summary>
        /// <param name="Code"></param>
        /// <returns></returns>
        public static int IsExitsColorGroupName(string GroupName, IConnection conn)
        {
            // Returns how many groups have this exact name, so callers compare the result with 0.
            string sql = String.Format("SELECT COUNT(*) FROM {0} WHERE 颜色组名称 = '{1}'", TABLENAME, (GroupName ?? "").Replace("'", "''"));
            object _obj = conn.ExecuteScalar(sql);
            if (_obj != null && _obj != DBNull.Value)
            {
                return int.Parse(_obj.ToString());
            }
            return 0;
        }
    }
}
