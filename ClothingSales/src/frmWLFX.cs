/*
 * Shows a grid of suppliers or customers with their receivable and payable balances and limits,
 * chosen by the type string passed to the constructor. Load fills the grid with every row from the
 * 应收应付 list for that type. The amount-range and date-range buttons clear and refill it with a
 * subset after their dialog returns OK. Every fill adds ten values per row in the designer's
 * column order and looks up each brand name through 商品属性.GetNameByID on the shared BaseForm.conn.
 * The selected or double-clicked row supplies the IDs passed to the limit-editing and
 * reconciliation dialogs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Core;
using DevComponents.DotNetBar;
namespace ClothingSales
{
    public partial class frmWLFX : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Holds "Supplier" or "Customer". Every switch in this class matches only these two, so
        /// any other value leaves the grid empty and makes the limit button do nothing.
        /// </summary>
        private string type;
        /// <summary>
        /// 往来分析
        /// </summary>
        /// <param name="itype">类型：供货商、客户</param>
        public frmWLFX(string itype)
        {
            InitializeComponent();
            type = itype;
        }
        #region 事件
        private void gridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report RowIndex -1, so this check keeps a header double-click from
            // indexing Rows.
            if (e.RowIndex >= 0)
            {
                int SupplierID = Convert.ToInt32(gridView.Rows[e.RowIndex].Cells["SupplierID"].Value);
                int BrandID = Convert.ToInt32(gridView.Rows[e.RowIndex].Cells["BrandID"].Value);
                // Unlike the toolbar reconciliation button, this also passes the row's brand ID,
                // so the dialog gets both the unit and the brand of the clicked row.
                frmWangLaiDuiZhang frm = new frmWangLaiDuiZhang(SupplierID, type, BrandID);
                frm.ShowDialog();
            }
        }
        private void frmWLFX_Load(object sender, EventArgs e)
        {
            gridView.Rows.Clear();
            switch (type)
            {
                case "Supplier":
                    foreach (DataRow dr in 应收应付.GetSupplierList(BaseForm.conn).Rows)
                    {
                        // Values are positional and must follow the designer's column order: ID,
                        // name, brand name, brand ID, receivable, payable, the two limits and the
                        // two over-limit cells. The two over-limit columns are filled with 0 here.
                        gridView.Rows.Add(dr["单位ID"],
                        dr["供货商名称"],
                        商品属性.GetNameByID(Convert.ToInt32(dr["品牌ID"]), BaseForm.conn),
                        dr["品牌ID"],
                        dr["应收金额"],
                        dr["应付金额"],
                        dr["应收上限"],
                        dr["应付上限"],
                        0, 0);
                    }
                    break;
                case "Customer":
                    // Only the header text changes for customers. The column keeps the name
                    // SupplierName, so the other handlers still read the customer's name and ID
                    // from the SupplierName and SupplierID cells.
                    gridView.Columns["SupplierName"].HeaderText = "客户名称";
                    foreach (DataRow dr in 应收应付.GetCustomerList(BaseForm.conn).Rows)
                    {
                        gridView.Rows.Add(dr["单位ID"],
                        dr["客户名称"],
                        商品属性.GetNameByID(Convert.ToInt32(dr["品牌ID"]), BaseForm.conn),
                        dr["品牌ID"],
                        dr["应收金额"],
                        dr["应付金额"],
                        dr["应收上限"],
                        dr["应付上限"],
                        0, 0);
                    }
                    break;
            }
        }
        private void btnZhangEFenXi_Click(object sender, EventArgs e)
        {
            frmZhangEFenXi frm = new frmZhangEFenXi();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Copies the four bounds chosen in frmZhangEFenXi. The grid is rebuilt only after
                // OK, so cancelling keeps the rows already shown.
                decimal beginyingfu = frm.beginyingfu, endyingfu = frm.endyingfu, beginyingshou = frm.beginyingshou, endyingshou = frm.endyingshou;
                // Builds a DataTable.Select expression with inclusive bounds on both amounts. For
                // example, receivable 0 to 1000 and payable 0 to 500 give "应收金额 >=0 and 应收金额<=1000
                // and 应付金额>=0 and 应付金额<=500", and a row must meet all four comparisons to be kept.
                string filter = "应收金额 >=" + beginyingshou + " and 应收金额<=" + endyingshou + " and 应付金额>=" + beginyingfu + " and 应付金额<=" + endyingfu;
                gridView.Rows.Clear();
                switch (type)
                {
                    case "Supplier":
                        // The full list is fetched again and filtered in memory, so the range
                        // applies to the whole list rather than only to the rows currently in the
                        // grid.
                        foreach (DataRow dr in 应收应付.GetSupplierList(BaseForm.conn).Select(filter))
                        {
                            gridView.Rows.Add(dr["单位ID"],
                            dr["供货商名称"],
                            商品属性.GetNameByID(Convert.ToInt32(dr["品牌ID"]), BaseForm.conn),
                            dr["品牌ID"],
                            dr["应收金额"],
                            dr["应付金额"],
                            dr["应收上限"],
                            dr["应付上限"],
                            0, 0);
                        }
                        break;
                    case "Customer":
                        // The header is not renamed here; it keeps "客户名称" from Load.
                        foreach (DataRow dr in 应收应付.GetCustomerList(BaseForm.conn).Select(filter))
                        {
                            gridView.Rows.Add(dr["单位ID"],
                            dr["客户名称"],
                            商品属性.GetNameByID(Convert.ToInt32(dr["品牌ID"]), BaseForm.conn),
                            dr["品牌ID"],
                            dr["应收金额"],
                            dr["应付金额"],
                            dr["应收上限"],
                            dr["应付上限"],
                            0, 0);
                        }
                        break;
                }
            }
        }
        private void btnZhangLingFenXi_Click(object sender, EventArgs e)
        {
            frmZhangLingFenXi frm = new frmZhangLingFenXi();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The grid is cleared before the date query, so when no units are found it ends up
                // empty rather than unchanged.
                gridView.Rows.Clear();
                switch (type)
                {
                    case "Supplier":
                        // The times added to begindate and enddate stretch the range from the
                        // start of the first day to the last second of the last day. The returned
                        // string is passed on to the 应收应付 queries, and an empty string skips them
                        // both.
                        string cszSupplierList = 商品单据.GetSupplierList(frm.begindate + " 00:00:00", frm.enddate + " 23:59:59", BaseForm.conn);
                        if (cszSupplierList != "")
                        {
                            // ishave chooses between two 应收应付 queries fed the same list string.
                            // The query used when it is false names its column "名称" instead of
                            // "供货商名称", so the two loops differ only in that key.
                            if (frm.ishave)
                            {
                                foreach (DataRow dr in 应收应付.GetSupplierList(cszSupplierList, BaseForm.conn).Rows)
                                {
                                    gridView.Rows.Add(dr["单位ID"],
                                    dr["供货商名称"],
                                    商品属性.GetNameByID(Convert.ToInt32(dr["品牌ID"]), BaseForm.conn),
                                    dr["品牌ID"],
                                    dr["应收金额"],
                                    dr["应付金额"],
                                    dr["应收上限"],
                                    dr["应付上限"],
                                    0, 0);
                                }
                            }
                            else
                            {
                                foreach (DataRow dr in 应收应付.GetNullSupplierList(cszSupplierList, BaseForm.conn).Rows)
                                {
                                    gridView.Rows.Add(dr["单位ID"],
                                    dr["名称"],
                                    商品属性.GetNameByID(Convert.ToInt32(dr["品牌ID"]), BaseForm.conn),
                                    dr["品牌ID"],
                                    dr["应收金额"],
                                    dr["应付金额"],
                                    dr["应收上限"],
                                    dr["应付上限"],
                                    0, 0);
                                }
                            }
                        }
                        break;
                    case "Customer":
                        // Follows the supplier branch with the customer queries; its false branch
                        // also reads the name from "名称".
                        string cszCustomerList = 商品单据.GetCustomerList(frm.begindate + " 00:00:00", frm.enddate + " 23:59:59", BaseForm.conn);
                        if (cszCustomerList != "")
                        {
                            if (frm.ishave)
                            {
                                foreach (DataRow dr in 应收应付.GetCustomerList(cszCustomerList, BaseForm.conn).Rows)
                                {
                                    gridView.Rows.Add(dr["单位ID"],
                                    dr["客户名称"],
                                    商品属性.GetNameByID(Convert.ToInt32(dr["品牌ID"]), BaseForm.conn),
                                    dr["品牌ID"],
                                    dr["应收金额"],
                                    dr["应付金额"],
                                    dr["应收上限"],
                                    dr["应付上限"],
                                    0, 0);
                                }
                            }
                            else
                            {
                                foreach (DataRow dr in 应收应付.GetNullCustomerList(cszCustomerList, BaseForm.conn).Rows)
                                {
                                    gridView.Rows.Add(dr["单位ID"],
                                    dr["名称"],
                                    商品属性.GetNameByID(Convert.ToInt32(dr["品牌ID"]), BaseForm.conn),
                                    dr["品牌ID"],
                                    dr["应收金额"],
                                    dr["应付金额"],
                                    dr["应收上限"],
                                    dr["应付上限"],
                                    0, 0);
                                }
                            }
                        }
                        break;
                }
            }
        }
        private void btnUpdateXianE_Click(object sender, EventArgs e)
        {
            // MultiSelect is off in the designer, so SelectedRows[0] is the only selected row.
            // With no row selected the button does nothing.
            if (gridView.SelectedRows.Count > 0)
            {
                int SupplierID = Convert.ToInt32(gridView.SelectedRows[0].Cells["SupplierID"].Value);
                string name = gridView.SelectedRows[0].Cells["SupplierName"].Value.ToString();
                switch (type)
                {
                    case "Supplier":
                        // Suppliers pass "供货商" as the third argument, while the customer branch
                        // below passes "经销商".
                        frmUpdateXianE frm = new frmUpdateXianE(SupplierID, name, "供货商");
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            // Only the two limit cells are refreshed, from the dialog's YingShou
                            // and YingFu. The list is not reloaded, so every other column keeps
                            // its old value.
                            gridView.SelectedRows[0].Cells["YingShouShangXian"].Value = frm.YingShou;
                            gridView.SelectedRows[0].Cells["YingFuShangXian"].Value = frm.YingFu;
                        }
                        break;
                    case "Customer":
                        frmUpdateXianE frm1 = new frmUpdateXianE(SupplierID, name, "经销商");
                        if (frm1.ShowDialog() == DialogResult.OK)
                        {
                            gridView.SelectedRows[0].Cells["YingShouShangXian"].Value = frm1.YingShou;
                            gridView.SelectedRows[0].Cells["YingFuShangXian"].Value = frm1.YingFu;
                        }
                        break;
                }
            }
        }
        private void btnWangLaiDuiZhang_Click(object sender, EventArgs e)
        {
            if (gridView.SelectedRows.Count > 0)
            {
                int SupplierID = Convert.ToInt32(gridView.SelectedRows[0].Cells["SupplierID"].Value);
                // Uses the constructor without a brand ID, unlike the double-click handler, so
                // only the unit ID and type reach the dialog.
                frmWangLaiDuiZhang frm = new frmWangLaiDuiZhang(SupplierID, type);
                frm.ShowDialog();
            }
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Hands over the grid control itself rather than query results, so the rows passed are
            // whatever the last fill or filter left in it.
            frmCustomerPrint frm = new frmCustomerPrint(gridView);
            frm.ShowDialog();
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
