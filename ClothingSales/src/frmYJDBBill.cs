/*
 * Loading binds both combos to the stock room list and fills the grid with the source room's item
 * stock. From then on the grid refills whenever the source room changes. Saving checks every row
 * before anything is written, collects the rows with a positive quantity and passes them to
 * 库存.Transfer in one call. The grid is reloaded after a successful transfer.
 */
namespace ClothingSales
{
    using Core;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// 移仓调拨: the stock of the source room is listed; the quantities entered move to the target
    /// room together, or none moves.
    /// </summary>
    public class frmYJDBBill : frmStockBase
    {
        private ComboBoxEx cboFrom;
        private ComboBoxEx cboTo;
        private DataGridViewX gridView;
        private ButtonX btnLoad;
        private ButtonX btnSave;
        private ButtonX btnExit;

        public frmYJDBBill()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            base.InitializeBase("移仓调拨", 760, 420);
            this.cboFrom = base.NewCombo("cboFrom", "调出仓库", 120);
            this.cboTo = base.NewCombo("cboTo", "调入仓库", 120);
            this.btnLoad = base.NewButton("btnLoad", "载入库存", new EventHandler(this.btnLoad_Click));
            this.btnSave = base.NewButton("btnSave", "调拨", new EventHandler(this.btnSave_Click));
            this.btnExit = base.NewButton("btnExit", "关闭", new EventHandler(this.btnExit_Click));
            this.gridView = base.NewGrid("gridView", DockStyle.Fill, "调拨数量", "商品ID", "颜色ID", "尺码ID", "商品编号", "商品名称", "颜色名称:颜色", "尺码名称:尺码", "库存数量", "调拨数量");
            this.Load += new EventHandler(this.frmYJDBBill_Load);
        }

        private void frmYJDBBill_Load(object sender, EventArgs e)
        {
            Bind(this.cboFrom, 仓库信息.GetAllList(BaseForm.conn), "仓库名称");
            Bind(this.cboTo, 仓库信息.GetAllList(BaseForm.conn), "仓库名称");
            this.btnLoad_Click(sender, e);
            // The handler is attached only after binding and the first load, so filling the combos
            // does not trigger extra reloads through it.
            this.cboFrom.SelectedIndexChanged += new EventHandler(this.btnLoad_Click);
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            Fill(this.gridView, 库存.GetItemList(SelectedID(this.cboFrom), BaseForm.conn));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int from = SelectedID(this.cboFrom);
            int to = SelectedID(this.cboTo);
            // 0 is treated as no room selected; choosing the same room on both sides is refused
            // too.
            if (from == 0 || to == 0 || from == to)
            {
                MessageBoxEx.Show("请选择两个不同的调出仓库和调入仓库。", "提示");
                return;
            }
            List<库存> items = new List<库存>();
            foreach (DataGridViewRow row in this.gridView.Rows)
            {
                int number;
                // One bad row stops the whole save, and nothing collected so far is sent.
                if (!ReadQuantity(row, "调拨数量", true, out number))
                {
                    return;
                }
                // Checked against the stock shown when the grid was last loaded; for example, 库存数量
                // 5 with 调拨数量 6 stops the save.
                if (number > CellInt(row, "库存数量"))
                {
                    MessageBoxEx.Show(string.Format("第{0}行的调拨数量超过调出仓库的库存。", row.Index + 1), "提示");
                    return;
                }
                if (number > 0)
                {
                    items.Add(new 库存 { 商品ID = CellInt(row, "商品ID"), 颜色ID = CellInt(row, "颜色ID"), 尺码ID = CellInt(row, "尺码ID"), 库存数量 = number });
                }
            }
            if (items.Count == 0)
            {
                MessageBoxEx.Show("请输入调拨数量。", "提示");
            }
            else if (库存.Transfer(from, to, items, BaseForm.conn))
            {
                MessageBoxEx.Show("调拨完成。", "提示");
                this.btnLoad_Click(sender, e);
            }
            else
            {
                MessageBoxEx.Show("调拨失败：调出仓库的库存不足。", "提示");
            }
        }
    }
}
