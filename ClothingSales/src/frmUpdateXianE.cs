/*
 * The constructor reads the stored limits into two text boxes, passing flag 1 for 应收上限 and 0 for
 * 应付上限, and shows each with at most two decimals (12.50 shows as 12.5). CheckInput parses both
 * boxes, writes them back in one update call and leaves the parsed values in the public YingShou
 * and YingFu fields.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace ClothingSales
{
    /// <summary>
    /// 修改往来限额: edits a supplier's or customer's receivable and payable limits (应收上限, 应付上限).
    /// </summary>
    public class frmUpdateXianE : frmInputBase
    {
        public decimal YingShou;
        public decimal YingFu;
        private int id;
        private string kind;
        private TextBoxX txtYingShou;
        private TextBoxX txtYingFu;

        /// <param name="kind">单位类型: 供货商 or 经销商</param>
        public frmUpdateXianE(int id, string name, string kind)
        {
            this.id = id;
            this.kind = kind;
            AddRow("单位名称:", new LabelX(), "lblName").Text = name;
            txtYingShou = AddRow("应收上限:", new TextBoxX(), "txtYingShou");
            txtYingFu = AddRow("应付上限:", new TextBoxX(), "txtYingFu");
            txtYingShou.Text = Core.应收应付.GetYingShouYingFu(id, 1, kind, BaseForm.conn).ToString("0.##");
            txtYingFu.Text = Core.应收应付.GetYingShouYingFu(id, 0, kind, BaseForm.conn).ToString("0.##");
            Text = "修改往来限额";
        }

        protected override bool CheckInput()
        {
            if (!ReadMoney(txtYingShou, "应收上限", out YingShou) || !ReadMoney(txtYingFu, "应付上限", out YingFu))
                return false;
            // Only a negative result counts as failure; zero is accepted, so an update that
            // changes no rows still returns true.
            if (Core.应收应付.UpdateYingShouYingFu(YingShou, YingFu, id, kind, BaseForm.conn) < 0)
            {
                MessageBoxEx.Show("修改失败！");
                return false;
            }
            return true;
        }
    }
}
