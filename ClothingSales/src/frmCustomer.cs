/*
 * Lists customers from 商家信息 in a grid, with each customer's level name looked up per row. Adding
 * and editing go through the frmAddCustomer dialog, and deleting goes through 商家信息.DeleteALL.
 */
namespace ClothingSales
{
    using Core;
    using System;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// Lists the customers (商家信息 with a level, 等级ID >= 1); add and edit open frmAddCustomer,
    /// delete removes the customer with its rooms, stock, accounts and bills as frmSupplier does.
    /// </summary>
    public class frmCustomer : frmBasicList
    {
        public frmCustomer() : base("客户信息", "客户管理", 830, 500)
        {
            this.InitializeComponent();
        }

        protected override void list_LoadList(object sender, EventArgs e)
        {
            foreach (DataRow row in 商家信息.GetList(1, BaseForm.conn).Rows)
            {
                // The level name is fetched with a separate query for each customer row.
                this.list.AddRow(row["ID"], row["名称"], 客户等级.GetNameByID(Convert.ToInt32(row["等级ID"]), BaseForm.conn), row["联系人"], row["联系电话"], row["联系地址"], row["备注"]);
            }
        }

        protected override void list_SaveItem(object sender, BasicListEventArgs e)
        {
            // ID 0 opens an empty dialog and any other ID opens that customer. e.Done is true only
            // when the dialog closes with OK.
            frmAddCustomer customer = (e.ID == 0) ? new frmAddCustomer() : new frmAddCustomer(e.ID);
            e.Done = customer.ShowDialog() == DialogResult.OK;
        }

        protected override void list_DeleteItem(object sender, BasicListEventArgs e)
        {
            e.Done = 商家信息.DeleteALL(e.ID, BaseForm.conn);
        }

        private void InitializeComponent()
        {
            this.list.AddColumn("CustomerName", "客户名称");
            this.list.AddColumn("Level", "客户等级");
            this.list.AddColumn("Operator", "联系人");
            this.list.AddColumn("Phone", "联系电话");
            this.list.AddColumn("Address", "联系地址");
            this.list.AddColumn("Remark", "附加说明");
        }
    }
}
