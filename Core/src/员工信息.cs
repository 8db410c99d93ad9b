/*
 * Reads and writes employee rows in the 服装销售_员工信息 table through the IConnection passed into each
 * call. Add and Update put one parameter per column on the connection and then call Insert or
 * Update on it, so the parameters must be added on that same connection right before the call. The
 * static lookups build SQL text with string.Format, doubling any single quote in a name so that it
 * stays inside its quoted literal. They turn a missing or NULL result into an empty string or 0,
 * and GetInfoByID fills a fresh instance from a data reader.
 */
using System;
using System.Text;
using System.Data;
using ValriZo.Data;

namespace Core
{
    public class 员工信息
    {
        public int ID;
        public string 姓名;
        public string 性别;
        public string 电话;
        public string 地址;
        public string 备注;
        /// <summary>
        /// Static but not readonly, so any code can reassign it, and every query built here then
        /// uses the new table name.
        /// </summary>
        public static  string TABLENAME = "服装销售_员工信息";
        /// <summary>
        /// 增加一个员工
        /// </summary>
        /// <returns></returns>
        public int Add(IConnection conn)
        {

            // ID is not passed, so the insert never sets it; the method returns conn.Insert's
            // result as it is.
            conn.AddParameter("姓名", this.姓名);
            conn.AddParameter("性别", this.性别);
            conn.AddParameter("电话", this.电话);
            conn.AddParameter("地址", this.地址);
           
            conn.AddParameter("备注", this.备注);
            return conn.Insert(员工信息.TABLENAME);
        }
        public int Update(IConnection conn)
        {
            conn.AddParameter("姓名", this.姓名);
            conn.AddParameter("性别", this.性别);
            conn.AddParameter("电话", this.电话);
            conn.AddParameter("地址", this.地址);
           
            conn.AddParameter("备注", this.备注);
            // The WHERE clause comes from this.ID, so an instance whose ID was never set (0) only
            // touches a row with ID 0, if one exists.
            return conn.Update(员工信息.TABLENAME, "ID = " + this.ID);
        }
        /// <summary>
        /// 根据ID删除员工
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static int Delete( int ID, IConnection conn)
        {
            // Static, so deleting needs only the ID; the result of conn.Delete is returned
            // unchanged.
            return conn.Delete(员工信息.TABLENAME, "ID = " + ID);
        }
       


        /// <summary>
        /// 获取员工列表
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetList(IConnection conn)
        {
            string strsql = string.Format("SELECT * FROM {0}", TABLENAME);
            return conn.ExecuteTable(strsql);
        }
       

        //根据ID返回员工姓名
        /// <summary>
        /// 根据ID返回员工姓名
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static string GetNameByID(int ID, IConnection conn)
        {
            string strsql = string.Format("SELECT 姓名 FROM {0} WHERE ID = {1}", TABLENAME, ID);
            object result = conn.ExecuteScalar(strsql);
            // Both null (no row) and DBNull (a NULL name) give an empty string, so a caller cannot
            // tell an unknown ID from a blank name.
            if (result != null && result != DBNull.Value)
                return result.ToString();
            return "";
        }

        //根据ID返回员工信息
        /// <summary>
        /// 根据ID返回员工信息
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static 员工信息 GetInfoByID(int ID, IConnection conn)
        {
            // Columns are read by position: ID, 姓名, 性别, 电话, 地址, 备注; a NULL 电话, 地址 or 备注 reads
            // as empty. Returns null when no employee has this ID.
            string strsql = string.Format("SELECT * FROM {0} WHERE ID = {1}", TABLENAME, ID);
            IDataReader reader=conn.ExecuteReader(strsql);
            员工信息 xs = null;
            try
            {
                if (reader.Read())
                {
                    xs = new 员工信息();
                    xs.ID = reader.GetInt32(0);
                    xs.姓名 = reader.GetString(1);
                    xs.性别 = reader.GetString(2);
                    xs.电话 = reader[3].ToString();
                    xs.地址 = reader[4].ToString();
                    xs.备注 = reader[5].ToString();                
                }
            }
            finally
            {
                // Close sits in finally, so the reader is released whether filling the instance
                // succeeds or a GetString call throws.
                reader.Close();
            }
            return xs;
        }

        //判断姓名是否存在
        /// <summary>
        /// 判断姓名是否存在
        /// </summary>
        /// <param name="EmpName"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int IsExitsEmployeeName(string EmpName, IConnection conn)
        {
            // Quotes are doubled, so a'b goes into the SQL as a''b, and a null name is treated as
            // empty. Returns how many employees have exactly this name, or 0 when there are none.
            string strsql = string.Format("SELECT COUNT(*) FROM {0} WHERE 姓名 = '{1}'", TABLENAME, (EmpName ?? "").Replace("'", "''"));
            object result = conn.ExecuteScalar(strsql);
            if (result != null && result != DBNull.Value)
                return Int32.Parse(result.ToString());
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
            // When several employees share the name, the first ID the query yields is returned; 0
            // means no match.
            string strsql = string.Format("SELECT ID FROM {0} WHERE 姓名 = '{1}'", TABLENAME, (Name ?? "").Replace("'", "''"));
            object result = conn.ExecuteScalar(strsql);
            if (result != null && result != DBNull.Value)
                return Int32.Parse(result.ToString());
            return 0;
        }

        /// <summary>
        /// 根据名称返回备注
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static string  GetRemarkByName(string Name, IConnection conn)
        {
            // As in GetNameByID, a missing employee and a NULL remark both give an empty string.
            string strsql = string.Format("SELECT 备注 FROM {0} WHERE 姓名 = '{1}'", TABLENAME, (Name ?? "").Replace("'", "''"));
            object result = conn.ExecuteScalar(strsql);
            if (result != null && result != DBNull.Value)
                return result.ToString();
            return "";
        }
    }
}
