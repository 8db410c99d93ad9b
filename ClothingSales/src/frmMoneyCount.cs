/*
 * Shows the money bills of a date range in a grid, with a summary line below it. The form's kind
 * picks the filter list, the query, the columns and how the total is split. Load fills the filter
 * combo with units or with income or cost types. 查询 reads the dates and the filter, runs that
 * kind's query, shows its columns under their captions and writes the count and sums into
 * lblTotal. The subclasses only fix kind and title, and for kinds 0 and 1 a double click opens the
 * bill and runs the query again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using Core;

namespace ClothingSales
{
    /// <summary>
    /// The money bills of a period with their totals, kinds as frmMoneyBill: 0 收款单 and 1 付款单 (by
    /// unit; a double click opens the bill), 2 收入 and 3 费用 lines (by type, totals per type).
    /// </summary>
    public class frmMoneyCount : frmMoneyBase
    {
        /// <summary>
        /// Kind 0 to 3 indexes the filter caption array in InitializeComponent, so any other value
        /// throws there.
        /// </summary>
        private int kind;
        /// <summary>
        /// Built at Load from the ID and 名称 columns of the filter table, and read back at 查询 to
        /// turn the selected item into an id.
        /// </summary>
        private Dictionary<string, int> filterIds;
        private DateTimeInput txtBeginDate;
        private DateTimeInput txtEndDate;
        private ComboBoxEx cbFilter;

        public frmMoneyCount(int kind, string title)
        {
            // Set before InitializeComponent, because that method already picks the filter caption
            // by kind.
            this.kind = kind;
            InitializeComponent();
            this.Text = title;
        }

        private void InitializeComponent()
        {
            this.txtBeginDate = AddDate("日期", "txtBeginDate");
            this.txtEndDate = AddDate("至", "txtEndDate");
            this.cbFilter = AddCombo(new string[] { "付款单位", "收款单位", "收入类型", "费用类型" }[kind], "cbFilter", 150);
            AddButton("查询", "btnSearch", new EventHandler(this.btnSearch_Click));
            AddButton("退出", "btnExit", new EventHandler(this.btnExit_Click));
            this.gridView.CellDoubleClick += new DataGridViewCellEventHandler(this.gridView_CellDoubleClick);
            this.Load += new EventHandler(this.frmMoneyCount_Load);
        }

        private void frmMoneyCount_Load(object sender, EventArgs e)
        {
            // Kind 0 asks for units with 1 - kind = 1 and kind 1 asks with 0. Kinds 2 and 3 pass 0
            // and 1 to the type list, so kind 3 reads 收入支出类型.GetList(1).
            DataTable dt = kind < 2 ? 商家信息.GetList(1 - kind, BaseForm.conn) : 收入支出类型.GetList(kind - 2, BaseForm.conn);
            filterIds = Fill(cbFilter.Items, dt, "ID", "名称");
            // "全部" has no ID, so it queries every unit or type.
            cbFilter.Items.Insert(0, "全部");
            cbFilter.SelectedIndex = 0;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            DateTime begin = txtBeginDate.Value.Date;
            DateTime end = txtEndDate.Value.Date;
            // Both dates are cut to .Date, so a range that begins and ends on the same day passes.
            if (end < begin)
            {
                MessageBoxEx.Show("查询结束日期必须大于查询开始日期,请重新输入！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int id = IdOf(filterIds, cbFilter.SelectedItem);
            DataTable dt;
            string money;
            if (kind == 0)
            {
                dt = 收款单.GetAllList(begin, end, id, BaseForm.conn);
                money = "收款总金额";
                // money names the column the totals below sum, so it must match the name it
                // replaces in the first array.
                ShowTable(dt, new string[] { "ID", "单据编号", "收款日期", "名称", money, "姓名", "过账", "附加说明" },
                    new string[] { "ID", "单据编号", "收款日期", "付款单位", "收款金额", "经办人", "过账", "附加说明" });
            }
            else if (kind == 1)
            {
                dt = 付款单.GetAllList(begin, end, id, BaseForm.conn);
                money = "付款金额";
                ShowTable(dt, new string[] { "ID", "单据编号", "付款日期", "名称", money, "姓名", "过账", "附加说明" },
                    new string[] { "ID", "单据编号", "付款日期", "收款单位", "付款金额", "经办人", "过账", "附加说明" });
            }
            else
            {
                // kind - 2 maps kinds 2 and 3 to 0 and 1, the same numbers the type list used at
                // Load.
                dt = 收入支出明细.GetCountList(kind - 2, begin, end, id, BaseForm.conn);
                money = "金额";
                ShowTable(dt, new string[] { "单据编号", "录入日期", "名称", "银行账户名称", money, "姓名", "备注" },
                    new string[] { "单据编号", "日期", kind == 2 ? "收入类型" : "费用类型", "账户", "金额", "经办人", "备注" });
            }
            IEnumerable<DataRow> rows = dt.Rows.Cast<DataRow>();
            // For example, three rows of 100, 40 and 10.5 give "共 3 条  合计金额: 150.50".
            string total = string.Format("共 {0} 条  合计金额: {1:0.00}", dt.Rows.Count, Sum(rows, money));
            if (kind < 2)
            {
                // Only the bill layouts carry ID. It stays in the grid hidden because the double
                // click reads it.
                gridView.Columns["ID"].Visible = false;
                // Only rows whose 过账 converts to true count toward the posted sum.
                total += string.Format("  已过账: {0:0.00}", Sum(rows.Where(r => Convert.ToBoolean(r["过账"])), money));
            }
            else
            {
                // Rows are grouped by type name, and each group appends "  name: sum", so one type
                // with rows of 100 and 50 adds ": 150.00" after its name.
                foreach (IGrouping<string, DataRow> type in rows.GroupBy(r => Convert.ToString(r["名称"])))
                    total += string.Format("  {0}: {1:0.00}", type.Key, Sum(type, money));
            }
            lblTotal.Text = total;
        }

        /// <summary>
        /// Opens the receipt or payment of the row, where a draft can be posted, then queries again.
        /// </summary>
        private void gridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Kinds 2 and 3 have no ID column, and a row index of -1 is the header.
            if (kind > 1 || e.RowIndex < 0)
                return;
            int id = Convert.ToInt32(gridView.Rows[e.RowIndex].Cells["ID"].Value);
            Form f = kind == 0 ? (Form)new frmReceiveBill(id) : new frmPaymentBill(id);
            f.ShowDialog();
            // Querying again lets the list and totals show a bill that was posted in the dialog.
            btnSearch_Click(sender, e);
        }
    }

    /// <summary>付款单统计 (kind 4) or 收款单统计 (kind 5), as frmMain opens them.</summary>
    public class frmKanBillCount : frmMoneyCount
    {
        /// <summary>
        /// Kind 5 maps to 0 (收款单), and any other value maps to 1 (付款单).
        /// </summary>
        public frmKanBillCount(int kind, string title) : base(kind == 5 ? 0 : 1, title) { }
    }

    public class frmIncomeBillCount : frmMoneyCount
    {
        public frmIncomeBillCount() : base(2, "收入单统计") { }
    }

    public class frmCostsBillCount : frmMoneyCount
    {
        public frmCostsBillCount() : base(3, "费用单统计") { }
    }
}
