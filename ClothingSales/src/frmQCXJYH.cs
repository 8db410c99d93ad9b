/*
 * Shows every bank account with its opening and current balance, and writes edited opening
 * balances back. LoadRows adds one grid row per account. Each row puts its ID first and the other
 * values in the order the constructor added the columns. SaveRow reads that ID cell back to choose
 * the account to update.
 */
namespace ClothingSales
{
    using Core;
    using System;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// Opening cash and bank balances (银行账户类型 初期余额); the balance moves with them.
    /// </summary>
    public class frmQCXJYH : frmBeginMoney
    {
        public frmQCXJYH() : base("期初现金银行")
        {
            this.AddColumn("BankName", "账户名称", false);
            this.AddColumn("BeginMoney", "期初余额", true);
            this.AddColumn("Money", "当前余额", false);
        }

        protected override void LoadRows()
        {
            foreach (DataRow dr in 银行账户类型.GetList(BaseForm.conn).Rows)
            {
                this.gridView.Rows.Add(dr["ID"], dr["银行账户名称"], dr["初期余额"], dr["余额"]);
            }
        }

        protected override void SaveRow(DataGridViewRow row)
        {
            银行账户类型.UpdateBeginMoney(Convert.ToInt32(row.Cells["ID"].Value), Money(row, "BeginMoney"), BaseForm.conn);
        }
    }
}
