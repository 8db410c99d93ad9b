using System;
using System.Data;
using ValriZo.Data;

namespace Core
{
    /// <summary>
    /// A named group of sizes; 尺码 rows point to it through 尺码组ID.
    /// </summary>
    public class 尺码组
    {
        public int ID;
        public string 尺码组名称;
        public static readonly string TABLENAME = "服装销售_尺码组";
        /// <summary>
        /// 增加一个
        /// </summary>
        /// <returns></returns>
        public int Add(IConnection conn)
        {
            conn.AddParameter("尺码组名称", this.尺码组名称);
            if (conn.Insert(尺码组.TABLENAME) > 0)
            {
                // Reads back this connection's last new ID as the group's ID. Returns 0 if the
                // insert added no row.
                return Convert.ToInt32(conn.ExecuteScalar("SELECT @@IDENTITY"));
            }

            return 0;
        }
        public int Update(IConnection conn)
        {
            conn.AddParameter("尺码组名称", this.尺码组名称);
            return conn.Update(尺码组.TABLENAME, "ID = " + this.ID);
        }
        /// <summary>
        /// 根据ID删除
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static int Delete( int ID, IConnection conn)
        {
            // Sizes that reference this group through 尺码组ID are not removed here.
            return conn.Delete(尺码组.TABLENAME, "ID = " + ID);
        }

        /// <summary>
        /// 获取尺码组列表
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetList(IConnection conn)
        {
            string strsql = string.Format("SELECT * FROM {0}", TABLENAME);
            return conn.ExecuteTable(strsql);
        }

        //根据ID返回名称
        /// <summary>
        /// 根据ID返回名称
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static string GetNameByID(int ID, IConnection conn)
        {
            string strsql = string.Format("SELECT 尺码组名称 FROM {0} WHERE ID = {1}", TABLENAME, ID);
            object result = conn.ExecuteScalar(strsql);
            // Returns an empty string both for an unknown ID and for a NULL name.
            if (result != null && result != DBNull.Value)
                return result.ToString();
            return "";
        }

        //根据ID返回类型
        public static int GetNameTypeByID(int ID, IConnection conn)
        {
            // Reads the group name as an integer; a name that is no number gives 0, as an unknown ID does.
            string strsql = string.Format("SELECT 尺码组名称 FROM {0} WHERE ID = {1}", TABLENAME, ID);
            object result = conn.ExecuteScalar(strsql);
            int type;
            if (result != null && result != DBNull.Value && Int32.TryParse(result.ToString(), out type))
                return type;
            return 0;
        }
        //根据名称返回ID
        /// <summary>
        /// 根据名称返回ID
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int GetIDByName(string Name, IConnection conn)
        {
            // Single quotes are doubled so a name containing an apostrophe stays one SQL string
            // literal. Returns 0 when no group has the name, or the first match when names repeat.
            string strsql = string.Format("SELECT ID FROM {0} WHERE 尺码组名称 = '{1}'", TABLENAME, (Name ?? "").Replace("'", "''"));
            object result = conn.ExecuteScalar(strsql);
            if (result != null && result != DBNull.Value)
                return Int32.Parse(result.ToString());
            return 0;
        }
        //判断尺码组名称是否存在
        /// <summary>
        /// 判断尺码组名称是否存在
        /// </summary>
        /// <param name="GroupName"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int IsExitsSizeGroupName(string GroupName, IConnection conn)
        {
            // Returns how many groups carry the name, so a value above 0 means the name is taken.
            string strsql = string.Format("SELECT COUNT(*) FROM {0} WHERE 尺码组名称 = '{1}'", TABLENAME, (GroupName ?? "").Replace("'", "''"));
            object result = conn.ExecuteScalar(strsql);
            if (result != null && result != DBNull.Value)
                return Int32.Parse(result.ToString());
            return 0;
        }
    }
}
