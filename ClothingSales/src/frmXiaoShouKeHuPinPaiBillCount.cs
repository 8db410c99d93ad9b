/*
 * Adds a customer combo to the brand sales report. With a customer chosen, Query fetches the
 * brand's lines for that customer; otherwise it fetches them for all customers. Both queries take
 * BrandID from the base form.
 */
using System.Data;
using DevComponents.DotNetBar.Controls;

namespace ClothingSales.Report
{
    /// <summary>
    /// 客户销售客户品牌统计: one brand's customer sales per customer, or for one customer per product.
    /// </summary>
    public class frmXiaoShouKeHuPinPaiBillCount : frmXiaoShouPinPaiBillCount
    {
        private ComboBoxEx txtCustomer;

        public frmXiaoShouKeHuPinPaiBillCount()
        {
            txtCustomer = AddCombo("客户:", Core.商家信息.GetList(1, BaseForm.conn), "全部客户");
            Text = "客户销售客户品牌统计";
        }

        protected override DataTable Query(string begindate, string enddate)
        {
            // Index 0 and no selection (-1) both fall through to the all-customer query; a chosen
            // customer is looked up again by its displayed name.
            if (txtCustomer.SelectedIndex > 0)
            {
                int customer = Core.商家信息.GetIDByName(txtCustomer.Text, BaseForm.conn);
                return Core.商品单据明细.GetListForSuppBrand(BrandID, customer, begindate, enddate, BaseForm.conn);
            }
            return Core.商品单据明细.GetListForSupp(BrandID, begindate, enddate, BaseForm.conn);
        }
    }
}
