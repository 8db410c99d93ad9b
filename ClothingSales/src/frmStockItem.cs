/*
 * Lists the stock of one chosen room and opens frmStockProductItem for a product in it. Load binds
 * the rooms, preselects the default room and fills the grid once. Only then does it attach the
 * selection handler, so the binding itself triggers no fill. Each later room change refills the
 * grid.
 */
namespace ClothingSales
{
    using Core;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// 库存明细: the stock of each product in the chosen stock room; 明细 (or a double click) opens
    /// the product's colour and size quantities there.
    /// </summary>
    public class frmStockItem : frmStockBase
    {
        private ComboBoxEx cboRoom;
        private DataGridViewX gridView;
        private ButtonX btnDetail;
        private ButtonX btnExit;

        public frmStockItem()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            base.InitializeBase("库存明细", 640, 420);
            this.cboRoom = base.NewCombo("cboRoom", "仓库", 140);
            this.btnDetail = base.NewButton("btnDetail", "明细", new EventHandler(this.btnDetail_Click));
            this.btnExit = base.NewButton("btnExit", "关闭", new EventHandler(this.btnExit_Click));
            this.gridView = base.NewGrid("gridView", DockStyle.Fill, "", "商品ID", "商品编号", "商品名称", "库存数量", "库存成本", "库存金额");
            this.gridView.CellDoubleClick += new DataGridViewCellEventHandler(this.gridView_CellDoubleClick);
            this.Load += new EventHandler(this.frmStockItem_Load);
        }

        private void frmStockItem_Load(object sender, EventArgs e)
        {
            Bind(this.cboRoom, 仓库信息.GetAllList(BaseForm.conn), "仓库名称");
            // A result of 0 leaves the selection the binding made.
            int defaultRoom = 仓库信息.GetModStockRoomID(BaseForm.conn);
            if (defaultRoom != 0)
            {
                this.cboRoom.SelectedValue = defaultRoom;
            }
            this.cboRoom_SelectedIndexChanged(sender, e);
            this.cboRoom.SelectedIndexChanged += new EventHandler(this.cboRoom_SelectedIndexChanged);
        }

        private void cboRoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no room selected, SelectedID gives 0, which is passed to the query as is.
            Fill(this.gridView, 库存.GetAllList(SelectedID(this.cboRoom), BaseForm.conn));
        }

        private void btnDetail_Click(object sender, EventArgs e)
        {
            if (this.gridView.CurrentRow == null)
            {
                MessageBoxEx.Show("请选择要查看的商品。", "提示");
                return;
            }
            frmStockProductItem f = new frmStockProductItem(CellInt(this.gridView.CurrentRow, "商品ID"), SelectedID(this.cboRoom));
            f.ShowDialog();
        }

        private void gridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on the header row has index -1 and is ignored.
            if (e.RowIndex >= 0)
            {
                this.btnDetail_Click(sender, e);
            }
        }
    }
}
