/*
 * Lists employees and edits them in one form built on frmBasicList, which calls these overrides.
 * The columns and edit fields are set up in InitializeComponent, rows are loaded from 员工信息, a
 * picked row is copied into the fields, and save or delete report success through e.Done.
 */
namespace ClothingSales
{
    using Core;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// Employees (员工信息), listed and edited on one form.
    /// </summary>
    public class frmEmployee : frmBasicList
    {
        private TextBoxX txtName;
        private ComboBoxEx txtSex;
        private TextBoxX txtPhone;
        private TextBoxX txtAddress;
        private TextBoxX txtRemark;

        public frmEmployee() : base("员工信息", "员工管理", 640, 420)
        {
            this.InitializeComponent();
        }

        protected override void list_LoadList(object sender, EventArgs e)
        {
            foreach (DataRow row in 员工信息.GetList(BaseForm.conn).Rows)
            {
                // After the ID, the values follow the order of the columns added in
                // InitializeComponent.
                this.list.AddRow(row["ID"], row["姓名"], row["性别"], row["电话"], row["地址"], row["备注"]);
            }
        }

        protected override void list_ShowItem(object sender, BasicListEventArgs e)
        {
            this.txtName.Text = Convert.ToString(e.Row.Cells["EmpName"].Value);
            this.txtSex.Text = Convert.ToString(e.Row.Cells["Sex"].Value);
            this.txtPhone.Text = Convert.ToString(e.Row.Cells["EmpPhone"].Value);
            this.txtAddress.Text = Convert.ToString(e.Row.Cells["Address"].Value);
            this.txtRemark.Text = Convert.ToString(e.Row.Cells["Remark"].Value);
        }

        protected override void list_SaveItem(object sender, BasicListEventArgs e)
        {
            // Saving goes on only when NameOK returns true; it is given the name box, the
            // duplicate-name check and the EmpName column.
            if (this.list.NameOK(this.txtName, "员工姓名", n => 员工信息.IsExitsEmployeeName(n, BaseForm.conn), e, "EmpName"))
            {
                员工信息 info = new 员工信息();
                info.ID = e.ID;
                info.姓名 = this.txtName.Text.Trim();
                info.性别 = this.txtSex.Text;
                info.电话 = this.txtPhone.Text;
                info.地址 = this.txtAddress.Text;
                info.备注 = this.txtRemark.Text;
                // ID 0 marks a new employee, so Add is called; any other ID is updated. The save
                // counts as done only when the call returns more than 0.
                e.Done = ((e.ID == 0) ? info.Add(BaseForm.conn) : info.Update(BaseForm.conn)) > 0;
            }
        }

        protected override void list_DeleteItem(object sender, BasicListEventArgs e)
        {
            e.Done = 员工信息.Delete(e.ID, BaseForm.conn) > 0;
        }

        private void InitializeComponent()
        {
            this.list.AddColumn("EmpName", "姓名");
            this.list.AddColumn("Sex", "性别").FillWeight = 40f;
            this.list.AddColumn("EmpPhone", "电话");
            this.list.AddColumn("Address", "地址");
            this.list.AddColumn("Remark", "备注");
            this.txtName = this.list.AddField("txtName", "姓名:", new TextBoxX(), 100);
            this.txtSex = this.list.AddField("txtSex", "性别:", new ComboBoxEx(), 50);
            this.txtSex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.txtSex.Items.AddRange(new object[] { "男", "女" });
            this.txtPhone = this.list.AddField("txtPhone", "电话:", new TextBoxX(), 110);
            this.txtAddress = this.list.AddField("txtAddress", "地址:", new TextBoxX(), 180);
            this.txtRemark = this.list.AddField("txtRemark", "备注:", new TextBoxX(), 300);
        }
    }
}
