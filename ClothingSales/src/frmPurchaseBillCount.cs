/*
 * Searches bills of one kind between two dates and lists them. For kind 4 with no customer chosen,
 * it lists per-customer sums instead. A footer shows bill count, quantity and money. ByUnit is
 * recomputed from the current customer text each time it is read, so the query, column visibility
 * and double-click all follow it. Load sets the range from the first of this month to today,
 * selects the first 商家 entry and searches at once; every double-click searches again afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Core;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;

namespace ClothingSales
{
    /// <summary>
    /// Bills of one kind in a date range, optionally of one 商家, with totals; double-click opens a
    /// bill. Kind 4 (客户销售情况汇总) with no customer chosen sums the posted customer-sales bills
    /// per customer; double-clicking a customer lists that customer's bills.
    /// </summary>
    public class frmPurchaseBillCount : BillForm
    {
        private int kind;
        private DateTimeInput txtBeginDate;
        private DateTimeInput txtEndDate;
        private ComboBoxEx cboUnit;
        private DataGridViewX gridView;
        private LabelX lblTotal;
        private ButtonX btnSearch;
        private ButtonX btnExit;

        public frmPurchaseBillCount(int kind, string title)
        {
            this.kind = kind;
            InitializeComponent();
            Text = title;
        }

        private void InitializeComponent()
        {
            ClientSize = new Size(860, 500);
            StartPosition = FormStartPosition.CenterParent;
            txtBeginDate = Field("txtBeginDate", "开始日期：", new DateTimeInput(), 0, 12, 120);
            txtEndDate = Field("txtEndDate", "结束日期：", new DateTimeInput(), 200, 12, 120);
            cboUnit = Field("cboUnit", IsPurchase(kind) ? "供货商：" : "客户：", new ComboBoxEx(), 400, 12, 160);
            btnSearch = Button("btnSearch", "查询", 650, 10, btnSearch_Click);
            btnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            gridView = Grid(44, 380, "ID:ID:0", "UnitID:UnitID:0", "BillNo:单据编号:120", "BillDate:日期", "Unit:" + (IsPurchase(kind) ? "供货商" : "客户") + ":130",
                "Count:单据数:60", "StockRoom:仓库", "Brand:品牌:70", "Employee:经办人:70", "Number:数量:60", "Money:金额", "Posted:过账:50", "Remark:附加说明:120");
            gridView.ReadOnly = true;
            gridView.AllowUserToAddRows = false;
            gridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            lblTotal = Field("lblTotal", "合计：", new LabelX(), 0, 435, 500);
            lblTotal.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnExit = Button("btnExit", "退出", 770, 462, btnExit_Click);
            Load += frmPurchaseBillCount_Load;
            gridView.CellDoubleClick += gridView_CellDoubleClick;
        }

        private void frmPurchaseBillCount_Load(object sender, EventArgs e)
        {
            // Moves back to day 1 of this month; for example, on the 17th this adds -16 days.
            txtBeginDate.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            txtEndDate.Value = DateTime.Today;
            FillUnits(cboUnit, kind, true);
            // ByUnit depends on the customer text being empty, so this first entry decides the
            // opening view for kind 4.
            cboUnit.SelectedIndex = 0;
            btnSearch_Click(sender, e);
        }

        private bool ByUnit
        {
            get { return kind == 4 && cboUnit.Text == ""; }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Only the dates are compared, not times, so a one-day range passes.
            if (txtEndDate.Value.Date < txtBeginDate.Value.Date)
            {
                MessageBoxEx.Show("查询结束日期必须大于查询开始日期,请重新输入！", "提醒");
                return;
            }
            int unitId = UnitID(cboUnit, kind);
            DataTable dt = ByUnit ? 商品单据.GetSumByUnit(kind, txtBeginDate.Value, txtEndDate.Value, unitId, BaseForm.conn)
                : 商品单据.GetList(kind, txtBeginDate.Value, txtEndDate.Value, unitId, BaseForm.conn);
            foreach (string c in new[] { "BillNo", "BillDate", "StockRoom", "Brand", "Employee", "Posted", "Remark" })
                gridView.Columns[c].Visible = !ByUnit;
            gridView.Columns["Count"].Visible = ByUnit;
            gridView.Rows.Clear();
            int bills = 0, number = 0;
            decimal money = 0;
            foreach (DataRow dr in dt.Rows)
            {
                // A null quantity counts as 0. In per-customer mode each row adds its 单据数 to the
                // bill total; otherwise each row is one bill. For example, customers with 3 and 2
                // bills give 单据 5 张.
                int n = dr["数量"] == DBNull.Value ? 0 : Convert.ToInt32(dr["数量"]);
                int count = ByUnit ? Convert.ToInt32(dr["单据数"]) : 1;
                if (ByUnit)
                    gridView.Rows.Add(0, dr["商家ID"], "", "", dr["商家名称"], count, "", "", "", n, Convert.ToDecimal(dr["应收金额"]).ToString("0.00"), "", "");
                else
                    gridView.Rows.Add(dr["ID"], dr["商家ID"], dr["单据编号"], Convert.ToDateTime(dr["销售日期"]).ToString("yyyy-MM-dd"), dr["商家名称"], 1, dr["仓库名称"],
                        dr["品牌"], dr["经办人"], n, Convert.ToDecimal(dr["应收金额"]).ToString("0.00"), Convert.ToBoolean(dr["过账"]) ? "是" : "否", dr["附加说明"]);
                bills += count;
                number += n;
                // Money is summed from the raw value, not from the two-decimal text shown in the
                // grid.
                money += Convert.ToDecimal(dr["应收金额"]);
            }
            lblTotal.Text = string.Format("单据 {0} 张    数量 {1}    金额 {2:0.00}", bills, number, money);
        }

        private void gridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            DataGridViewRow row = gridView.Rows[e.RowIndex];
            // In per-customer mode a double-click selects that customer, which turns ByUnit off,
            // so the search below lists that customer's bills. Otherwise the bill opens modally
            // and the list is refreshed after it closes.
            if (ByUnit)
                cboUnit.SelectedItem = row.Cells["Unit"].Value.ToString();
            else
                new frmPurchaseBill(kind, Text.Replace("统计", "").Replace("情况汇总", "单"), Convert.ToInt32(row.Cells["ID"].Value)).ShowDialog();
            btnSearch_Click(sender, e);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
