/*
 * Manages operator accounts in 服装销售_操作员, each with an account, a name, a password and an IsMaster
 * flag. Add and Update pass the fields as named parameters, and Add returns the new ID read
 * through SELECT @@IDENTITY. The lookups build SQL text with single quotes in the account and
 * password doubled. UserLogin and CheckPassword compare the 密码 column with the password exactly as
 * given, and UpdateUserPassword writes it as given, so all three must use the same form of the
 * password. UserLogin and GetInfoByUserID fill an object from the first matching row by column
 * position, and return null when no row matches.
 */
using System;
using System.Data;
using System.Text;
using ValriZo.Data;


namespace Core
{
    /// <summary>
    /// 操作员管理
    /// </summary>
    public class 操作员信息
    {
        public static readonly string TABLENAME= "服装销售_操作员";

         
        public int ID;
        public string 操作员帐号;
        public string 操作员姓名;
        public string 密码;
        /// <summary>
        /// UserLogin and GetInfoByUserID read this with GetBoolean from the fifth column.
        /// </summary>
        public bool IsMaster;

        /// <summary>
        /// 添加操作员
        /// </summary>
        /// <returns></returns>
        public int Add(IConnection conn)
        {
            conn.AddParameter("操作员帐号", this.操作员帐号);
            conn.AddParameter("操作员姓名", this.操作员姓名);
            conn.AddParameter("密码", this.密码);
            conn.AddParameter("IsMaster", this.IsMaster);
            // When Insert reports no row added, Add returns 0 instead of an ID.
            if (conn.Insert(TABLENAME) > 0)
            {
                // @@IDENTITY is read on the same connection right after the insert, to pick up the
                // ID the insert assigned.
                return Convert.ToInt32(conn.ExecuteScalar("SELECT @@IDENTITY"));
            }
            return 0;
        }
        public int Update(IConnection conn)
        {
            conn.AddParameter("操作员帐号", this.操作员帐号);
            conn.AddParameter("操作员姓名", this.操作员姓名);
            conn.AddParameter("密码", this.密码);
            conn.AddParameter("IsMaster", this.IsMaster);
            // 密码 is written exactly as held, so it must be in the same form that UserLogin and
            // CheckPassword compare against.
            return conn.Update(TABLENAME, "ID = " + this.ID);
        }
        /// <summary>
        /// 根据ID删除操作员
        /// </summary>
        /// <param name="ID"></param>
        public static int Delete(int ID, IConnection conn)
        {

            return conn.Delete(TABLENAME, "ID = " + ID);
        }

        /// <summary>
        /// 获取操作员列表
        /// </summary>
        /// <returns></returns>
        public static DataTable GetList(IConnection conn)
        {
            string sql = String.Format("SELECT * FROM {0}", TABLENAME);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 根据编号获取名称
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static string GetNameByID(int ID,IConnection conn)
        {
            string sql =String.Format("SELECT 操作员姓名 FROM {0} WHERE ID = {1}", TABLENAME, ID);
            object _obj=conn.ExecuteScalar(sql);
            if (_obj != null&&_obj!=DBNull.Value)
            {
                return _obj.ToString();
            }
            return "";
        }

        /// <summary>
        /// 判断用户是否存在
        /// </summary>
        /// <param name="Code"></param>
        /// <returns></returns>
        public static int IsExitsAccount(string UserAccount, IConnection conn)
        {
            // Doubling single quotes keeps the account one string literal: a'b is sent as a''b. A
            // null account searches for an empty one.
            string sql = string.Format("SELECT Count(*) FROM {0} WHERE 操作员帐号 = '{1}'", TABLENAME, (UserAccount ?? "").Replace("'", "''"));
            
            object _obj = conn.ExecuteScalar(sql);
            if (_obj != null && _obj != DBNull.Value)
            {
                return int.Parse(_obj.ToString());
            }
            return 0;
        }

        /// <summary>
        /// 判断用户是否存在
        /// </summary>
        /// <param name="Code"></param>
        /// <returns></returns>
        public static 操作员信息 UserLogin(string UserAccount, string Password,IConnection conn)
        {
            // Account and password must both match in the same row. A wrong password and an
            // unknown account both make the method return null.
            string sql = string.Format("SELECT * FROM {0} WHERE 操作员帐号 = '{1}' AND 密码 = '{2}'", 操作员信息.TABLENAME, (UserAccount ?? "").Replace("'", "''"), (Password ?? "").Replace("'", "''"));
            IDataReader reader = conn.ExecuteReader(sql);
            操作员信息 _info = null;
            try
            {
                if (reader.Read())
                {
                    _info = new 操作员信息();
                    // Columns are read by position, so the table's column order must stay ID,
                    // 操作员帐号, 操作员姓名, 密码, IsMaster for SELECT * to fill the right fields.
                    _info.ID = reader.GetInt32(0);
                    _info.操作员帐号 = reader.GetString(1);
                    _info.操作员姓名 = reader.GetString(2);
                    _info.密码 = reader.GetString(3);
                    _info.IsMaster = reader.GetBoolean(4);
                }
            }
            finally
            {
                // Closing the reader in finally releases it even when one of the Get calls throws.
                reader.Close();
            }
            return _info;
        }

        /// <summary>
        /// 根据用户编号获取用户信息
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static 操作员信息 GetInfoByUserID(int UserID, IConnection conn)
        {
            // The row is mapped by position in the same way as in UserLogin, so both methods
            // depend on the same column order.
            string sql = string.Format("SELECT * FROM {0} WHERE ID = {1}", TABLENAME, UserID);
            IDataReader reader = conn.ExecuteReader(sql);
            操作员信息 _info = null;
            try
            {
                if (reader.Read())
                {
                    _info = new 操作员信息();
                    _info.ID = reader.GetInt32(0);
                    _info.操作员帐号 = reader.GetString(1);
                    _info.操作员姓名 = reader.GetString(2);
                    _info.密码 = reader.GetString(3);
                    _info.IsMaster = reader.GetBoolean(4);
                }
            }
            finally
            {
                reader.Close();
            }
            return _info;
        }

        /// <summary>
        /// 检查密码是否匹配
        /// </summary>
        /// <param name="Password"></param>
        /// <param name="UserID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int CheckPassword(string Password, int UserID, IConnection conn)
        {
            // Returns how many rows with this ID hold the given password. A wrong password or an
            // unknown ID gives 0.
            string sql = String.Format("SELECT COUNT(*) FROM {0} WHERE ID = {1} AND 密码 = '{2}'", TABLENAME, UserID, (Password ?? "").Replace("'", "''"));
            object _obj = conn.ExecuteScalar(sql);
            if (_obj != null && _obj != DBNull.Value)
            {
                return int.Parse(_obj.ToString());
            }
            return 0;
        }

        /// <summary>
        /// 更新用户密码
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="Password"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int UpdateUserPassword(int UserID, string Password, IConnection conn)
        {
            // Returns the number of rows changed, which is 0 when no operator has UserID.
            string sql =string.Format("UPDATE {0} SET 密码 = '{1}' WHERE ID = {2}", TABLENAME, (Password ?? "").Replace("'", "''"), UserID);
            return conn.ExecuteNoneQuery(sql);
        }
    }
}
