/*
 * Enters customer sales for a date range. Load fills the customers, sets the range from the first
 * of this month to today, and hooks product lines with no price action. Save builds one record per
 * readable grid row, each sharing the chosen customer and dates, then saves them together or shows
 * the first error found.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Core;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;

namespace ClothingSales
{
    /// <summary>
    /// 客户销售录入: what a customer sold in a period, by product, colour and size
    /// (客户销售记录录入, saved with its customer-sales bill).
    /// </summary>
    public class frmPurchaseCustomerBill : BillForm
    {
        private ComboBoxEx cboCustomer;
        private DateTimeInput txtBeginDate;
        private DateTimeInput txtEndDate;
        private DataGridViewX gridView;
        private LabelX lblState;
        private ButtonX btnSave;
        private ButtonX btnExit;

        public frmPurchaseCustomerBill()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = "客户销售录入";
            ClientSize = new Size(640, 440);
            StartPosition = FormStartPosition.CenterParent;
            cboCustomer = Field("cboCustomer", "客户：", new ComboBoxEx(), 0, 12, 150);
            txtBeginDate = Field("txtBeginDate", "开始日期：", new DateTimeInput(), 0, 42, 150);
            txtEndDate = Field("txtEndDate", "结束日期：", new DateTimeInput(), 250, 42, 150);
            gridView = Grid(74, 300, "cboProduct:商品编号:110", "ProductName:商品名称:150", "cboColor:颜色", "cboSize:尺码", "Number:销售数量:80");
            lblState = Field("lblState", "状态：", new LabelX(), 0, 384, 250);
            lblState.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSave = Button("btnSave", "保存", 470, 404, btnSave_Click);
            btnExit = Button("btnExit", "退出", 550, 404, btnExit_Click);
            Load += frmPurchaseCustomerBill_Load;
        }

        private void frmPurchaseCustomerBill_Load(object sender, EventArgs e)
        {
            FillUnits(cboCustomer, 4, false);
            txtBeginDate.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            txtEndDate.Value = DateTime.Today;
            ProductLines(gridView, (row, p) => { });
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int customerId = UnitID(cboCustomer, 4);
            // Only the first error is kept, checked in this order: customer, dates, the first bad
            // row, an empty grid. With any error nothing is saved.
            string error = customerId <= 0 ? "请选择客户！" : txtEndDate.Value.Date < txtBeginDate.Value.Date ? "结束日期不能早于开始日期！" : null;
            List<客户销售记录录入> records = new List<客户销售记录录入>();
            foreach (DataGridViewRow row in gridView.Rows)
            {
                // Dates are stored without the time of day.
                客户销售记录录入 r = new 客户销售记录录入 { 客户ID = customerId, 开始日期 = txtBeginDate.Value.Date, 结束日期 = txtEndDate.Value.Date };
                if (!ReadProduct(row, out r.商品ID, out r.颜色ID, out r.尺码ID))
                    continue;
                r.销售数量 = Quantity(row.Cells["Number"].Value);
                if (r.销售数量 <= 0)
                    error = error ?? "第" + (row.Index + 1) + "行的销售数量必须是大于0的整数！";
                records.Add(r);
            }
            if (records.Count == 0)
                error = error ?? "请录入客户销售的商品！";
            if (error != null)
            {
                MessageBoxEx.Show(error, "提醒");
                return;
            }
            // After saving, the grid is cleared but the customer and dates stay as they were for
            // the next batch.
            客户销售记录录入.Save(records, BaseForm.conn);
            lblState.Text = "已保存 " + records.Count + " 条记录";
            gridView.Rows.Clear();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
