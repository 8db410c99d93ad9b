/*
 * Lists the bank accounts from 银行账户类型 and saves the name and opening balance typed into the two
 * fields. The list base calls the four overrides: LoadList fills the rows, ShowItem copies the
 * picked row into the fields, SaveItem checks and writes them, and DeleteItem removes the row.
 */
namespace ClothingSales
{
    using Core;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.Data;

    /// <summary>
    /// Bank accounts (银行账户类型), listed and edited on one form. A new account's balance starts
    /// at its opening balance; changing the opening balance moves the balance by the same amount.
    /// </summary>
    public class frmBank : frmBasicList
    {
        private TextBoxX txtName;
        private TextBoxX txtBegin;

        public frmBank() : base("银行账户", "银行账户", 480, 360)
        {
            this.InitializeComponent();
        }

        protected override void list_LoadList(object sender, EventArgs e)
        {
            foreach (DataRow row in 银行账户类型.GetList(BaseForm.conn).Rows)
            {
                this.list.AddRow(row["ID"], row["银行账户名称"], row["初期余额"], row["余额"]);
            }
        }

        protected override void list_ShowItem(object sender, BasicListEventArgs e)
        {
            this.txtName.Text = Convert.ToString(e.Row.Cells["BankName"].Value);
            this.txtBegin.Text = Convert.ToString(e.Row.Cells["BeginMoney"].Value);
        }

        protected override void list_SaveItem(object sender, BasicListEventArgs e)
        {
            decimal begin;
            // The name is checked for emptiness and uniqueness before the amount is parsed, so
            // begin is set and used only when both checks pass.
            if (this.list.NameOK(this.txtName, "银行账户名称", n => 银行账户类型.IsExitsBankName(n, BaseForm.conn), e, "BankName") && BasicList.MoneyOK(this.txtBegin.Text, "期初余额", out begin))
            {
                // An edit looks the account up by the BankName cell, which still holds the old
                // name, so renaming works. A new account with opening balance 500 starts with 初期余额
                // 500 and 余额 500.
                银行账户类型 info = (e.ID == 0) ? new 银行账户类型 { 初期余额 = begin, 余额 = begin } : 银行账户类型.GetInfoByBankName(Convert.ToString(e.Row.Cells["BankName"].Value), BaseForm.conn);
                info.银行账户名称 = this.txtName.Text.Trim();
                // Update runs first. UpdateBeginMoney runs only when Update returned a positive
                // count, and e.Done is true only if both did.
                e.Done = (e.ID == 0) ? info.Add(BaseForm.conn) > 0 : info.Update(BaseForm.conn) > 0 && 银行账户类型.UpdateBeginMoney(info.ID, begin, BaseForm.conn) > 0;
            }
        }

        protected override void list_DeleteItem(object sender, BasicListEventArgs e)
        {
            e.Done = 银行账户类型.Delete(e.ID, BaseForm.conn) > 0;
        }

        private void InitializeComponent()
        {
            this.list.AddColumn("BankName", "银行账户名称");
            this.list.AddColumn("BeginMoney", "期初余额");
            this.list.AddColumn("Money", "余额");
            this.txtName = this.list.AddField("txtName", "账户名称:", new TextBoxX(), 150);
            this.txtBegin = this.list.AddField("txtBegin", "期初余额:", new TextBoxX(), 90);
        }
    }
}
