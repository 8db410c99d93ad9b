/*
 * Asks for a receivable range and a payable range, each defaulting to 0 to 99999999. CheckInput
 * parses all four boxes into the public fields. It accepts the input only when neither range ends
 * below its start. The form itself filters nothing.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;

namespace ClothingSales
{
    /// <summary>
    /// 帐额分析: asks the receivable and payable ranges (both ends inclusive) the list is cut to.
    /// </summary>
    public class frmZhangEFenXi : frmInputBase
    {
        public decimal beginyingshou;
        public decimal endyingshou;
        public decimal beginyingfu;
        public decimal endyingfu;
        private TextBoxX txtBeginYingShou;
        private TextBoxX txtEndYingShou;
        private TextBoxX txtBeginYingFu;
        private TextBoxX txtEndYingFu;

        public frmZhangEFenXi()
        {
            txtBeginYingShou = AddRow("应收款 从:", new TextBoxX(), "txtBeginYingShou");
            txtEndYingShou = AddRow("到:", new TextBoxX(), "txtEndYingShou");
            txtBeginYingFu = AddRow("应付款 从:", new TextBoxX(), "txtBeginYingFu");
            txtEndYingFu = AddRow("到:", new TextBoxX(), "txtEndYingFu");
            txtBeginYingShou.Text = txtBeginYingFu.Text = "0";
            txtEndYingShou.Text = txtEndYingFu.Text = "99999999";
            Text = "帐额分析";
        }

        protected override bool CheckInput()
        {
            // Parsing stops at the first box that fails, so the later fields keep their earlier
            // values.
            if (!ReadMoney(txtBeginYingShou, "应收款", out beginyingshou) || !ReadMoney(txtEndYingShou, "应收款", out endyingshou)
                || !ReadMoney(txtBeginYingFu, "应付款", out beginyingfu) || !ReadMoney(txtEndYingFu, "应付款", out endyingfu))
                return false;
            // Equal ends are allowed; for example, 100 to 100 passes as a single-amount range.
            if (endyingshou < beginyingshou || endyingfu < beginyingfu)
            {
                MessageBoxEx.Show("结束金额必须大于开始金额,请重新输入！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
    }
}
