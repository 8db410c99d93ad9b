/*
 * Lists every receivable/payable row, optionally filtered to one unit type, and shows the
 * receivable and payable totals of the rows displayed. Changing the type and the refresh button
 * both run this same query.
 */
using System;
using System.Data;
using DevComponents.DotNetBar.Controls;
using Core;

namespace ClothingSales
{
    /// <summary>
    /// Receivables and payables (应收应付) per customer/supplier and brand, with their totals.
    /// </summary>
    public class frmYingShouYingFu : frmMoneyBase
    {
        private ComboBoxEx cbType;

        public frmYingShouYingFu()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Text = "应收应付";
            this.cbType = AddCombo("单位类型", "cbType", 100);
            this.cbType.Items.AddRange(new object[] { "全部", "经销商", "供货商" });
            this.cbType.SelectedIndexChanged += new EventHandler(this.cbType_SelectedIndexChanged);
            AddButton("刷新", "btnRefresh", new EventHandler(this.cbType_SelectedIndexChanged));
            AddButton("退出", "btnExit", new EventHandler(this.btnExit_Click));
            this.Load += new EventHandler(this.frmYingShouYingFu_Load);
        }

        private void frmYingShouYingFu_Load(object sender, EventArgs e)
        {
            // Choosing the type fills the grid.
            cbType.SelectedIndex = 0;
        }

        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dt = 应收应付.GetAllList(BaseForm.conn);
            // Index 0 (全部) keeps all rows; any other choice keeps only the rows whose 单位类型 equals
            // the combo text, such as 经销商.
            if (cbType.SelectedIndex > 0)
                dt = new DataView(dt, "单位类型='" + cbType.Text + "'", "", DataViewRowState.CurrentRows).ToTable();
            ShowTable(dt, new string[] { "单位类型", "名称", "品牌", "期初应收", "期初应付", "应收金额", "应付金额" },
                new string[] { "单位类型", "单位名称", "品牌", "期初应收", "期初应付", "应收金额", "应付金额" });
            // The totals come from the filtered table, so they match what the grid shows.
            lblTotal.Text = string.Format("应收合计: {0:0.00}  应付合计: {1:0.00}", Sum(dt.Select(), "应收金额"), Sum(dt.Select(), "应付金额"));
        }
    }
}
