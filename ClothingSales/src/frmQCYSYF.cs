/*
 * Shows the opening and running receivables and payables of suppliers and customers in one grid,
 * and writes edited opening amounts back. LoadRows fills the suppliers first, then the customers,
 * both through AddRows. SaveRow saves both opening amounts of a row together under the row's ID.
 */
namespace ClothingSales
{
    using Core;
    using System;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// Opening receivables and payables (应收应付 期初应收/期初应付) of each supplier and customer,
    /// per brand; the running amounts move with them.
    /// </summary>
    public class frmQCYSYF : frmBeginMoney
    {
        public frmQCYSYF() : base("期初应收应付")
        {
            this.AddColumn("UnitType", "单位类型", false);
            this.AddColumn("UnitName", "单位名称", false);
            this.AddColumn("Brand", "品牌", false);
            this.AddColumn("BeginShou", "期初应收", true);
            this.AddColumn("BeginFu", "期初应付", true);
            this.AddColumn("Shou", "应收金额", false);
            this.AddColumn("Fu", "应付金额", false);
        }

        protected override void LoadRows()
        {
            this.AddRows(应收应付.GetSupplierList(BaseForm.conn), "供货商名称");
            this.AddRows(应收应付.GetCustomerList(BaseForm.conn), "客户名称");
        }

        private void AddRows(DataTable table, string nameColumn)
        {
            foreach (DataRow dr in table.Rows)
            {
                // The brand name is looked up from 品牌ID with one query per row. The values follow
                // the constructor's column order, with the ID first.
                this.gridView.Rows.Add(dr["ID"], dr["单位类型"], dr[nameColumn], 商品属性.GetNameByID(Convert.ToInt32(dr["品牌ID"]), BaseForm.conn), dr["期初应收"], dr["期初应付"], dr["应收金额"], dr["应付金额"]);
            }
        }

        protected override void SaveRow(DataGridViewRow row)
        {
            应收应付.UpdateBeginMoney(Convert.ToInt32(row.Cells["ID"].Value), Money(row, "BeginShou"), Money(row, "BeginFu"), BaseForm.conn);
        }
    }
}
