using ValriZo.Data;
using System.Data;

namespace Core
{
    /// <summary>
    /// 操作员权限
    /// </summary>
    public class 操作员权限
    {
        /// <summary>
        /// Each row links one operator to one function.
        /// </summary>
        public static readonly string TABLENAME = "服装销售_操作员权限";
        public int ID;
        /// <summary>
        /// 操作员ID
        /// </summary>
        public int 操作员ID;
        /// <summary>
        /// 功能ID
        /// </summary>
        public int 功能ID;

        /// <summary>
        /// 通过操作员ID获取列表
        /// </summary>
        /// <param name="OperID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetListByOperID(int OperID, IConnection conn)
        {
            string sql = string.Format("SELECT * FROM {0} WHERE 操作员ID = {1}", TABLENAME, OperID);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 联合获取列表
        /// </summary>
        /// <param name="OperID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetAllListByOperID(int OperID, IConnection conn)
        {
            // Function details are joined in. Rows whose function is gone keep null function
            // columns.
            string sql = string.Format("SELECT {0}.*,{1}.功能名称,{1}.功能编号,{1}.控件名称,{1}.控件组,{1}.控件类型 FROM ({0} LEFT OUTER JOIN {1} ON {0}.功能ID = {1}.ID) WHERE {0}.操作员ID = {2}", TABLENAME, 功能权限.TABLENAME, OperID);
            return conn.ExecuteTable(sql);
        }

        /// <summary>
        /// 增加权限
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public int Add(IConnection conn)
        {
            conn.AddParameter("操作员ID", 操作员ID);
            conn.AddParameter("功能ID", 功能ID);
            // Adding the same pair twice is not checked here and produces duplicate rows.
            return conn.Insert(TABLENAME);
        }

        /// <summary>
        /// 权限删除
        /// </summary>
        /// <param name="OperID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int Delete(int OperID, IConnection conn)
        {
            // Removes every right of the operator; rights are replaced by deleting them all and
            // adding them again.
            return conn.Delete(TABLENAME, "操作员ID = " + OperID);
        }
    }
}
