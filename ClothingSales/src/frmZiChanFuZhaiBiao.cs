/*
 * Builds a two-column balance sheet on load and again on refresh. Bank balances, receivables and
 * stock value add up to total assets. Payables are the only liability, and equity is assets minus
 * payables.
 */
using System;
using System.Data;
using Core;

namespace ClothingSales
{
    /// <summary>
    /// 资产负债表: assets (cash and bank balances, receivables, stock value at cost) against
    /// liabilities (payables); the difference is the owner's equity.
    /// </summary>
    public class frmZiChanFuZhaiBiao : frmMoneyBase
    {
        public frmZiChanFuZhaiBiao()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Text = "资产负债表";
            this.ClientSize = new System.Drawing.Size(520, 400);
            AddButton("刷新", "btnRefresh", new EventHandler(this.frmZiChanFuZhaiBiao_Load));
            AddButton("退出", "btnExit", new EventHandler(this.btnExit_Click));
            this.Load += new EventHandler(this.frmZiChanFuZhaiBiao_Load);
        }

        private void frmZiChanFuZhaiBiao_Load(object sender, EventArgs e)
        {
            // The receivable/payable table is read once and used for both the receivable sum and
            // the payable sum.
            DataTable ys = 应收应付.GetList(BaseForm.conn);
            decimal bank = Sum(银行账户类型.GetList(BaseForm.conn).Select(), "余额");
            decimal receivable = Sum(ys.Select(), "应收金额");
            decimal stock = 库存.GetStockMoney(BaseForm.conn);
            decimal payable = Sum(ys.Select(), "应付金额");
            DataTable dt = new DataTable();
            dt.Columns.Add("项目");
            dt.Columns.Add("金额", typeof(decimal));
            dt.Rows.Add("现金及银行存款", bank);
            dt.Rows.Add("应收账款", receivable);
            dt.Rows.Add("库存商品", stock);
            dt.Rows.Add("资产合计", bank + receivable + stock);
            dt.Rows.Add("应付账款", payable);
            dt.Rows.Add("负债合计", payable);
            // For example, bank 1000, receivables 500, stock 2000 and payables 800 give assets of
            // 3500 and equity of 2700.
            dt.Rows.Add("所有者权益(资产-负债)", bank + receivable + stock - payable);
            ShowTable(dt, new string[] { "项目", "金额" }, new string[] { "项目", "金额" });
            lblTotal.Text = DateTime.Now.ToString("yyyy-MM-dd") + " 资产负债表";
        }
    }
}
