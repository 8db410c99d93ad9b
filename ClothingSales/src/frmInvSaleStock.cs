namespace ClothingSales
{
    using Core;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// 进销存报表: per product, the posted purchases and sales of a period (returns taken off) and the
    /// stock now in the own stock rooms.
    /// </summary>
    public class frmInvSaleStock : frmStockBase
    {
        private DataGridViewX gridView;

        public frmInvSaleStock()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            base.InitializeBase("进销存报表", 800, 440);
            base.NewPeriod(new EventHandler(this.btnQuery_Click));
            this.gridView = base.NewGrid("gridView", DockStyle.Fill, "", "商品编号", "商品名称", "进货数量", "进货金额", "销售数量", "销售金额", "库存数量", "库存金额");
            this.Load += new EventHandler(this.btnQuery_Click);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (base.ReadRange())
            {
                Fill(this.gridView, 商品单据明细.GetInvSaleStockList(this.dtBegin.Value, this.dtEnd.Value, BaseForm.conn));
            }
        }
    }
}
