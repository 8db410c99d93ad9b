/*
 * Lists customer levels from 客户等级 and edits each level's name in one text field. LoadList fills
 * the rows, ShowItem copies the picked name into the field, SaveItem adds or updates a level and
 * DeleteItem removes one.
 */
namespace ClothingSales
{
    using Core;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.Data;

    /// <summary>
    /// Customer levels (客户等级), listed and edited on one form.
    /// </summary>
    public class frmCustomerLevel : frmBasicList
    {
        private TextBoxX txtName;

        public frmCustomerLevel() : base("客户等级", "客户等级", 420, 360)
        {
            this.InitializeComponent();
        }

        protected override void list_LoadList(object sender, EventArgs e)
        {
            foreach (DataRow row in 客户等级.GetList(BaseForm.conn).Rows)
            {
                this.list.AddRow(row["ID"], row["客户等级名称"]);
            }
        }

        protected override void list_ShowItem(object sender, BasicListEventArgs e)
        {
            this.txtName.Text = Convert.ToString(e.Row.Cells["LevelName"].Value);
        }

        protected override void list_SaveItem(object sender, BasicListEventArgs e)
        {
            // The name must be filled in and must not match another level's name before anything
            // is written.
            if (this.list.NameOK(this.txtName, "客户等级名称", n => 客户等级.IsExitsName(n, BaseForm.conn), e, "LevelName"))
            {
                客户等级 info = new 客户等级();
                info.ID = e.ID;
                info.客户等级名称 = this.txtName.Text.Trim();
                // ID 0 adds a new level and any other ID updates that level. The save succeeds
                // only when the call returns a positive count.
                e.Done = ((e.ID == 0) ? info.Add(BaseForm.conn) : info.Update(BaseForm.conn)) > 0;
            }
        }

        protected override void list_DeleteItem(object sender, BasicListEventArgs e)
        {
            // e.Done is true only when the delete returns a positive count.
            e.Done = 客户等级.Delete(e.ID, BaseForm.conn) > 0;
        }

        private void InitializeComponent()
        {
            this.list.AddColumn("LevelName", "客户等级名称");
            this.txtName = this.list.AddField("txtName", "等级名称:", new TextBoxX(), 200);
        }
    }
}
