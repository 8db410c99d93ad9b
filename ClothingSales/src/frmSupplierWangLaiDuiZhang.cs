using System;
using System.Data;
using Core;

namespace ClothingSales
{
    /// <summary>
    /// 单据汇总: every supplier or customer and brand over a period (balance before, added, taken off, balance
    /// after); double-click opens its statement.
    /// </summary>
    public class frmSupplierWangLaiDuiZhang : frmCountBase
    {
        private string type;

        /// <param name="type">"Supplier" or "Customer"</param>
        public frmSupplierWangLaiDuiZhang(string type)
        {
            this.type = type;
            txtBeginDate.Value = new DateTime(DateTime.Today.Year, 1, 1);
            SumColumns = new string[] { "上期结余", "增加", "减少", "余额" };
            Text = type == "Supplier" ? "供货商单据汇总" : "客户单据汇总";
        }

        protected override DataTable Query(string begindate, string enddate)
        {
            return 应收应付.GetAccountSummary(frmWangLaiDuiZhang.UnitType(type), begindate, enddate, BaseForm.conn);
        }

        protected override void OpenRow(DataRow row)
        {
            ShowWithDates(new frmWangLaiDuiZhang(Convert.ToInt32(row["单位ID"]), type, Convert.ToInt32(row["品牌ID"])));
        }
    }
}
