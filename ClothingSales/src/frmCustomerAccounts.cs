/*
 * Builds a per-customer account statement over a date range. Load caches the customer list and
 * creates dtPrint. The query button totals bills and receipts for each customer and for each of
 * that customer's brands. Customer totals go into the grid, and brand rows go into dtPrint keyed
 * by customer ID. Print and double-click both filter dtPrint by the chosen row's SupperID to show
 * that customer's brand breakdown. Query, print and double-click all need Load to have run first,
 * because it creates both showtempsupplistall and dtPrint.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace ClothingSales
{
    public partial class frmCustomerAccounts : Office2007Form
    {
        /// <summary>
        /// Filled once in Load, so a customer added while the form is open only shows up after it
        /// is reopened.
        /// </summary>
        private List<TempSupp> showtempsupplistall;
        /// <summary>
        /// Holds one row per customer per brand. Its columns are untyped strings, so lookups on
        /// 商家ID must quote the ID.
        /// </summary>
        private DataTable dtPrint;

        public frmCustomerAccounts()
        {
            InitializeComponent();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (gridView.Rows.Count < 1)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("当前还没有数据！请先查询出数据，再进行打印！");
                return;
            }
            string sSupperID = "";//商家ID
            string sSupperName = "";//商家品牌名称
            string sInMoney = "";//总进货金额
            string sOutMoney = "";//总退货金额
            string sBankMoney = "";//总打款金额
            string sEndMoney = "";//总剩余金额
            // Only the first selected row is used. If no row is selected, sSupperID stays empty,
            // and the report gets blank header values and no brand rows.
            for (int i = 0; i < gridView.Rows.Count; i++)
            {
                if (gridView.Rows[i].Selected)
                {
                    sSupperID = gridView.Rows[i].Cells["SupperID"].Value.ToString();
                    sSupperName = gridView.Rows[i].Cells["SupperName"].Value.ToString();
                    sInMoney = gridView.Rows[i].Cells["InMoney"].Value.ToString();
                    sOutMoney = gridView.Rows[i].Cells["OutMoney"].Value.ToString();
                    sBankMoney = gridView.Rows[i].Cells["BankMoney"].Value.ToString();
                    sEndMoney = gridView.Rows[i].Cells["EndMoney"].Value.ToString();
                    break;
                }
            }
            DataTable tbTemp = new DataTable();
            tbTemp.Columns.Add("品牌");
            tbTemp.Columns.Add("总进货金额");
            tbTemp.Columns.Add("总退货金额");
            tbTemp.Columns.Add("总打款金额");
            tbTemp.Columns.Add("总剩余金额");
            tbTemp.TableName = "客户对账单";
            // Quoted because dtPrint stores 商家ID as a string.
            foreach (DataRow row in dtPrint.Select("商家ID='" + sSupperID + "'"))
                tbTemp.Rows.Add(row["品牌"], row["总进货金额"], row["总退货金额"], row["总打款金额"], row["总剩余金额"]);

            ClothingSales.Reports.rptCustomerAccountBill rptBill = new ClothingSales.Reports.rptCustomerAccountBill
                (
                sSupperName
                , txtBeginDate.Text+"~"+txtEndDate.Text
                , sInMoney
                , sOutMoney
                , sBankMoney
                , sEndMoney
                );
            DataSet ds = new DataSet();
            ds.Tables.Add(tbTemp);
            // The report header totals come from the grid row, and the body rows come from tbTemp.
            // The table name is passed alongside the data set.
            frmReport ReportView = new frmReport(rptBill, ds, tbTemp.TableName);
            ReportView.Show();
        }

        private void btnQt_Click(object sender, EventArgs e)
        {
            // Both are cleared together. Without clearing dtPrint, a second query would append
            // duplicate brand rows for every customer.
            gridView.Rows.Clear();
            dtPrint.Rows.Clear();
            string BeginDate = txtBeginDate.Text;
            string EndDate = txtEndDate.Text;
            // A date cleared through the calendar's clear button leaves no date to query.
            DateTime begin, end;
            // The checks use the parsed dates, but the queries below receive the raw text.
            if (!DateTime.TryParse(BeginDate, out begin) || !DateTime.TryParse(EndDate, out end))
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("请选择查询日期！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Equal dates pass, so a single day can be queried.
            if (end < begin)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("查询结束日期必须大于查询开始日期,请重新输入！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Bills of types 0 and 1 are fetched once and then filtered in memory for each
            // customer and brand.
            DataTable bills = Core.商品单据.GetCustomerAccountList(0, "0,1", BeginDate, EndDate, BaseForm.conn);
            DataTable receipts = Core.收款单.GetCustomerAccountList(0, BeginDate, EndDate, BaseForm.conn);
            DataTable dtbrand = Core.仓库信息.GetListByCustomerID(BaseForm.conn);
            decimal inTotal = 0;//当前客户进货总金额
            decimal outTotal = 0;//当前客户退货总金额
            decimal bankTotal = 0;//当前客户打款总金额
            decimal yingjin = 0;//单据品牌下应进总金额
            decimal yingtui = 0;//单据品牌下应退总金额
            decimal yingshou = 0;//单据品牌下应收总金额
            string brandname = "";
            decimal endtotal = 0;
            foreach (TempSupp item in showtempsupplistall)
            {
                inTotal = 0;
                outTotal = 0;
                bankTotal = 0;
                // The brand rows for a customer are the dtbrand rows whose 仓库类型 equals the
                // customer's ID.
                foreach (DataRow room in dtbrand.Select("仓库类型=" + item.Suppid))
                {
                    brandname = Core.商品属性.GetNameByID(Convert.ToInt32(room["品牌ID"]), BaseForm.conn);
                    yingjin = 0;
                    yingtui = 0;
                    yingshou = 0;
                    // Type 0 bills count as purchases (yingjin). The type 1 bills below count as
                    // returns (yingtui). Each amount also adds to the customer's running totals.
                    foreach (DataRow bill in bills.Select("单据类型=0 and 品牌ID=" + room["品牌ID"] + " and 商家ID=" + item.Suppid))
                    {
                        inTotal += Convert.ToDecimal(bill["应收金额"]);
                        yingjin+= Convert.ToDecimal(bill["应收金额"]);
                    }
                    foreach (DataRow bill in bills.Select("单据类型=1 and 品牌ID=" + room["品牌ID"] + " and 商家ID=" + item.Suppid))
                    {
                        outTotal += Convert.ToDecimal(bill["应收金额"]);
                        yingtui += Convert.ToDecimal(bill["应收金额"]);
                    }
                    foreach (DataRow receipt in receipts.Select("品牌ID=" + room["品牌ID"] + " and 付款单位ID=" + item.Suppid))
                    {
                        bankTotal += Convert.ToDecimal(receipt["收款总金额"]);
                        yingshou += Convert.ToDecimal(receipt["收款总金额"]);
                    }
                    // The brand balance is received + returned − billed. For example, 1000 billed,
                    // 200 returned and 500 received gives -300.00.
                    dtPrint.Rows.Add(item.Suppid, brandname, yingjin.ToString("0.00"), yingtui.ToString("0.00"), yingshou.ToString("0.00"), (yingshou + yingtui - yingjin).ToString("0.00"));
                }
                endtotal = bankTotal + outTotal - inTotal;
                // A payment ratio is shown only when the balance is negative. For example,
                // 500*100/(1000−200) gives 62.50%. With no negative bank total, a negative balance
                // keeps the divisor above zero.
                gridView.Rows.Add(item.Suppid, item.Suppname, inTotal, outTotal, bankTotal, endtotal, endtotal < 0 ? (bankTotal * 100 / (inTotal - outTotal)).ToString("0.00") + "%" : "");
            }
        }

        private void frmCustomerAccounts_Load(object sender, EventArgs e)
        {
            // Both dates start at today, so an immediate query covers only the current day.
            txtBeginDate.Text = System.DateTime.Now.ToString("yyyy-MM-dd");
            txtEndDate.Text = System.DateTime.Now.ToString("yyyy-MM-dd");
            showtempsupplistall = new List<TempSupp>();
            TempSupp temp_customer;
            foreach (DataRow supp in Core.商家信息.GetList(1, BaseForm.conn).Rows)
            {
                temp_customer = new TempSupp();
                temp_customer.Suppid = Convert.ToInt32(supp["ID"]);
                temp_customer.Suppname = Convert.ToString(supp["名称"]);
                showtempsupplistall.Add(temp_customer);
            }
            dtPrint = new DataTable();
            dtPrint.Columns.Add("商家ID");
            dtPrint.Columns.Add("品牌");
            dtPrint.Columns.Add("总进货金额");
            dtPrint.Columns.Add("总退货金额");
            dtPrint.Columns.Add("总打款金额");
            dtPrint.Columns.Add("总剩余金额");
            dtPrint.TableName = "客户对账单0";
        }

        private void txtBeginDate_Click(object sender, EventArgs e)
        {
        }

        private void txtEndDate_Click(object sender, EventArgs e)
        {
        }

        private void gridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header gives RowIndex -1, which is skipped.
            if (e.RowIndex >= 0)
            {
                string sSupperID = gridView.Rows[e.RowIndex].Cells["SupperID"].Value.ToString();
                DataTable tbTemp = new DataTable();
                tbTemp.Columns.Add("品牌");
                tbTemp.Columns.Add("总进货金额");
                tbTemp.Columns.Add("总退货金额");
                tbTemp.Columns.Add("总打款金额");
                tbTemp.Columns.Add("总剩余金额");
                tbTemp.TableName = "客户对账单";
                foreach (DataRow row in dtPrint.Select("商家ID='" + sSupperID + "'"))
                    tbTemp.Rows.Add(row["品牌"], row["总进货金额"], row["总退货金额"], row["总打款金额"], row["总剩余金额"]);

                // Opened modally, so the statement form waits until the breakdown is closed.
                frmCustomerAccountsList list = new frmCustomerAccountsList(tbTemp);
                list.ShowDialog();
            }
        }
    }
}
