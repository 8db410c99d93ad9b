/*
 * Stores sizes in 服装销售_尺码, each belonging to a size group through 尺码组ID. Sizes can be listed or
 * deleted all together by group, and looked up by ID or by name.
 */
using System;
using System.Data;
using ValriZo.Data;

namespace Core
{
    public class 尺码
    {
        public int ID;
        public string 尺码名称;
        /// <summary>
        /// The group this size belongs to; GetList, GetAllSizeID and DeleteByGroupID filter on it.
        /// </summary>
        public int 尺码组ID;
        public static readonly string TABLENAME = "服装销售_尺码";
        /// <summary>
        /// 增加一个
        /// </summary>
        /// <returns></returns>
        public int Add(IConnection conn)
        {
            // ID is not passed; Insert's result is returned as it is, and no new ID is read back.
            conn.AddParameter("尺码名称", this.尺码名称);
            conn.AddParameter("尺码组ID", this.尺码组ID);
            return conn.Insert(尺码.TABLENAME);
        }
        public int Update(IConnection conn)
        {
            conn.AddParameter("尺码名称", this.尺码名称);
            conn.AddParameter("尺码组ID", this.尺码组ID);
            return conn.Update(尺码.TABLENAME, "ID = " + this.ID);
        }
        /// <summary>
        /// 根据ID删除
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static int Delete(int ID, IConnection conn)
        {
            return conn.Delete(尺码.TABLENAME, "ID = " + ID);
        }

        /// <summary>
        /// Deletes every size of one size group.
        /// </summary>
        public static int DeleteByGroupID(int GroupID, IConnection conn)
        {
            // Removes every size whose 尺码组ID matches, however many there are; a group with no
            // sizes deletes nothing.
            return conn.Delete(尺码.TABLENAME, "尺码组ID = " + GroupID);
        }

        /// <summary>
        /// 根据尺码组ID返回尺码列表
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="GroupID"></param>
        /// <returns></returns>
        public static DataTable  GetList(int GroupID, IConnection conn)
        {
            // An unknown group yields an empty table.
            string strsql = string.Format("SELECT * FROM {0} WHERE 尺码组ID={1}", TABLENAME,GroupID);
            return conn.ExecuteTable(strsql);
        }

        /// <summary>
        /// 根据尺码组ID返回尺码ID列表
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="GroupID"></param>
        /// <returns></returns>
        public static DataTable GetAllSizeID(int GroupID, IConnection conn)
        {
            // Only the ID column comes back, ordered ascending by 尺码名称 rather than by ID, so the
            // order follows the size names.
            string strsql = string.Format("SELECT ID FROM {0} WHERE 尺码组ID={1} ORDER BY 尺码名称 ASC", TABLENAME, GroupID);
            return conn.ExecuteTable(strsql);
        }

        /// <summary>
        /// 根据ID返回名称
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static string GetNameByID(int ID, IConnection conn)
        {
            string strsql = string.Format("SELECT 尺码名称 FROM {0} WHERE ID = {1}", TABLENAME, ID);
            object result = conn.ExecuteScalar(strsql);
            // An unknown ID and a NULL name both give an empty string.
            if (result != null && result != DBNull.Value)
                return result.ToString();
            return "";
        }
        /// <summary>
        /// 根据名称返回ID
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int GetIDByName(string Name, IConnection conn)
        {
            // Names are matched across all groups, so a size name used in several groups yields
            // whichever ID the query returns first; 0 when there is none.
            string strsql = string.Format("SELECT ID FROM {0} WHERE 尺码名称 = '{1}'", TABLENAME, (Name ?? "").Replace("'", "''"));
            object result = conn.ExecuteScalar(strsql);
            if (result != null && result != DBNull.Value)
                return Int32.Parse(result.ToString());
            return 0;
        }
        /// <summary>
        /// 判断尺码名称是否存在
        /// </summary>
        /// <param name="SizeName"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int IsExitsSizeName(string SizeName, IConnection conn)
        {
            // Counts the name over every group, so a name already used in one group counts as
            // existing for all of them.
            string strsql = string.Format("SELECT COUNT(*) FROM {0} WHERE 尺码名称 = '{1}'", TABLENAME, (SizeName ?? "").Replace("'", "''"));
            object result = conn.ExecuteScalar(strsql);
            if (result != null && result != DBNull.Value)
                return Int32.Parse(result.ToString());
            return 0;
        }

    }
}
