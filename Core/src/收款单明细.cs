using System.Data;
using ValriZo.Data;

namespace Core
{
    /// <summary>
    /// 收款单明细
    /// </summary>
    public class 收款单明细
    {
        /// <summary>
        /// Account lines of a 收款单, linked through 主表ID.
        /// </summary>
        public static readonly string TABLENAME = "服装销售_收款单明细";
        public int ID;
        /// <summary>
        /// 主表ID
        /// </summary>
        public int 主表ID;
        /// <summary>
        /// 收款账户ID
        /// </summary>
        public int 收款账户ID;
        /// <summary>
        /// 收款金额
        /// </summary>
        public decimal 收款金额;
        /// <summary>
        /// 备注
        /// </summary>
        public string 备注;

        /// <summary>
        /// 增加收款单明细
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public int Add(IConnection conn)
        {
            conn.AddParameter("主表ID", 主表ID);
            // The field 收款账户ID is stored in the column 收款账户类型ID, which the join below also uses.
            conn.AddParameter("收款账户类型ID", 收款账户ID);
            conn.AddParameter("收款金额", 收款金额);
            conn.AddParameter("备注", 备注);       
            // Returns the row count, not the new line ID.
            return conn.Insert(TABLENAME);
        }

        /// <summary>
        /// 删除收款单明细
        /// </summary>
        /// <param name="MainID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int Delete(int MainID, IConnection conn)
        {
            // Deletes all lines of a header at once.
            return conn.Delete(TABLENAME, "主表ID=" + MainID);
        }

        /// <summary>
        /// 获取收款单明细列表
        /// </summary>
        /// <param name="MainID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetListByMainID(int MainID, IConnection conn)
        {
            string sql = string.Format("SELECT * FROM {0} WHERE 主表ID = {1}", TABLENAME, MainID);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 带关联获取收款单明细列表
        /// </summary>
        /// <param name="MainID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetAllListByMainID(int MainID, IConnection conn)
        {
            // The left join keeps lines whose account type is missing, with a null 银行账户名称.
            string sql = string.Format("SELECT {0}.*,{1}.银行账户名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.收款账户类型ID = {1}.ID) WHERE 主表ID = {2}", TABLENAME, 银行账户类型.TABLENAME, MainID);
            return conn.ExecuteTable(sql);
        }
    }
}
