/*
 * Asks for a date range and a with-trade or without-trade choice. The defaults cover the last
 * month up to today, with the with-trade option checked. CheckInput rejects an end date before the
 * start date and only then fills begindate, enddate and ishave. A rejected attempt leaves those
 * fields at their earlier values.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors.DateTimeAdv;

namespace ClothingSales
{
    /// <summary>
    /// 帐龄分析: asks a period (begindate, enddate as "yyyy-MM-dd") and whether to list the units that traded in
    /// it (ishave) or those that did not.
    /// </summary>
    public class frmZhangLingFenXi : frmInputBase
    {
        public string begindate;
        public string enddate;
        public bool ishave;
        private DateTimeInput txtBeginDate;
        private DateTimeInput txtEndDate;
        private RadioButton rbHave;
        private RadioButton rbNotHave;

        public frmZhangLingFenXi()
        {
            txtBeginDate = AddRow("开始日期:", new DateTimeInput(), "txtBeginDate");
            txtEndDate = AddRow("结束日期:", new DateTimeInput(), "txtEndDate");
            rbHave = AddRow("", new RadioButton(), "rbHave");
            rbNotHave = AddRow("", new RadioButton(), "rbNotHave");
            rbHave.Text = "期间有往来的单位";
            rbNotHave.Text = "期间无往来的单位";
            rbHave.Checked = true;
            txtBeginDate.Value = DateTime.Today.AddMonths(-1);
            txtEndDate.Value = DateTime.Today;
            Text = "帐龄分析";
        }

        protected override bool CheckInput()
        {
            // Only the dates are compared, so using the same day for both ends passes even if the
            // times differ.
            if (txtEndDate.Value.Date < txtBeginDate.Value.Date)
            {
                MessageBoxEx.Show("查询结束日期必须大于查询开始日期,请重新输入！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // The yyyy-MM-dd format drops the time of day from both strings.
            begindate = txtBeginDate.Value.ToString("yyyy-MM-dd");
            enddate = txtEndDate.Value.ToString("yyyy-MM-dd");
            ishave = rbHave.Checked;
            return true;
        }
    }
}
