using ValriZo.Data;
using System.Data;

namespace Core
{
    /// <summary>
    /// 付款单明细
    /// </summary>
    public class 付款单明细
    {
        /// <summary>
        /// Detail lines belong to a 付款单 header through 主表ID.
        /// </summary>
        public static readonly string TABLENAME = "服装销售_付款单明细";
        public int ID;
        /// <summary>
        /// 主表ID
        /// </summary>
        public int 主表ID;
        /// <summary>
        /// 付款账户类型ID
        /// </summary>
        public int 付款账户类型ID;
        /// <summary>
        /// 付款金额
        /// </summary>
        public decimal 付款金额;
        /// <summary>
        /// 备注
        /// </summary>
        public string 备注;

        /// <summary>
        /// 增加付款单明细
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public int Add(IConnection conn)
        {
            conn.AddParameter("主表ID", 主表ID);
            conn.AddParameter("付款账户类型ID", 付款账户类型ID);
            conn.AddParameter("付款金额", 付款金额);
            conn.AddParameter("备注", 备注);       
            // Returns the row count, not the new ID; callers link lines by setting 主表ID.
            return conn.Insert(TABLENAME);
        }

        /// <summary>
        /// 删除付款单明细
        /// </summary>
        /// <param name="MainID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int Delete(int MainID, IConnection conn)
        {
            // Deletes every line of the given header, so updating lines means deleting them all
            // and adding them again.
            return conn.Delete(TABLENAME, "主表ID=" + MainID);
        }

        /// <summary>
        /// 获取付款单明细列表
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
        /// 带关联获取付款单明细列表
        /// </summary>
        /// <param name="MainID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetAllListByMainID(int MainID, IConnection conn)
        {
            // The left join keeps lines whose account type is missing; 银行账户名称 is null for them.
            string sql = string.Format("SELECT {0}.*,{1}.银行账户名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.付款账户类型ID = {1}.ID) WHERE 主表ID = {2}",  付款单明细.TABLENAME,银行账户类型.TABLENAME, MainID);
            return conn.ExecuteTable(sql);
        }
    }
}
