/*
 * Lists and edits income and cost types from 收入支出类型. The type field picks one kind or, when
 * negative, both. The kind combo box holds the labels, with index 0 for income and index 1 for
 * cost. It labels the rows and, when both kinds show, it is the field the user picks the kind
 * with.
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
    /// Income and cost types (收入支出类型), listed and edited on one form: 1 lists the cost types
    /// (类型 true), 0 the income types; frmAccounts passes -1 for both, with a kind to pick.
    /// </summary>
    public class frmCostsType : frmBasicList
    {
        /// <summary>
        /// 1 means cost types, 0 income types, and a negative value both.
        /// </summary>
        private int type;
        private TextBoxX txtName;
        private ComboBoxEx txtKind;

        public frmCostsType(int type) : this(type, (type == 1) ? "费用类型" : "收入类型")
        {
        }

        protected frmCostsType(int type, string text) : base(text, text, 420, 360)
        {
            this.type = type;
            this.InitializeComponent();
        }

        protected override void list_LoadList(object sender, EventArgs e)
        {
            // A negative type lists kind 0 and then kind 1. Each kind also indexes the combo box
            // labels, so kind 1 shows as the combo's second item.
            foreach (int kind in (this.type < 0) ? new int[] { 0, 1 } : new int[] { this.type })
            {
                foreach (DataRow row in 收入支出类型.GetList(kind, BaseForm.conn).Rows)
                {
                    this.list.AddRow(row["ID"], row["名称"], this.txtKind.Items[kind]);
                }
            }
        }

        protected override void list_ShowItem(object sender, BasicListEventArgs e)
        {
            this.txtName.Text = Convert.ToString(e.Row.Cells["TypeName"].Value);
            // Setting the combo box text to the row's label selects the matching item, which
            // SaveItem reads as the kind.
            this.txtKind.Text = Convert.ToString(e.Row.Cells["Kind"].Value);
        }

        protected override void list_SaveItem(object sender, BasicListEventArgs e)
        {
            // With both kinds shown, the kind is the combo box index. It is -1 when nothing is
            // picked, which is refused below.
            int kind = (this.type < 0) ? this.txtKind.SelectedIndex : this.type;
            if (kind < 0)
            {
                MessageBoxEx.Show("请选择科目类别!!");
                return;
            }
            // Names need only be unique within their kind.
            if (this.list.NameOK(this.txtName, this.Text + "名称", n => 收入支出类型.IsExitsCostsTypeDubleName(kind, n, BaseForm.conn), e, "TypeName"))
            {
                收入支出类型 info = new 收入支出类型();
                info.ID = e.ID;
                info.名称 = this.txtName.Text.Trim();
                // Kind 1 is stored as 类型 true, and kind 0 as false.
                info.类型 = kind == 1;
                e.Done = ((e.ID == 0) ? info.Add(BaseForm.conn) : info.Update(BaseForm.conn)) > 0;
            }
        }

        protected override void list_DeleteItem(object sender, BasicListEventArgs e)
        {
            e.Done = 收入支出类型.Delete(e.ID, BaseForm.conn) > 0;
        }

        /// <summary>
        /// The combo box is always filled, because LoadList takes its labels from it. It is shown
        /// as a field only when both kinds are listed.
        /// </summary>
        private void InitializeComponent()
        {
            this.list.AddColumn("TypeName", "名称");
            this.list.AddColumn("Kind", "类别").Visible = this.type < 0;
            this.txtName = this.list.AddField("txtName", "名称:", new TextBoxX(), 180);
            this.txtKind = new ComboBoxEx();
            this.txtKind.DropDownStyle = ComboBoxStyle.DropDownList;
            this.txtKind.Items.AddRange(new object[] { "收入", "支出" });
            if (this.type < 0)
            {
                this.list.AddField("txtKind", "类别:", this.txtKind, 60);
            }
        }
    }
}
