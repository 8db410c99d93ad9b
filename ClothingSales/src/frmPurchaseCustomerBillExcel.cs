/*
 * Moves customer sales records between the database and an .xlsx file. Records builds one table
 * with Headers as its columns, and that table feeds both the grid (dates shown as yyyy-MM-dd) and
 * the export. Import reads each sheet row through ReadRecord, which maps names to IDs. A single
 * bad row blocks the whole import, and the message lists the sheet row numbers. After a successful
 * import the grid is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Core;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using MiniExcelLibs;

namespace ClothingSales.Proc
{
    /// <summary>
    /// 客户销售单Excel导入: customer sales records exchanged with an .xlsx file (MiniExcel). Export
    /// writes every stored record; import reads rows with the same headers and saves them as
    /// 客户销售录入 does, or none when a row names an unknown customer, product, colour or size.
    /// </summary>
    public class frmPurchaseCustomerBillExcel : BillForm
    {
        /// <summary>
        /// Column names shared by the grid, the exported sheet and the header row that import
        /// expects. Their order also fixes the value order in Records.
        /// </summary>
        private static readonly string[] Headers = { "客户", "商品编号", "商品名称", "颜色", "尺码", "销售数量", "开始日期", "结束日期" };
        private TextBoxX txtFile;
        private ButtonX btnBrowse;
        private DataGridViewX gridView;
        private LabelX lblState;
        private ButtonX btnImport;
        private ButtonX btnExport;
        private ButtonX btnExit;

        public frmPurchaseCustomerBillExcel()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = "客户销售单Excel导入";
            ClientSize = new Size(760, 460);
            StartPosition = FormStartPosition.CenterParent;
            txtFile = Field("txtFile", "Excel文件：", new TextBoxX(), 0, 12, 520);
            btnBrowse = Button("btnBrowse", "浏览...", 600, 10, btnBrowse_Click);
            btnBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            gridView = Grid(44, 340, Array.ConvertAll(Headers, h => h + ":" + h));
            gridView.ReadOnly = true;
            gridView.AllowUserToAddRows = false;
            lblState = Field("lblState", "状态：", new LabelX(), 0, 392, 400);
            lblState.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnImport = Button("btnImport", "导入", 510, 424, btnImport_Click);
            btnExport = Button("btnExport", "导出", 590, 424, btnExport_Click);
            btnExit = Button("btnExit", "退出", 670, 424, btnExit_Click);
            Load += (s, e) => ShowRecords();
        }

        private DataTable Records()
        {
            DataTable dt = new DataTable();
            foreach (string h in Headers)
                dt.Columns.Add(h, h == "销售数量" ? typeof(int) : h.EndsWith("日期") ? typeof(DateTime) : typeof(string));
            foreach (DataRow dr in 客户销售记录录入.GetDetailList(BaseForm.conn).Rows)
                dt.Rows.Add(dr["客户名称"], dr["商品编号"], dr["商品名称"], dr["颜色名称"], dr["尺码名称"], dr["销售数量"], dr["开始日期"], dr["结束日期"]);
            return dt;
        }

        private void ShowRecords()
        {
            gridView.Rows.Clear();
            foreach (DataRow dr in Records().Rows)
            {
                object[] values = dr.ItemArray;
                // Indexes 6 and 7 are 开始日期 and 结束日期 in Headers order. Reordering Headers would
                // break these casts.
                values[6] = ((DateTime)values[6]).ToString("yyyy-MM-dd");
                values[7] = ((DateTime)values[7]).ToString("yyyy-MM-dd");
                gridView.Rows.Add(values);
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel文件(*.xlsx)|*.xlsx";
            // The file does not have to exist, so the same box can name an export target.
            dlg.CheckFileExists = false;
            if (dlg.ShowDialog() == DialogResult.OK)
                txtFile.Text = dlg.FileName;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (txtFile.Text.Trim() == "")
            {
                MessageBoxEx.Show("请选择要导出的Excel文件！", "提醒");
                return;
            }
            DataTable dt = Records();
            // overwriteFile lets the export replace an existing file.
            MiniExcel.SaveAs(txtFile.Text.Trim(), dt, overwriteFile: true);
            lblState.Text = "已导出 " + dt.Rows.Count + " 条记录";
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (!System.IO.File.Exists(txtFile.Text.Trim()))
            {
                MessageBoxEx.Show("请选择要导入的Excel文件！", "提醒");
                return;
            }
            List<客户销售记录录入> records = new List<客户销售记录录入>();
            List<string> bad = new List<string>();
            foreach (object o in MiniExcel.Query(txtFile.Text.Trim(), useHeaderRow: true))
            {
                IDictionary<string, object> cells = (IDictionary<string, object>)o;
                客户销售记录录入 r = ReadRecord(cells);
                if (r == null)
                    bad.Add((records.Count + bad.Count + 2).ToString());
                else
                    records.Add(r);
            }
            // Import is all or nothing: any bad row, or a sheet with no rows, saves nothing.
            if (bad.Count > 0 || records.Count == 0)
            {
                MessageBoxEx.Show(bad.Count > 0 ? "以下行的客户、商品、颜色、尺码、数量或日期有误，未导入：第" + string.Join("、", bad) + "行" : "文件中没有客户销售记录！", "提醒");
                return;
            }
            客户销售记录录入.Save(records, BaseForm.conn);
            lblState.Text = "已导入 " + records.Count + " 条记录";
            ShowRecords();
        }

        /// <summary>A record from one sheet row; null when a cell is missing or names nothing known.</summary>
        private static 客户销售记录录入 ReadRecord(IDictionary<string, object> cells)
        {
            // If a header column is missing, every row fails.
            foreach (string h in Headers)
                if (!cells.ContainsKey(h))
                    return null;
            商品信息 p = 商品信息.GetInfoByNo(Convert.ToString(cells["商品编号"]), BaseForm.conn);
            客户销售记录录入 r = new 客户销售记录录入();
            r.客户ID = 商家信息.GetIDByName(Convert.ToString(cells["客户"]), 1, BaseForm.conn);
            r.销售数量 = Quantity(cells["销售数量"]);
            // The checks short-circuit, so the dates are read only after product, customer and
            // quantity pass.
            if (p == null || r.客户ID <= 0 || r.销售数量 <= 0 || !ReadDate(cells["开始日期"], out r.开始日期) || !ReadDate(cells["结束日期"], out r.结束日期))
                return null;
            r.商品ID = p.ID;
            // Colour and size names are looked up only within this product's own colour and size
            // groups.
            r.颜色ID = FindID(颜色.GetList(p.颜色组ID, BaseForm.conn), "颜色名称", cells["颜色"]);
            r.尺码ID = FindID(尺码.GetList(p.尺码组ID, BaseForm.conn), "尺码名称", cells["尺码"]);
            // An end date before the start date rejects the row; equal dates pass.
            return r.颜色ID > 0 && r.尺码ID > 0 && r.结束日期 >= r.开始日期 ? r : null;
        }

        /// <summary>A date cell: a date, an Excel day number, or date text.</summary>
        private static bool ReadDate(object cell, out DateTime date)
        {
            if (cell is DateTime)
                date = (DateTime)cell;
            else if (cell is double)
                date = DateTime.FromOADate((double)cell);
            else if (!DateTime.TryParse(Convert.ToString(cell), CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                return false;
            // The time of day is dropped, matching the dates stored by the entry form.
            date = date.Date;
            return true;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
