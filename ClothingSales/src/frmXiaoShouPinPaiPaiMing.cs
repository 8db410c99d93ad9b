/*
 * Queries each brand's lines for the period and adds one row per brand that has any. It then sorts
 * the rows by 金额 descending and numbers them as ranks.
 */
using System;
using System.Data;

namespace ClothingSales.Report
{
    /// <summary>
    /// 客户销售排名: the brands ranked by the customers' sales (kind 4 bills) over a period.
    /// </summary>
    public class frmXiaoShouPinPaiPaiMing : frmCountBase
    {
        public frmXiaoShouPinPaiPaiMing()
        {
            SumColumns = new string[] { "数量", "金额" };
            Text = "客户销售品牌排名";
        }

        protected override DataTable Query(string begindate, string enddate)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("名次", typeof(int));
            dt.Columns.Add("品牌");
            dt.Columns.Add("数量", typeof(int));
            dt.Columns.Add("金额", typeof(decimal));
            foreach (DataRow brand in Core.商品属性.GetList(1, BaseForm.conn).Rows)
            {
                DataTable sales = Core.商品单据明细.GetListForBrand(Convert.ToInt32(brand["ID"]), begindate, enddate, BaseForm.conn);
                // Brands with no lines in the period are left out of the ranking rather than shown
                // with zero.
                if (sales.Rows.Count > 0)
                    dt.Rows.Add(0, brand["名称"], sales.Compute("sum(数量)", ""), sales.Compute("sum(金额)", ""));
            }
            DataTable ranked = new DataView(dt, "", "金额 desc", DataViewRowState.CurrentRows).ToTable();
            // Ranks are assigned after sorting, so two brands with equal 金额 still get consecutive
            // numbers, such as 1 and 2.
            for (int i = 0; i < ranked.Rows.Count; i++)
                ranked.Rows[i]["名次"] = i + 1;
            return ranked;
        }
    }
}
