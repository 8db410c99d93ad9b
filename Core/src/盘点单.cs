/*
 * Handles stocktaking sheets: a header row in 服装销售_盘点单 for one warehouse, plus detail lines in
 * 盘点单明细. GetNewBillNo proposes the next number, in the form PDD-yyMMdd-nnn, from the newest stored
 * sheet. Save checks the sheet and its lines and then, inside Trans.Run, adds the header. For each
 * line it reads the book quantity from 库存, stores the line and moves stock by the difference to
 * the counted quantity, returning the new sheet ID or 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using ValriZo.Data;

namespace Core
{
    public class 盘点单
    {
        public int ID;
        public int 盘点仓库ID;
        public int 经办人ID;
        public int 操作员ID;
        public string 单据编号;
        public string 附加说明;
        public DateTime 盘点日期;
        public static readonly string TABLENAME = "服装销售_盘点单";
        /// <summary>
        ///增加一个盘点单
        /// </summary>
        /// <returns></returns>
        public int Add(IConnection conn)
        {
            
            conn.AddParameter("单据编号", this.单据编号);
            conn.AddParameter("盘点仓库ID", this.盘点仓库ID);
            conn.AddParameter("盘点日期", this.盘点日期);
            conn.AddParameter("经办人ID", this.经办人ID);
            conn.AddParameter("操作员ID", this.操作员ID);
            conn.AddParameter("附加说明",this.附加说明);
            // The new ID is read back as this connection's last new ID. Returns 0 when nothing was
            // inserted.
            if (conn.Insert(盘点单.TABLENAME) > 0)
            {
                return Convert.ToInt32(conn.ExecuteScalar("SELECT @@IDENTITY"));
            }

            return 0;
        }
        public int Update(IConnection conn)
        {
            conn.AddParameter("单据编号", this.单据编号);
            conn.AddParameter("盘点仓库ID", this.盘点仓库ID);
            conn.AddParameter("盘点日期", this.盘点日期);
            conn.AddParameter("经办人ID", this.经办人ID);
            conn.AddParameter("操作员ID", this.操作员ID);
            conn.AddParameter("附加说明", this.附加说明);
            return conn.Update(盘点单.TABLENAME, "ID = " + this.ID);
        }
        /// <summary>
        /// 根据ID删除
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static int Delete( int ID, IConnection conn)
        {
            return conn.Delete(盘点单.TABLENAME, "ID = " + ID);
        }

        /// <summary>
        /// 获取所有盘点单
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetList(IConnection conn)
        {
            string strsql = string.Format("SELECT * FROM {0}", TABLENAME);
            return conn.ExecuteTable(strsql);
        }

        public static 盘点单 GetInfoByID(int ID, IConnection conn)
        {
            string strsql = string.Format("SELECT * FROM {0} WHERE ID = {1}", TABLENAME, ID);
            IDataReader reader = conn.ExecuteReader(strsql);
            盘点单 dc = null;
            try
            {
                if (reader.Read())
                {
                    dc = new 盘点单();
                    dc.ID = reader.GetInt32(0);
                    dc.单据编号 = reader.GetString(1);
                    // Columns are read by position, and their order differs from the order of the
                    // fields: 单据编号 is at 1, 盘点日期 at 2 and 盘点仓库ID at 3.
                    dc.盘点仓库ID = reader.GetInt32(3);
                    dc.盘点日期 = reader.GetDateTime(2);
                    dc.经办人ID = reader.GetInt32(4);
                    dc.操作员ID = reader.GetInt32(5);
                    dc.附加说明 = reader.GetString(6);
                }
            }
            finally
            {
                reader.Close();
            }
            return dc;
        }

        /// <summary>
        /// 取得一个新的单据编号
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static string GetNewBillNo(IConnection conn)
        {
            // The newest sheet is the one with the highest ID, not the latest date.
            string sql = string.Format("SELECT TOP 1 单据编号 FROM {0} ORDER BY ID DESC", 盘点单.TABLENAME);
            string NewBillNo = "";
            // With no sheet stored, the scalar is null and a fresh number ending in -001 is made;
            // otherwise the same query runs a second time to read the value.
            if (conn.ExecuteScalar(sql) != null)
            {
                string BillNo = conn.ExecuteScalar(sql).ToString();
                // A stored number that is empty leaves the result as an empty string.
                if (!string.IsNullOrEmpty(BillNo))
                {
                    // The second dash-separated part is the yyMMdd date of the newest sheet, and
                    // the sequence only continues when that date is today.
                    string BillDate = BillNo.Split('-')[1];
                    if (BillDate.Equals(DateTime.Now.ToString("yyMMdd")))
                    {
                        int Billsqn = Convert.ToInt32(BillNo.Split('-')[2]) + 1;

                        // Pads the sequence to three digits: 7 gives -007, 42 gives -042 and 123
                        // stays -123; from 1000 up the number simply grows longer.
                        if (Billsqn < 10)
                        {
                            NewBillNo = "PDD-" + BillDate + "-00" + Billsqn;
                        }
                        else if (Billsqn < 100)
                        {
                            NewBillNo = "PDD-" + BillDate + "-0" + Billsqn;
                        }
                        else
                        {
                            NewBillNo = "PDD-" + BillDate + "-" + Billsqn;
                        }
                    }
                    else
                    {
                        // The newest sheet is from an earlier day, so numbering restarts at 001
                        // for today.
                        NewBillNo = "PDD-" + DateTime.Now.ToString("yyMMdd") + "-001";
                    }
                }
            }
            else
            {
                NewBillNo = "PDD-" + DateTime.Now.ToString("yyMMdd") + "-001";
            }
            return NewBillNo;
        }

        public static DataTable GetAllList(IConnection conn)
        {
            // Two LEFT OUTER JOINs add the warehouse name, aliased 盘点仓库, and the handler's 姓名, and
            // keep sheets whose warehouse or employee row is missing.
            string strsql = string.Format("SELECT {0}.*,{1}.仓库名称 AS 盘点仓库,{2}.姓名 FROM (({0} LEFT OUTER JOIN {1} ON {0}.盘点仓库ID = {1}.ID) LEFT OUTER JOIN {2} ON {0}.经办人ID = {2}.ID) ",TABLENAME,仓库信息.TABLENAME,员工信息.TABLENAME);
            return conn.ExecuteTable(strsql);
        }

        /// <summary>
        /// 保存并过账 in one transaction: adds the sheet and its lines, and each line sets the stock of
        /// its product, colour and size in the sheet's room to the counted quantity (the line keeps the
        /// book quantity it replaced). Returns the sheet's ID, or 0 when refused: no room, no lines, a
        /// line without product or a counted quantity below 0.
        /// </summary>
        public int Save(List<盘点单明细> lines, IConnection conn)
        {
            if (盘点仓库ID <= 0 || lines.Count == 0 || lines.Any(l => l.商品ID <= 0 || l.盘点数量 < 0))
                return 0;
            // A null remark is stored as an empty string.
            附加说明 = 附加说明 ?? "";
            bool ok = Trans.Run(conn, () =>
            {
                // The new header ID goes into the instance first, since every line needs it as its
                // 主表ID.
                ID = Add(conn);
                foreach (盘点单明细 l in lines)
                {
                    l.主表ID = ID;
                    // The book quantity is read before any stock change for this line and kept on
                    // the line, so the saved line records the quantity the count replaced.
                    l.库存数量 = 库存.GetNumber(盘点仓库ID, l.商品ID, l.颜色ID, l.尺码ID, conn);
                    l.Add(conn);
                    // Stock changes only by the difference: a book quantity of 8 and a count of 5
                    // adds -3, leaving 5; when the two are equal the call is skipped.
                    if (l.盘点数量 != l.库存数量)
                        库存.AddNumber(盘点仓库ID, l.商品ID, l.颜色ID, l.尺码ID, l.盘点数量 - l.库存数量, 0, conn);
                }
                // The delegate reports success only when Add returned a positive ID.
                return ID > 0;
            });
            // On failure ID is set back to 0, so the instance does not keep the ID of a sheet that
            // was not saved.
            return ok ? ID : (ID = 0);
        }
    }
}
