/*
 * Drills from the sales of a period down to products, then customers, then colour and size, and
 * sets each sale quantity beside the stock in the customers' rooms. The query fills the product
 * grid and calls the product selection handler. That handler refills the customer grid and calls
 * the customer handler, which refills the item grid. Each level is cleared first, so a missing
 * selection empties every grid below it. The period is stored when the query runs, so the lower
 * grids keep using it even if the dates change afterwards.
 */
namespace ClothingSales
{
    using Core;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// 客户销售盘点: the sales customers recorded over a period (客户销售记录录入) against the stock in
    /// their stock rooms, per product, then per customer of the chosen product, then per colour and
    /// size of the chosen customer; 结存 is the stock less the sales.
    /// </summary>
    public class frmSalePanDian : frmStockBase
    {
        private DataGridViewX gridProduct;
        private DataGridViewX gridCustomer;
        private DataGridViewX gridItem;
        /// <summary>
        /// Set only by btnQuery_Click, as yyyy-MM-dd text; both are null until the first query.
        /// </summary>
        private string begin;
        private string end;

        public frmSalePanDian()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            base.InitializeBase("客户销售盘点", 640, 560);
            base.NewPeriod(new EventHandler(this.btnQuery_Click));
            this.gridProduct = base.NewGrid("gridProduct", DockStyle.Top, "", "商品ID", "商品编号", "商品名称", "销售数量", "库存数量", "结存数量");
            this.gridCustomer = base.NewGrid("gridCustomer", DockStyle.Top, "", "客户ID", "客户名称", "销售数量", "库存数量", "结存数量");
            this.gridItem = base.NewGrid("gridItem", DockStyle.Fill, "", "颜色名称:颜色", "尺码名称:尺码", "销售数量", "库存数量", "结存数量");
            this.gridProduct.Height = 200;
            this.gridCustomer.Height = 150;
            this.gridProduct.SelectionChanged += new EventHandler(this.gridProduct_SelectionChanged);
            this.gridCustomer.SelectionChanged += new EventHandler(this.gridCustomer_SelectionChanged);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (!base.ReadRange())
            {
                return;
            }
            this.begin = this.dtBegin.Value.ToString("yyyy-MM-dd");
            this.end = this.dtEnd.Value.ToString("yyyy-MM-dd");
            string rooms = 仓库信息.GetIDList(仓库信息.GetListByCustomerID(BaseForm.conn));
            // The stock of each product is counted over one room list, built once for the whole
            // query.
            this.FillWithStock(this.gridProduct, 客户销售记录录入.GetAllList(this.begin, this.end, BaseForm.conn), dr => 库存.GetStockNumber(Convert.ToInt32(dr["商品ID"]), rooms, BaseForm.conn));
            this.gridProduct_SelectionChanged(sender, e);
        }

        private void gridProduct_SelectionChanged(object sender, EventArgs e)
        {
            // Closing the form clears the grids' selection.
            if (base.Disposing)
            {
                return;
            }
            this.gridCustomer.Rows.Clear();
            if (this.gridProduct.CurrentRow != null)
            {
                int productId = CellInt(this.gridProduct.CurrentRow, "商品ID");
                // Each customer's stock is counted in that customer's own rooms.
                this.FillWithStock(this.gridCustomer, 客户销售记录录入.GetSaleItemByProductID(productId, this.begin, this.end, BaseForm.conn), dr => 库存.GetStockNumber(productId, CustomerRooms(dr), BaseForm.conn));
            }
            this.gridCustomer_SelectionChanged(sender, e);
        }

        private void gridCustomer_SelectionChanged(object sender, EventArgs e)
        {
            if (base.Disposing)
            {
                return;
            }
            this.gridItem.Rows.Clear();
            if (this.gridProduct.CurrentRow != null && this.gridCustomer.CurrentRow != null)
            {
                int productId = CellInt(this.gridProduct.CurrentRow, "商品ID");
                int customerId = CellInt(this.gridCustomer.CurrentRow, "客户ID");
                string rooms = 仓库信息.GetIDList(仓库信息.GetListByCustomerID(customerId, BaseForm.conn));
                // Stock here is counted per size and colour. A customer with no rooms gets 0
                // without a query.
                this.FillWithStock(this.gridItem, 客户销售记录录入.GetSaleListItemByCustomer(customerId, productId, this.begin, this.end, BaseForm.conn), dr => rooms == "" ? 0 : 库存.GetBeginNumber(productId, rooms, Convert.ToInt32(dr["尺码ID"]), Convert.ToInt32(dr["颜色ID"]), BaseForm.conn));
            }
        }

        private static string CustomerRooms(DataRow dr)
        {
            return 仓库信息.GetIDList(仓库信息.GetListByCustomerID(Convert.ToInt32(dr["客户ID"]), BaseForm.conn));
        }

        /// <summary>Fills a grid from the sales rows, each with its stock and the stock less the sales.</summary>
        private void FillWithStock(DataGridViewX grid, DataTable sales, Func<DataRow, int> stock)
        {
            sales.Columns.Add("库存数量", typeof(int));
            // This is an expression column, so 结存数量 follows the stock written below: 30 in stock
            // and 12 sold gives 18.
            sales.Columns.Add("结存数量", typeof(int), "库存数量 - 销售数量");
            foreach (DataRow dr in sales.Rows)
            {
                dr["库存数量"] = stock(dr);
            }
            // Fill copies only the table columns whose names match grid columns.
            Fill(grid, sales);
        }
    }
}
