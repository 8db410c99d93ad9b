/*
 * Builds and posts a stock count sheet for one stock room. Load assigns a new bill number and
 * binds the rooms, employees and products. Lines come either from 载入库存, which lists the room's
 * stock with the count preset to it, or from 添加商品, which adds each colour and size pair of one
 * product. 保存过账 reads every count, saves the sheet with its lines and, on success, clears the
 * lines and takes the next bill number.
 */
namespace ClothingSales
{
    using Core;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.Editors.DateTimeAdv;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// 盘点单: the lines of a stock room (its stock, or a product's colours and sizes) get a counted
    /// quantity; 保存过账 saves the sheet and sets the room's stock to the counts, once.
    /// </summary>
    public class frmPanDianProduct : frmStockBase
    {
        private TextBoxX txtBillNo;
        private ComboBoxEx cboRoom;
        private ComboBoxEx cboEmployee;
        private DateTimeInput dtDate;
        private ComboBoxEx cboProduct;
        private TextBoxX txtRemark;
        private DataGridViewX gridView;
        private ButtonX btnLoad;
        private ButtonX btnAdd;
        private ButtonX btnSave;
        private ButtonX btnExit;

        public frmPanDianProduct()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            base.InitializeBase("库存盘点", 900, 460);
            this.bar.Height = 64;
            this.txtBillNo = base.NewField<TextBoxX>("txtBillNo", "单据编号", 120);
            this.txtBillNo.ReadOnly = true;
            this.cboRoom = base.NewCombo("cboRoom", "盘点仓库", 110);
            this.cboEmployee = base.NewCombo("cboEmployee", "经办人", 80);
            this.dtDate = base.NewField<DateTimeInput>("dtDate", "盘点日期", 100);
            this.txtRemark = base.NewField<TextBoxX>("txtRemark", "附加说明", 150);
            this.btnLoad = base.NewButton("btnLoad", "载入库存", new EventHandler(this.btnLoad_Click));
            this.cboProduct = base.NewCombo("cboProduct", "商品", 150);
            this.btnAdd = base.NewButton("btnAdd", "添加商品", new EventHandler(this.btnAdd_Click));
            this.btnSave = base.NewButton("btnSave", "保存过账", new EventHandler(this.btnSave_Click));
            this.btnExit = base.NewButton("btnExit", "关闭", new EventHandler(this.btnExit_Click));
            this.gridView = base.NewGrid("gridView", DockStyle.Fill, "盘点数量", "商品ID", "颜色ID", "尺码ID", "商品编号", "商品名称", "颜色名称:颜色", "尺码名称:尺码", "库存数量", "盘点数量");
            this.Load += new EventHandler(this.frmPanDianProduct_Load);
        }

        private void frmPanDianProduct_Load(object sender, EventArgs e)
        {
            this.txtBillNo.Text = 盘点单.GetNewBillNo(BaseForm.conn);
            Bind(this.cboRoom, 仓库信息.GetAllList(BaseForm.conn), "仓库名称");
            Bind(this.cboEmployee, 员工信息.GetList(BaseForm.conn), "姓名");
            DataTable products = 商品信息.GetSimpleList(BaseForm.conn);
            // This is an expression column, so a product with code A01 and name Shirt shows as
            // "A01 Shirt".
            products.Columns.Add("显示", typeof(string), "商品编号 + ' ' + 商品名称");
            Bind(this.cboProduct, products, "显示");
            // The lines belong to one room: another room starts them afresh.
            this.cboRoom.SelectedIndexChanged += delegate { this.gridView.Rows.Clear(); };
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Each count starts equal to the stock, so only lines where the count differs need
            // editing.
            Fill(this.gridView, 库存.GetItemList(SelectedID(this.cboRoom), BaseForm.conn));
            foreach (DataGridViewRow row in this.gridView.Rows)
            {
                // The value is copied from the stock cell, so the count starts equal to the stock.
                row.Cells["盘点数量"].Value = row.Cells["库存数量"].Value;
            }
        }

        /// <summary>
        /// Adds a line for each colour and size of the product that the grid lacks, with its stock in
        /// the room; the count starts empty.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            int productId = SelectedID(this.cboProduct);
            int roomId = SelectedID(this.cboRoom);
            // SelectedID returning 0 is taken as no selection.
            if (productId == 0 || roomId == 0)
            {
                MessageBoxEx.Show("请选择盘点仓库和商品。", "提示");
                return;
            }
            商品信息 product = 商品信息.GetInfoByID(productId, BaseForm.conn);
            // Every colour of the product's colour group is paired with every size of its size
            // group, so 3 colours and 4 sizes give up to 12 lines.
            foreach (DataRow color in 颜色.GetList(product.颜色组ID, BaseForm.conn).Rows)
            {
                foreach (DataRow size in 尺码.GetList(product.尺码组ID, BaseForm.conn).Rows)
                {
                    int colorId = Convert.ToInt32(color["ID"]);
                    int sizeId = Convert.ToInt32(size["ID"]);
                    // Pairs already in the grid, whether from an earlier add or from 载入库存, are
                    // skipped so no line appears twice.
                    if (this.FindLine(productId, colorId, sizeId) < 0)
                    {
                        // The stock column is filled by looking up the room's quantity for this
                        // product, colour and size.
                        this.gridView.Rows.Add(productId, colorId, sizeId, product.商品编号, product.商品名称, color["颜色名称"], size["尺码名称"], 库存.GetNumber(roomId, productId, colorId, sizeId, BaseForm.conn), null);
                    }
                }
            }
        }

        /// <summary>
        /// Scans the grid rows in order and returns the index of the first row with the same
        /// product, colour and size IDs, or -1 when none matches.
        /// </summary>
        private int FindLine(int productId, int colorId, int sizeId)
        {
            foreach (DataGridViewRow row in this.gridView.Rows)
            {
                if (CellInt(row, "商品ID") == productId && CellInt(row, "颜色ID") == colorId && CellInt(row, "尺码ID") == sizeId)
                {
                    return row.Index;
                }
            }
            return -1;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SelectedID(this.cboRoom) == 0 || this.gridView.Rows.Count == 0)
            {
                MessageBoxEx.Show("请选择盘点仓库，并载入库存或添加商品。", "提示");
                return;
            }
            List<盘点单明细> lines = new List<盘点单明细>();
            foreach (DataGridViewRow row in this.gridView.Rows)
            {
                int count;
                // One unreadable count ends the save before anything is written, since the sheet
                // is built only after the loop.
                if (!ReadQuantity(row, "盘点数量", false, out count))
                {
                    return;
                }
                lines.Add(new 盘点单明细 { 商品ID = CellInt(row, "商品ID"), 颜色ID = CellInt(row, "颜色ID"), 尺码ID = CellInt(row, "尺码ID"), 盘点数量 = count });
            }
            盘点单 bill = new 盘点单();
            bill.单据编号 = this.txtBillNo.Text;
            bill.盘点仓库ID = SelectedID(this.cboRoom);
            bill.经办人ID = SelectedID(this.cboEmployee);
            bill.操作员ID = OperatorID;
            bill.盘点日期 = this.dtDate.Value.Date;
            bill.附加说明 = this.txtRemark.Text;
            // Save returns more than 0 on success. The lines are cleared only then, so a failed
            // save keeps them for another try.
            if (bill.Save(lines, BaseForm.conn) > 0)
            {
                MessageBoxEx.Show("盘点单 " + bill.单据编号 + " 已过账，库存已按盘点数量更正。", "提示");
                this.gridView.Rows.Clear();
                this.txtRemark.Text = "";
                // A fresh number is fetched so the next sheet does not reuse the one just saved.
                this.txtBillNo.Text = 盘点单.GetNewBillNo(BaseForm.conn);
            }
            else
            {
                MessageBoxEx.Show("盘点单保存失败。", "提示");
            }
        }
    }
}
