/*
 * Keeps colour groups in the left list and the colours of the checked group in the right list.
 * Both lists are driven by the same base through the list_ and items_ overrides. Reloading or
 * showing a group reloads the colours, using the list's CheckedID. A colour is saved into the
 * group given by GroupID. Deleting a colour, or a group with its colours, is blocked while any of
 * those colours has stock.
 */
namespace ClothingSales
{
    using Core;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.Data;

    /// <summary>
    /// Colour groups (颜色组) on the left and the colours (颜色) of the checked group on the right,
    /// each listed and edited in place. Codes and names of colours are unique over all groups.
    /// </summary>
    public class frmColorSetting : frmGroupList
    {
        private TextBoxX txtGroup;
        private TextBoxX txtColorNo;
        private TextBoxX txtColorName;

        public frmColorSetting() : base("颜色组", "商品颜色", "颜色")
        {
            this.InitializeComponent();
        }

        protected override void list_LoadList(object sender, EventArgs e)
        {
            foreach (DataRow row in 颜色组.GetList(BaseForm.conn).Rows)
            {
                this.list.AddRow(row["ID"], row["颜色组名称"]);
            }
            // After the groups are reloaded, the colour list is reloaded so it matches the checked
            // group.
            this.items.Reload();
        }

        protected override void list_ShowItem(object sender, BasicListEventArgs e)
        {
            this.txtGroup.Text = Convert.ToString(e.Row.Cells["GroupName"].Value);
            this.items.Reload();
        }

        protected override void list_SaveItem(object sender, BasicListEventArgs e)
        {
            // The group name must be filled in and must not match another group's name.
            if (this.list.NameOK(this.txtGroup, "颜色组名称", n => 颜色组.IsExitsColorGroupName(n, BaseForm.conn), e, "GroupName"))
            {
                颜色组 info = new 颜色组();
                info.ID = e.ID;
                info.颜色组名称 = this.txtGroup.Text.Trim();
                e.Done = ((e.ID == 0) ? info.Add(BaseForm.conn) : info.Update(BaseForm.conn)) > 0;
            }
        }

        /// <summary>
        /// A group goes with its colours, unless one of them is still in stock.
        /// </summary>
        protected override void list_DeleteItem(object sender, BasicListEventArgs e)
        {
            // The list starts with "0" so it is never empty. For example, colours 4 and 7 give
            // "0,4,7".
            string ids = "0";
            foreach (DataRow row in 颜色.GetList(e.ID, BaseForm.conn).Rows)
            {
                // Every colour is checked before anything is deleted, so one colour in stock
                // leaves the group and all its colours in place.
                if (颜色.IsInStock(Convert.ToInt32(row["ID"]), BaseForm.conn) > 0)
                {
                    MessageBoxEx.Show("颜色[" + row["颜色名称"] + "]还有库存，不能删除!!");
                    return;
                }
                ids += "," + row["ID"];
            }
            // The colours are removed before their group.
            颜色.Deletes(ids, BaseForm.conn);
            e.Done = 颜色组.Delete(e.ID, BaseForm.conn) > 0;
        }

        protected override void items_LoadList(object sender, EventArgs e)
        {
            // Only colours of the checked group are listed.
            foreach (DataRow row in 颜色.GetList(this.list.CheckedID, BaseForm.conn).Rows)
            {
                this.items.AddRow(row["ID"], row["颜色编号"], row["颜色名称"]);
            }
        }

        protected override void items_ShowItem(object sender, BasicListEventArgs e)
        {
            this.txtColorNo.Text = Convert.ToString(e.Row.Cells["ColorNo"].Value);
            this.txtColorName.Text = Convert.ToString(e.Row.Cells["ColorName"].Value);
        }

        protected override void items_SaveItem(object sender, BasicListEventArgs e)
        {
            string no = this.txtColorNo.Text.Trim();
            // A colour code is required. Without one the code box gets focus and nothing is saved.
            if (no.Length == 0)
            {
                MessageBoxEx.Show("请输入颜色编号!!");
                this.txtColorNo.Focus();
                return;
            }
            int group = this.GroupID();
            // When GroupID gives 0, nothing is saved. The uniqueness check gets the code, the name
            // and the colour's own ID.
            if (group != 0 && this.items.NameOK(this.txtColorName, "颜色编号和名称", n => 颜色.IsExitsColorName(no, n, e.ID, BaseForm.conn), e, null))
            {
                颜色 info = new 颜色();
                info.ID = e.ID;
                info.颜色组ID = group;
                info.颜色编号 = no;
                info.颜色名称 = this.txtColorName.Text.Trim();
                e.Done = ((e.ID == 0) ? info.Add(BaseForm.conn) : info.Update(BaseForm.conn)) > 0;
            }
        }

        protected override void items_DeleteItem(object sender, BasicListEventArgs e)
        {
            // A colour with stock is kept, and the user is told why.
            if (颜色.IsInStock(e.ID, BaseForm.conn) > 0)
            {
                MessageBoxEx.Show("该颜色还有库存，不能删除!!");
                return;
            }
            e.Done = 颜色.Delete(e.ID, BaseForm.conn) > 0;
        }

        private void InitializeComponent()
        {
            this.list.AddColumn("GroupName", "颜色组名称");
            this.txtGroup = this.list.AddField("txtGroup", "颜色组:", new TextBoxX(), 150);
            this.items.AddColumn("ColorNo", "颜色编号");
            this.items.AddColumn("ColorName", "颜色名称");
            this.txtColorNo = this.items.AddField("txtColorNo", "编号:", new TextBoxX(), 70);
            this.txtColorName = this.items.AddField("txtColorName", "名称:", new TextBoxX(), 120);
        }
    }
}
