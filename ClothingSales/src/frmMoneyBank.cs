/*
 * Shows one row per bank account from 银行账户类型.GetMoneyList. Its amounts are turned into decimals so
 * the grid shows two decimals and the balance column can be summed in the total line.
 */
using System;
using System.Data;
using System.Linq;
using Core;

namespace ClothingSales.Report
{
    /// <summary>
    /// Money per bank account: opening balance, posted receipts and payments, income and costs
    /// through it, and the balance now.
    /// </summary>
    public class frmMoneyBank : frmMoneyBase
    {
        public frmMoneyBank()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Text = "资金账户";
            AddButton("刷新", "btnRefresh", new EventHandler(this.frmMoneyBank_Load));
            AddButton("退出", "btnExit", new EventHandler(this.btnExit_Click));
            this.Load += new EventHandler(this.frmMoneyBank_Load);
        }

        private void frmMoneyBank_Load(object sender, EventArgs e)
        {
            DataTable sums = 银行账户类型.GetMoneyList(BaseForm.conn);
            // Amounts as money, an empty sum as 0.
            DataTable dt = sums.Clone();
            // Clone copies only the schema, so column types can still change before rows go in;
            // the first two columns keep their own types.
            foreach (DataColumn col in dt.Columns)
            {
                if (col.Ordinal > 1)
                    col.DataType = typeof(decimal);
            }
            foreach (DataRow dr in sums.Rows)
                dt.Rows.Add(dr.ItemArray.Select(v => v == DBNull.Value ? 0m : v).ToArray());
            string[] cols = { "银行账户名称", "初期余额", "收款", "付款", "收入", "支出", "余额" };
            ShowTable(dt, cols, new string[] { "账户名称", "初期余额", "收款", "付款", "收入", "支出", "余额" });
            // For example, two accounts with balances 100 and 25.5 show 共 2 个账户  余额合计: 125.50.
            lblTotal.Text = string.Format("共 {0} 个账户  余额合计: {1:0.00}", dt.Rows.Count, Sum(dt.Select(), "余额"));
        }
    }
}
