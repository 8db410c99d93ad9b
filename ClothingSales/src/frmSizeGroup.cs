/*
 * Lists the size groups and, beside them, the sizes of the checked group, and saves or deletes
 * either through the 尺码组 and 尺码 records. Loading or showing a group reloads the size list, so the
 * sizes follow the group in view. A save with ID 0 adds a record and any other ID updates one. An
 * action counts as done only when the record call returns more than 0.
 */
namespace ClothingSales
{
    using Core;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.Data;

    /// <summary>
    /// Size groups (尺码组) on the left and the sizes (尺码) of the checked group on the right,
    /// each listed and edited in place. Size names are unique over all groups.
    /// </summary>
    public class frmSizeGroup : frmGroupList
    {
        private TextBoxX txtGroup;
        private TextBoxX txtSize;

        public frmSizeGroup() : base("尺码组", "商品尺码组", "尺码")
        {
            this.InitializeComponent();
        }

        protected override void list_LoadList(object sender, EventArgs e)
        {
            foreach (DataRow row in 尺码组.GetList(BaseForm.conn).Rows)
            {
                this.list.AddRow(row["ID"], row["尺码组名称"]);
            }
            // The sizes are reloaded after the groups so they match whichever group is checked
            // once loading ends.
            this.items.Reload();
        }

        protected override void list_ShowItem(object sender, BasicListEventArgs e)
        {
            // The editor is filled first, then the sizes of the shown group are reloaded.
            this.txtGroup.Text = Convert.ToString(e.Row.Cells["GroupName"].Value);
            this.items.Reload();
        }

        protected override void list_SaveItem(object sender, BasicListEventArgs e)
        {
            if (this.list.NameOK(this.txtGroup, "尺码组名称", n => 尺码组.IsExitsSizeGroupName(n, BaseForm.conn), e, "GroupName"))
            {
                尺码组 info = new 尺码组();
                info.ID = e.ID;
                info.尺码组名称 = this.txtGroup.Text.Trim();
                e.Done = ((e.ID == 0) ? info.Add(BaseForm.conn) : info.Update(BaseForm.conn)) > 0;
            }
        }

        /// <summary>
        /// A group goes with its sizes.
        /// </summary>
        protected override void list_DeleteItem(object sender, BasicListEventArgs e)
        {
            // The sizes are removed before the group, and e.Done reflects only the group delete.
            尺码.DeleteByGroupID(e.ID, BaseForm.conn);
            e.Done = 尺码组.Delete(e.ID, BaseForm.conn) > 0;
        }

        protected override void items_LoadList(object sender, EventArgs e)
        {
            foreach (DataRow row in 尺码.GetList(this.list.CheckedID, BaseForm.conn).Rows)
            {
                this.items.AddRow(row["ID"], row["尺码名称"]);
            }
        }

        protected override void items_ShowItem(object sender, BasicListEventArgs e)
        {
            this.txtSize.Text = Convert.ToString(e.Row.Cells["SizeName"].Value);
        }

        protected override void items_SaveItem(object sender, BasicListEventArgs e)
        {
            // With group 0 nothing is saved and e.Done is not set here.
            int group = this.GroupID();
            if (group != 0 && this.items.NameOK(this.txtSize, "尺码名称", n => 尺码.IsExitsSizeName(n, BaseForm.conn), e, "SizeName"))
            {
                尺码 info = new 尺码();
                info.ID = e.ID;
                info.尺码组ID = group;
                info.尺码名称 = this.txtSize.Text.Trim();
                e.Done = ((e.ID == 0) ? info.Add(BaseForm.conn) : info.Update(BaseForm.conn)) > 0;
            }
        }

        protected override void items_DeleteItem(object sender, BasicListEventArgs e)
        {
            e.Done = 尺码.Delete(e.ID, BaseForm.conn) > 0;
        }

        private void InitializeComponent()
        {
            this.list.AddColumn("GroupName", "尺码组名称");
            this.txtGroup = this.list.AddField("txtGroup", "尺码组:", new TextBoxX(), 150);
            this.items.AddColumn("SizeName", "尺码名称");
            this.txtSize = this.items.AddField("txtSize", "尺码:", new TextBoxX(), 120);
        }
    }
}
