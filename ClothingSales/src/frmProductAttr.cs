/*
 * Lists and edits product attributes of one kind on a frmBasicList form. The base list calls these
 * overrides to load rows, show the chosen row's name, save and delete. Each call to 商品属性 passes
 * the kind fixed by the constructor.
 */
namespace ClothingSales
{
    using Core;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.Data;

    /// <summary>
    /// One kind of product attribute (商品属性: 0 category, 1 brand, 2 unit, as frmAddProduct reads
    /// them), listed and edited on one form. Names are unique over all kinds, because frmAddProduct
    /// finds an attribute by its name alone.
    /// </summary>
    public class frmProductAttr : frmBasicList
    {
        private int kind;
        private TextBoxX txtName;

        public frmProductAttr(int kind, string title) : base(title, title, 400, 360)
        {
            this.kind = kind;
            this.InitializeComponent();
        }

        protected override void list_LoadList(object sender, EventArgs e)
        {
            foreach (DataRow row in 商品属性.GetList(this.kind, BaseForm.conn).Rows)
            {
                this.list.AddRow(row["ID"], row["名称"]);
            }
        }

        protected override void list_ShowItem(object sender, BasicListEventArgs e)
        {
            this.txtName.Text = Convert.ToString(e.Row.Cells["AttrName"].Value);
        }

        protected override void list_SaveItem(object sender, BasicListEventArgs e)
        {
            // A row is written only when NameOK accepts the text. The existence lookup passed to
            // it takes no kind argument.
            if (this.list.NameOK(this.txtName, this.Text + "名称", n => 商品属性.IsExitsUnitName(n, BaseForm.conn), e, "AttrName"))
            {
                商品属性 info = new 商品属性();
                info.ID = e.ID;
                info.属性类型 = this.kind;
                info.名称 = this.txtName.Text.Trim();
                // An ID of 0 marks a new row, so Add is used; otherwise Update. Done is true only
                // when the affected count is positive.
                e.Done = ((e.ID == 0) ? info.Add(BaseForm.conn) : info.Update(BaseForm.conn)) > 0;
            }
        }

        protected override void list_DeleteItem(object sender, BasicListEventArgs e)
        {
            e.Done = 商品属性.Delete(e.ID, BaseForm.conn) > 0;
        }

        private void InitializeComponent()
        {
            this.list.AddColumn("AttrName", "名称");
            this.txtName = this.list.AddField("txtName", "名称:", new TextBoxX(), 200);
        }
    }
}
