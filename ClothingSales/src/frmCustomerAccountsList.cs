/*
 * Shows the given table in a read-only grid that fills the form. The columns are whatever the
 * table holds.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace ClothingSales
{
    /// <summary>
    /// 客户对账单明细: one customer's totals per brand, as the customer account list made them.
    /// </summary>
    public class frmCustomerAccountsList : Office2007Form
    {
        private DataGridViewX gridView;

        public frmCustomerAccountsList(DataTable table)
        {
            this.gridView = new DataGridViewX();
            this.gridView.AllowUserToAddRows = false;
            this.gridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridView.BackgroundColor = Color.White;
            this.gridView.Dock = DockStyle.Fill;
            this.gridView.Name = "gridView";
            this.gridView.ReadOnly = true;
            this.gridView.RowHeadersVisible = false;
            // The table is bound as passed and is not copied or filtered here.
            this.gridView.DataSource = table;
            this.ClientSize = new Size(560, 300);
            this.Controls.Add(this.gridView);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "客户对账单明细";
        }
    }
}
