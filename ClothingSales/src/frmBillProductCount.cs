using System.Data;

namespace ClothingSales.Report
{
    /// <summary>
    /// 按商品统计: quantity and amount per product over the posted bills of one kind in a period.
    /// </summary>
    public class frmBillProductCount : frmCountBase
    {
        private int billtype;

        /// <param name="billtype">2 purchase, 0 sale</param>
        public frmBillProductCount(int billtype)
        {
            this.billtype = billtype;
            SumColumns = new string[] { "数量", "金额" };
            Text = billtype == 2 ? "按商品统计进货" : "销售单按商品统计";
        }

        protected override DataTable Query(string begindate, string enddate)
        {
            return Core.商品单据明细.GetListForProduct(billtype, begindate, enddate, BaseForm.conn);
        }
    }
}
