/*
 * Manages the product list through the frmBasicList hooks for loading, showing, saving and
 * deleting, and adds a price grid below the list. Showing a product fills one price row per
 * customer level, with hidden level and price IDs. 保存售价 writes each row back, as an insert when
 * its price ID is 0 and as an update otherwise. It then shows the product again so the new rows
 * carry their IDs.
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
    /// Lists the products; add and edit open frmAddProduct. Below, the checked product's sale
    /// prices (商品售价), one row per customer level, are typed in and saved with 保存售价.
    /// </summary>
    public class frmProduct : frmBasicList
    {
        private DataGridViewX gridPrice;

        public frmProduct() : base("商品信息", "商品基本信息", 830, 520)
        {
            this.InitializeComponent();
        }

        protected override void list_LoadList(object sender, EventArgs e)
        {
            // The price grid is emptied on every reload so prices of a product shown before do not
            // stay under a new list.
            this.gridPrice.Rows.Clear();
            foreach (DataRow row in 商品信息.GetAllList(BaseForm.conn).Rows)
            {
                this.list.AddRow(row["ID"], row["商品编号"], row["商品名称"], row["商品类型"], row["单位"], row["品牌"], row["颜色组名称"], row["规格型号"]);
            }
        }

        /// <summary>
        /// Shows the clicked product's prices; a level with no price row yet shows empty cells.
        /// </summary>
        protected override void list_ShowItem(object sender, BasicListEventArgs e)
        {
            DataTable prices = 商品售价.GetListByProID(e.ID, BaseForm.conn);
            this.gridPrice.Rows.Clear();
            foreach (DataRow level in 客户等级.GetList(BaseForm.conn).Rows)
            {
                // This is a DataTable filter on the level ID, such as "客户等级ID = 2", and only the
                // first match is used.
                DataRow[] price = prices.Select("客户等级ID = " + level["ID"]);
                if (price.Length == 0)
                {
                    // A PriceID of 0 marks a level with no saved price, and 保存售价 inserts it.
                    this.gridPrice.Rows.Add(new object[] { level["ID"], 0, level["客户等级名称"], "", "" });
                }
                else
                {
                    this.gridPrice.Rows.Add(new object[] { level["ID"], price[0]["ID"], level["客户等级名称"], price[0]["批发价"], price[0]["零售价"] });
                }
            }
        }

        protected override void list_SaveItem(object sender, BasicListEventArgs e)
        {
            frmAddProduct product = (e.ID == 0) ? new frmAddProduct() : new frmAddProduct(e.ID);
            // e.Done is true only when the product dialog closes with OK.
            e.Done = product.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// A product that still has stock rows stays; otherwise it goes with its prices.
        /// </summary>
        protected override void list_DeleteItem(object sender, BasicListEventArgs e)
        {
            if (库存.GetListByProductId(e.ID, BaseForm.conn).Rows.Count > 0)
            {
                MessageBoxEx.Show("该商品还有库存，不能删除!!");
                return;
            }
            // The prices are deleted by product ID before the product row itself.
            商品售价.Delete(e.ID, BaseForm.conn);
            e.Done = 商品信息.Delete(e.ID, BaseForm.conn) > 0;
        }

        private void btnSavePrice_Click(object sender, EventArgs e)
        {
            int id = this.list.CheckedID;
            if (id == 0)
            {
                return;
            }
            // EndEdit commits the cell still being typed, so its value is the one read below.
            this.gridPrice.EndEdit();
            foreach (DataGridViewRow row in this.gridPrice.Rows)
            {
                商品售价 price = new 商品售价();
                // A row whose price fails MoneyOK stops the loop, and the rows before it stay
                // saved.
                if (!BasicList.MoneyOK(row.Cells["PiFa"].Value, "批发价", out price.批发价) || !BasicList.MoneyOK(row.Cells["LingShou"].Value, "零售价", out price.零售价))
                {
                    return;
                }
                price.ID = Convert.ToInt32(row.Cells["PriceID"].Value);
                price.商品ID = id;
                price.客户等级ID = Convert.ToInt32(row.Cells["LevelID"].Value);
                if (((price.ID == 0) ? price.Add(BaseForm.conn) : price.Update(BaseForm.conn)) <= 0)
                {
                    MessageBoxEx.Show("系统出错,请稍后再试!!");
                    return;
                }
            }
            // Showing the product again reloads the prices with their IDs, so a second save
            // updates the inserted rows instead of adding them again.
            this.list_ShowItem(sender, new BasicListEventArgs { ID = id });
        }

        private void InitializeComponent()
        {
            this.gridPrice = new DataGridViewX();
            this.list.AddColumn("ProductNo", "商品编号");
            this.list.AddColumn("ProductName", "商品名称");
            this.list.AddColumn("ProductType", "商品类型");
            this.list.AddColumn("Unit", "单位");
            this.list.AddColumn("PinPai", "品牌");
            this.list.AddColumn("ColorGroup", "颜色组");
            this.list.AddColumn("Module", "规格型号");
            this.list.AddButton("btnSavePrice", "保存售价", new EventHandler(this.btnSavePrice_Click));
            this.gridPrice.AllowUserToAddRows = false;
            this.gridPrice.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridPrice.Dock = DockStyle.Bottom;
            this.gridPrice.Height = 150;
            this.gridPrice.Name = "gridPrice";
            this.gridPrice.RowHeadersVisible = false;
            this.gridPrice.Columns.Add("LevelID", "LevelID");
            this.gridPrice.Columns.Add("PriceID", "PriceID");
            this.gridPrice.Columns.Add("Level", "客户等级");
            this.gridPrice.Columns.Add("PiFa", "批发价");
            this.gridPrice.Columns.Add("LingShou", "零售价");
            this.gridPrice.Columns["LevelID"].Visible = false;
            this.gridPrice.Columns["PriceID"].Visible = false;
            this.gridPrice.Columns["Level"].ReadOnly = true;
            base.Controls.Add(this.gridPrice);
        }
    }
}
