/*
 * Stores customer levels in the 服装销售_客户等级 table through the caller's IConnection, and finds them
 * by ID or by 客户等级名称. Add and Update pass the name to the connection as a named parameter. The
 * lookups build SQL text, and they return 0 or an empty string when the result is missing or NULL.
 */
using System;
using System.Data;
using ValriZo.Data;

namespace Core
{
    /// <summary>
    /// 客户等级
    /// </summary>
    public class 客户等级
    {
        public static readonly string TABLENAME = "服装销售_客户等级";

        public int ID;
        public string 客户等级名称;
        /// <summary>
        /// 添加客户等级
        /// </summary>
        /// <returns></returns>
        public int Add(IConnection conn)
        {
            // Add returns whatever conn.Insert returns, not the new row's ID; 颜色.Add and 操作员信息.Add
            // read SELECT @@IDENTITY to get that instead.
            conn.AddParameter("客户等级名称", this.客户等级名称);

            return conn.Insert(TABLENAME);
        }
        public int Update(IConnection conn)
        {
            conn.AddParameter("客户等级名称", this.客户等级名称);
            // Only the row whose ID equals this.ID is rewritten, so ID must be set before Update
            // is called.
            return conn.Update(TABLENAME, "ID = " + this.ID);
        }

        public static int Delete(int ID, IConnection conn)
        {
            return conn.Delete(TABLENAME, "ID = " + ID);
        }

        /// <summary>
        /// 获取客户等级列表
        /// </summary>
        /// <returns></returns>
        public static DataTable GetList(IConnection conn)
        {
            string sql = String.Format("SELECT * FROM {0}", TABLENAME);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 获取编号 通过名称
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static int GetIDByName(string Name, IConnection conn)
        {
            // Single quotes in the name are doubled so it stays one SQL string literal: A'B is
            // sent as A''B. A null name searches for an empty one.
            string sql = String.Format("SELECT ID FROM {0} WHERE 客户等级名称 = '{1}'", TABLENAME, (Name ?? "").Replace("'", "''"));
            object _obj = conn.ExecuteScalar(sql);
            if (_obj != null && _obj != DBNull.Value)
            {
                return int.Parse(_obj.ToString());
            }
            // 0 comes back when no level has this exact name.
            return 0;
        }

        /// <summary>
        /// 根据编号获取客户等级名称
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static string GetNameByID(int ID,IConnection conn)
        {
            string sql =String.Format("SELECT 客户等级名称 FROM {0} WHERE ID = {1}", TABLENAME, ID);
            object _obj=conn.ExecuteScalar(sql);
            if (_obj != null && _obj != DBNull.Value)
            {
                return _obj.ToString();
            }
            else
            {
                // An unknown ID gives an empty string rather than null.
                return "";
            }
        }

        /// <summary>
        /// 判断某个名称是否存在
        /// </summary>
        /// <param name="Code"></param>
        /// <returns></returns>
        public static int IsExitsName(string Name, IConnection conn)
        {
            // Returns how many levels have this exact name, so callers test for a value above 0; a
            // missing scalar also gives 0.
            string sql = String.Format("SELECT COUNT(*) FROM {0} WHERE 客户等级名称 = '{1}'", TABLENAME, (Name ?? "").Replace("'", "''"));
            object _obj = conn.ExecuteScalar(sql);
            if (_obj != null && _obj != DBNull.Value)
            {
                return int.Parse(_obj.ToString());
            }
            return 0;
        }
    }
}
