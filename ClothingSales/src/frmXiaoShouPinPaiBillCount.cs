/*
 * Gives a brand combo whose Query returns the chosen brand's lines between the two dates, with 数量
 * and 金额 summed. The combo and BrandID are protected so a subclass can narrow the same query.
 */
using System.Data;
using DevComponents.DotNetBar.Controls;

namespace ClothingSales.Report
{
    /// <summary>
    /// 客户销售品牌统计: the customers' sales (kind 4 bills) of one brand per product over a period.
    /// </summary>
    public class frmXiaoShouPinPaiBillCount : frmCountBase
    {
        protected ComboBoxEx txtBrand;

        public frmXiaoShouPinPaiBillCount()
        {
            txtBrand = AddCombo("品牌:", Core.商品属性.GetList(1, BaseForm.conn), null);
            SumColumns = new string[] { "数量", "金额" };
            Text = "客户销售品牌统计";
        }

        protected int BrandID
        {
            // Looked up by the combo's text on every read, not cached.
            get { return Core.商品属性.GetIDByName(txtBrand.Text, BaseForm.conn); }
        }

        protected override DataTable Query(string begindate, string enddate)
        {
            return Core.商品单据明细.GetListForBrand(BrandID, begindate, enddate, BaseForm.conn);
        }
    }
}
