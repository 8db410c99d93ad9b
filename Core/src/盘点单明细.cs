/*
 * Reads and writes the lines of a stocktaking sheet in 服装销售_盘点单明细, each tied to its sheet by 主表ID.
 * Deletion and both lists work on all lines of one sheet at once.
 */
using System.Data;
using ValriZo.Data;

namespace Core
{
    public class 盘点单明细
    {
        public int ID;
        public int 主表ID;
        public int 商品ID;
        public int 颜色ID;
        public int 尺码ID;
        /// <summary>
        /// The stock quantity before the count, filled in by 盘点单.Save.
        /// </summary>
        public int 库存数量;
        public int 盘点数量;
        public static readonly string TABLENAME = "服装销售_盘点单明细";
        /// <summary>
        ///增加一条盘点单明细
        /// </summary>
        /// <returns></returns>
        public int Add(IConnection conn)
        {
            
            conn.AddParameter("主表ID", this.主表ID);
            conn.AddParameter("商品ID", this.商品ID);
            conn.AddParameter("颜色ID", this.颜色ID);
            conn.AddParameter("尺码ID", this.尺码ID);
            conn.AddParameter("库存数量", this.库存数量);
            conn.AddParameter("盘点数量", this.盘点数量);
            return conn.Insert(盘点单明细.TABLENAME);
        }

        /// <summary>
        /// 根据主表ID删除
        /// </summary>
        /// <param name="MainID"></param>
        /// <returns></returns>
        public static int Delete( int MainID, IConnection conn)
        {
            // Although the method is named Delete, it takes the sheet ID and removes every line of
            // that sheet, not a single line.
            return conn.Delete(盘点单明细.TABLENAME, "主表ID = " + MainID);

        }

        public static DataTable GetListByMainID(int MainID, IConnection conn)
        {
            string strsql = string.Format("SELECT * FROM {0} WHERE 主表ID = {1}", TABLENAME, MainID);
            return conn.ExecuteTable(strsql);
        }

        public static DataTable GetAllListByMainID(int MainID, IConnection conn)
        {
            // The LEFT OUTER JOIN adds 商品编号 and 商品名称 and keeps lines whose product row is missing,
            // with those two columns NULL.
            string strsql = string.Format("SELECT {0}.*,{1}.商品编号,{1}.商品名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.商品ID = {1}.ID) WHERE {0}.主表ID = {2}", TABLENAME, 商品信息.TABLENAME, MainID);
            return conn.ExecuteTable(strsql);
        }

       
    }
}
