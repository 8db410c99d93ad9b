/*
 * Builds a customer sales table for one product over a date range, with one row per customer and
 * color and eight size columns of quantities. Load fills the brand list and builds dtPrint.
 * Picking a brand refills the product list. Search reads the product's detail rows, walks every
 * merchant against every color in the product's color group, and writes each row to both the grid
 * and dtPrint while adding to NumTotal. Print hands dtPrint and the total to a report form, and
 * changing brand or product empties the grid, dtPrint and the total.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
namespace ClothingSales
{
    public partial class frmXiaoShouBillCount : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Sum of every row total from the last search. It is shown in txtNum, passed to the
        /// report, and reset by btnSearch_Click and ClearPrint.
        /// </summary>
        private int NumTotal;
        public frmXiaoShouBillCount()
        {
            InitializeComponent();
        }

        private void frmXiaoShouBillCount_Load(object sender, EventArgs e)
        {
            // Both dates start at today, so a search with no edits covers a single day.
            this.txtBeginDate.Text = DateTime.Now.ToString("yyyy-MM-dd");
            this.txtEndDate.Text = DateTime.Now.ToString("yyyy-MM-dd");

            this.txtBrand.Items.Clear();
            foreach (DataRow dr in Core.商品属性.GetList(1, BaseForm.conn).Rows)
            {
                this.txtBrand.Items.Add(dr["名称"]);
            }
            if (this.txtBrand.Items.Count > 0)
            {
                // Setting the index raises txtBrand_SelectedIndexChanged, which fills the products
                // before dtPrint below exists.
                this.txtBrand.SelectedIndex = 0;
            }

            // Rows are added by position in btnSearch_Click, so these eleven columns must stay in
            // the same order as the grid's columns. TableName is also the name handed to
            // frmReport.
            dtPrint = new DataTable();
            dtPrint.Columns.Add("客户");
            dtPrint.Columns.Add("颜色");
            dtPrint.Columns.Add("Size155");
            dtPrint.Columns.Add("Size160");
            dtPrint.Columns.Add("Size165");
            dtPrint.Columns.Add("Size170");
            dtPrint.Columns.Add("Size175");
            dtPrint.Columns.Add("Size180");
            dtPrint.Columns.Add("Size185");
            dtPrint.Columns.Add("Size190");
            dtPrint.Columns.Add("合计");
            dtPrint.TableName = "客户销售报表";
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Clearing happens before the date check, so a rejected range still leaves an empty
            // grid and a zero total.
            gridViewMain.Rows.Clear();
            dtPrint.Rows.Clear();
            NumTotal = 0;
            string begindate = this.txtBeginDate.Text;
            string enddate = this.txtEndDate.Text;
            int productid = Core.商品信息.GetIDByName(this.txtProduct.Text.Trim(), BaseForm.conn);
            //获取颜色组意思
            DataTable dtColor = Core.颜色.GetList(Core.商品信息.GetColorGroupID(productid, BaseForm.conn), BaseForm.conn);
            // Equal dates pass the check. Text that Convert.ToDateTime cannot parse throws here.
            if (Convert.ToDateTime(enddate) < Convert.ToDateTime(begindate))
            {
                MessageBoxEx.Show("查询结束日期必须大于查询开始日期,请重新输入！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataTable dt = Core.商品单据明细.GetList(productid, begindate, enddate, BaseForm.conn);
            // Only merchant and color pairs that have at least one detail row produce a row, so
            // colors a customer never bought are skipped.
            foreach (DataRow dr_supper in Core.商家信息.GetList(1, BaseForm.conn).Rows)
            {
                int NumSupper = 0;
                foreach (DataRow dr_color in dtColor.Rows)
                {
                    if (CheckColor(dt, dr_supper["ID"], dr_color["ID"]))
                    {
                        // Sizes with no detail row come back as "", which shows as a blank cell
                        // rather than 0.
                        object _155 = GetNum(dt, dr_supper["ID"], dr_color["ID"], "155(S)");
                        object _160 = GetNum(dt, dr_supper["ID"], dr_color["ID"], "160(M)");
                        object _165 = GetNum(dt, dr_supper["ID"], dr_color["ID"], "165(L)");
                        object _170 = GetNum(dt, dr_supper["ID"], dr_color["ID"], "170(XL)");
                        object _175 = GetNum(dt, dr_supper["ID"], dr_color["ID"], "175(2XL)");
                        object _180 = GetNum(dt, dr_supper["ID"], dr_color["ID"], "180(3XL)");
                        object _185 = GetNum(dt, dr_supper["ID"], dr_color["ID"], "185(4XL)");
                        object _190 = GetNum(dt, dr_supper["ID"], dr_color["ID"], "190(5XL)");

                        int Total = GetTotalNum(_155, _160, _165, _170, _175, _180, _185, _190);

                        // The customer name is written only on that customer's first row and later
                        // rows get "", which groups them visually. The color is written as
                        // code(name), for example 01(红).
                        gridViewMain.Rows.Add(NumSupper == 0 ? dr_supper["名称"] : "", dr_color["颜色编号"].ToString() + "(" + dr_color["颜色名称"] + ")", _155, _160, _165, _170, _175, _180, _185, _190, Total);

                        dtPrint.Rows.Add(NumSupper == 0 ? dr_supper["名称"] : "", dr_color["颜色编号"].ToString() + "(" + dr_color["颜色名称"] + ")", _155, _160, _165, _170, _175, _180, _185, _190, Total);

                        NumTotal += Total;
                        NumSupper++;

                    }
                }
            }

            this.txtNum.Text = NumTotal.ToString();

        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The report receives the range as "begin ~ end", the product text and the total from
            // the last search.
            Reports.rptXiaoShouBillCount rpt = new Reports.rptXiaoShouBillCount(txtBeginDate.Text + " ~ " + this.txtEndDate.Text, this.txtProduct.Text, this.NumTotal.ToString());
            DataSet ds = new DataSet();
            ds.Tables.Add(dtPrint);
            frmReport reportform = new frmReport(rpt, ds, dtPrint.TableName);

            reportform.Show();
            // A DataTable can belong to only one DataSet at a time. Clearing ds releases dtPrint
            // so the next print can add it to a new DataSet.
            ds.Tables.Clear();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void TotalCostNum()
        {
            int TotalNum = 0;
            decimal TotalCost = 0;
            for (int i = 0; i < gridViewMain.Rows.Count; i++)
            {
                TotalCost += Convert.ToDecimal(gridViewMain.Rows[i].Cells["Money"].Value);

                DataTable dt = Core.商品单据明细.GetListByMainID(Convert.ToInt32(gridViewMain.Rows[i].Cells["BillID"].Value), BaseForm.conn);
                foreach (DataRow dr in dt.Rows)
                {
                    TotalNum += Convert.ToInt32(dr["数量"]);
                }
            }
            this.txtNum.Text = TotalNum.ToString();
        }

        private void txtBrand_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.gridViewMain.Rows.Clear();
            ClearPrint();
            // The brand ID comes from the displayed name, so the product list depends on names
            // being unique.
            int brandid = Core.商品属性.GetIDByName(
                this.txtBrand.Text.Trim(), BaseForm.conn);
            this.txtProduct.Items.Clear();
            this.txtProduct.Text = "";
            this.txtNum.Text = "";
            foreach (DataRow dr in Core.商品信息.GetListByBrandID(brandid, BaseForm.conn).Rows)
            {
                this.txtProduct.Items.Add(dr["商品名称"]);
            }
            if (this.txtProduct.Items.Count > 0)
            {
                // Selecting the first product raises txtProduct_SelectedIndexChanged, which clears
                // again. With no products, only the message is shown and the product box stays
                // empty.
                this.txtProduct.SelectedIndex = 0;
            }
            else
            {
                MessageBoxEx.Show("此品牌还没有商品!!!请选添加这个品牌的商品!!");
                return;
            }
        }

        private void txtProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The last search's rows belong to its product, on screen and in print.
            this.gridViewMain.Rows.Clear();
            ClearPrint();
            this.txtNum.Text = "";
        }

        /// <summary>Drops the last search's print rows and total (Load picks a brand before dtPrint exists).</summary>
        private void ClearPrint()
        {
            if (dtPrint != null)
                dtPrint.Rows.Clear();
            NumTotal = 0;
        }

        private object GetNum(DataTable dt, object supperid, object colorid, string rolename)
        {
            // Merchant and color IDs are inserted unquoted, so they must be numeric. The size name
            // is quoted. Only the 数量 of the first matching row is returned.
            DataRow[] drs = dt.Select("商家ID=" + supperid + " and 颜色ID=" + colorid + " and 尺码名称='" + rolename + "'");
            if (drs.Length < 1)
            {
                return "";
            }
            else
            {
                return drs[0]["数量"];
            }
        }

        private bool CheckColor(DataTable dt, object supperid, object colorid)
        {
            // Matches on merchant and color alone, ignoring size, so one sold size is enough to
            // make a row.
            DataRow[] drs = dt.Select("商家ID=" + supperid + " and 颜色ID=" + colorid);
            if (drs.Length > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        private int GetTotalNum(object _155, object _160, object _165, object _170, object _175, object _180, object _185, object _190)
        {
            // Blank sizes count as 0. For example, 3, "", 2 and five blanks give a total of 5.
            return Convert.ToInt32(_155.ToString() == "" ? 0 : _155) +
                    Convert.ToInt32(_160.ToString() == "" ? 0 : _160) +
                    Convert.ToInt32(_165.ToString() == "" ? 0 : _165) +
                    Convert.ToInt32(_170.ToString() == "" ? 0 : _170) +
                    Convert.ToInt32(_175.ToString() == "" ? 0 : _175) +
                    Convert.ToInt32(_180.ToString() == "" ? 0 : _180) +
                    Convert.ToInt32(_185.ToString() == "" ? 0 : _185) +
                    Convert.ToInt32(_190.ToString() == "" ? 0 : _190);
        }
    }
}
