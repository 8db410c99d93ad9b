/*
 * Lists the company's own stock rooms with their default flag, and adds, edits and deletes them.
 * Rows show the flag as 是 or 否, and the editor reads that text back into the check box. An edit
 * loads the stored record first, so fields the form does not show keep their values. A room that
 * still has stock rows is not deleted.
 */
namespace ClothingSales
{
    using Core;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// The company's own stock rooms (仓库信息 of type 0), listed and edited on one form. The
    /// customers' rooms (type = customer ID) come and go with frmAddCustomer.
    /// </summary>
    public class frmStockRoom : frmBasicList
    {
        private TextBoxX txtName;
        private CheckBox chkDefault;

        public frmStockRoom() : base("仓库", "仓库管理", 460, 360)
        {
            this.InitializeComponent();
        }

        protected override void list_LoadList(object sender, EventArgs e)
        {
            foreach (DataRow row in 仓库信息.GetList(0, BaseForm.conn).Rows)
            {
                this.list.AddRow(row["ID"], row["仓库名称"], Convert.ToBoolean(row["默认仓库"]) ? "是" : "否");
            }
        }

        protected override void list_ShowItem(object sender, BasicListEventArgs e)
        {
            this.txtName.Text = Convert.ToString(e.Row.Cells["RoomName"].Value);
            this.chkDefault.Checked = Convert.ToString(e.Row.Cells["IsDefault"].Value) == "是";
        }

        protected override void list_SaveItem(object sender, BasicListEventArgs e)
        {
            if (this.list.NameOK(this.txtName, "仓库名称", n => 仓库信息.IsExitsStockRoomName(n, BaseForm.conn), e, "RoomName"))
            {
                仓库信息 info = (e.ID == 0) ? new 仓库信息() : 仓库信息.GetInfoByID(e.ID, BaseForm.conn);
                info.仓库名称 = this.txtName.Text.Trim();
                info.默认仓库 = this.chkDefault.Checked;
                // ID 0 adds the room and any other ID updates it. The save counts as done only
                // when the call returns more than 0.
                e.Done = ((e.ID == 0) ? info.Add(BaseForm.conn) : info.Update(BaseForm.conn)) > 0;
            }
        }

        protected override void list_DeleteItem(object sender, BasicListEventArgs e)
        {
            // A room that still holds stock rows stays.
            if (库存.GetNumByStockRoomId(e.ID, BaseForm.conn) > 0)
            {
                MessageBoxEx.Show("该仓库中还有库存商品，不能删除!!");
                return;
            }
            // Only reached when no stock row uses the room.
            e.Done = 仓库信息.Delete(e.ID, BaseForm.conn) > 0;
        }

        private void InitializeComponent()
        {
            this.list.AddColumn("RoomName", "仓库名称");
            this.list.AddColumn("IsDefault", "默认仓库").FillWeight = 40f;
            this.txtName = this.list.AddField("txtName", "仓库名称:", new TextBoxX(), 160);
            this.chkDefault = this.list.AddField("chkDefault", "", new CheckBox(), 80);
            this.chkDefault.Text = "默认仓库";
        }
    }
}
