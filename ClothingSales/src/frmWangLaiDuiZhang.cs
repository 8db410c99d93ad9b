using System;
using System.Data;
using Core;

namespace ClothingSales
{
    /// <summary>
    /// 往来对账: the account statement of one supplier or customer (one brand, or all) over a period.
    /// </summary>
    public class frmWangLaiDuiZhang : frmCountBase
    {
        private int id;
        private int brandId;
        private string type;

        /// <param name="type">"Supplier" or "Customer"</param>
        public frmWangLaiDuiZhang(int id, string type)
            : this(id, type, 0)
        {
        }

        public frmWangLaiDuiZhang(int id, string type, int brandId)
        {
            this.id = id;
            this.type = type;
            this.brandId = brandId;
            txtBeginDate.Value = new DateTime(DateTime.Today.Year, 1, 1);
            SumColumns = new string[] { "增加", "减少" };
            Text = "往来对账 - " + 商家信息.GetNameByID(id, BaseForm.conn) + (brandId > 0 ? " (" + 商品属性.GetNameByID(brandId, BaseForm.conn) + ")" : "");
        }

        /// <summary>
        /// 单位类型 of 应收应付 for "Supplier" / "Customer".
        /// </summary>
        public static string UnitType(string type)
        {
            return type == "Supplier" ? "供货商" : "经销商";
        }

        protected override DataTable Query(string begindate, string enddate)
        {
            return 应收应付.GetAccountStatement(UnitType(type), id, brandId, begindate, enddate, BaseForm.conn);
        }
    }
}
