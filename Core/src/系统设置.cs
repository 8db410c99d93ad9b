/*
 * Holds the company settings in one table and maps them to one instance. GetInfo reads the first
 * row that the unfiltered query returns. Add inserts a row, and Update rewrites the row matching
 * the instance's ID, so an edit should start from GetInfo to carry that ID.
 */
using System.Text;
using ValriZo.Data;
using System.Data;


namespace Core
{
    /// <summary>
    /// 系统设置
    /// </summary>
    public class 系统设置
    {
        public static readonly string TABLENAME = "服装销售_系统设置";
        public int ID;
        /// <summary>
        /// 单位全称
        /// </summary>
        public string 单位全称;
        /// <summary>
        /// 单位简称
        /// </summary>
        public string 单位简称;
        /// <summary>
        /// 联系电话
        /// </summary>
        public string 联系电话;
        /// <summary>
        /// 联系地址
        /// </summary>
        public string 联系地址;
        /// <summary>
        /// 税号
        /// </summary>
        public string 税号;
        /// <summary>
        /// 开户银行
        /// </summary>
        public string 开户银行;
        /// <summary>
        /// 银行帐号
        /// </summary>
        public string 银行帐号;

        /// <summary>
        /// 增加系统设置
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public int Add(IConnection conn)
        {
            conn.AddParameter("单位全称", 单位全称);
            conn.AddParameter("单位简称", 单位简称);
            conn.AddParameter("联系电话", 联系电话);
            conn.AddParameter("联系地址", 联系地址);
            conn.AddParameter("税号", 税号);
            conn.AddParameter("开户银行", 开户银行);
            conn.AddParameter("银行帐号", 银行帐号);
            // Returns Insert's result directly rather than a generated ID, so ID keeps its old
            // value after an add.
            return conn.Insert(TABLENAME);
        }

        /// <summary>
        /// 修改系统设置
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public int Update(IConnection conn)
        {
            conn.AddParameter("单位全称", 单位全称);
            conn.AddParameter("单位简称", 单位简称);
            conn.AddParameter("联系电话", 联系电话);
            conn.AddParameter("联系地址", 联系地址);
            conn.AddParameter("税号", 税号);
            conn.AddParameter("开户银行", 开户银行);
            conn.AddParameter("银行帐号", 银行帐号);
            // Matches the row by ID. An instance that was not loaded through GetInfo keeps an ID
            // of 0 unless it is set.
            return conn.Update(TABLENAME, "ID = " + ID);
        }

        /// <summary>
        /// 获取系统设置
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static 系统设置 GetInfo(IConnection conn)
        {
            // There is no WHERE or ORDER BY, so if the table has more than one row, the one
            // returned first is used. An empty table gives null.
            string sql = string.Format("SELECT * FROM {0}", TABLENAME);
            IDataReader reader = conn.ExecuteReader(sql);
            系统设置 info = null;
            try
            {
                if (reader.Read())
                {
                    info = new 系统设置();
                    // Reads by position: 0 is ID and 1 to 7 are the seven text fields in the order
                    // they are declared. The finally block closes the reader even when a read
                    // throws.
                    info.ID = reader.GetInt32(0);
                    info.单位全称 = reader.GetString(1);
                    info.单位简称 = reader.GetString(2);
                    info.联系电话 = reader.GetString(3);
                    info.联系地址 = reader.GetString(4);
                    info.税号 = reader.GetString(5);
                    info.开户银行 = reader.GetString(6);
                    info.银行帐号 = reader.GetString(7);
                }
            }
            finally
            {
                reader.Close();
            }
            return info;
        }
    }
}
