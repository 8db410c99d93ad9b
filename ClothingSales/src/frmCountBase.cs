/*
 * Base form for reports: a date bar, a read-only grid and a total label. Subclasses set
 * SumColumns, override Query and OpenRow, and may add pickers before 查询. On load and on 查询, the
 * dates are checked and passed to Query as "yyyy-MM-dd". The result becomes the grid's data
 * source, ID columns are hidden and each SumColumns column is totalled into lblTotal. 打印 prints
 * the visible columns, with a header built from the dates, the pickers and the totals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;

namespace ClothingSales
{
    /// <summary>
    /// Base of the count and statement forms: a date range (and the pickers a form adds), 查询 fills the grid
    /// from Query and sums SumColumns into the total line, 打印 previews the grid under the form's title.
    /// </summary>
    public class frmCountBase : Office2007Form
    {
        protected Bar bar;
        protected DateTimeInput txtBeginDate;
        protected DateTimeInput txtEndDate;
        protected ButtonItem btnSearch;
        protected ButtonItem btnPrint;
        protected ButtonItem btnExit;
        protected LabelItem lblTotal;
        protected DataGridViewX gridView;
        /// <summary>
        /// Columns summed into the total line.
        /// </summary>
        protected string[] SumColumns = new string[0];
        // Labels and pickers added by the form, for the printed header.
        private List<KeyValuePair<string, Control>> pickers = new List<KeyValuePair<string, Control>>();

        /// <summary>
        /// Both dates start at today, so the first search at load covers the current day.
        /// </summary>
        public frmCountBase()
        {
            InitializeComponent();
            txtBeginDate.Value = DateTime.Today;
            txtEndDate.Value = DateTime.Today;
        }

        private void InitializeComponent()
        {
            this.bar = new Bar();
            this.txtBeginDate = new DateTimeInput();
            this.txtEndDate = new DateTimeInput();
            this.btnSearch = new ButtonItem();
            this.btnPrint = new ButtonItem();
            this.btnExit = new ButtonItem();
            this.lblTotal = new LabelItem();
            this.gridView = new DataGridViewX();
            LabelItem lblDate = new LabelItem();
            LabelItem lblTo = new LabelItem();
            lblDate.Text = "查询日期:";
            lblTo.Text = "至";
            this.bar.Dock = DockStyle.Top;
            this.bar.Size = new Size(960, 28);
            this.bar.Name = "bar";
            this.bar.Stretch = true;
            this.bar.Items.AddRange(new BaseItem[] { lblDate, Container(this.txtBeginDate), lblTo, Container(this.txtEndDate), this.btnSearch, this.btnPrint, this.btnExit, this.lblTotal });
            this.txtBeginDate.Name = "txtBeginDate";
            this.txtBeginDate.Size = new Size(110, 23);
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.Size = new Size(110, 23);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "查询";
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "取消";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.lblTotal.BeginGroup = true;
            this.lblTotal.Name = "lblTotal";
            this.gridView.AllowUserToAddRows = false;
            this.gridView.AllowUserToDeleteRows = false;
            this.gridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridView.BackgroundColor = Color.White;
            this.gridView.Dock = DockStyle.Fill;
            this.gridView.MultiSelect = false;
            this.gridView.Name = "gridView";
            this.gridView.ReadOnly = true;
            this.gridView.RowHeadersVisible = false;
            this.gridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridView.CellDoubleClick += new DataGridViewCellEventHandler(this.gridView_CellDoubleClick);
            this.ClientSize = new Size(960, 480);
            this.Controls.Add(this.gridView);
            this.Controls.Add(this.bar);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.frmCountBase_Load);
        }

        /// <summary>
        /// A control placed on the bar must be in the bar's Controls and also wrapped in a
        /// ControlContainerItem that sits among the items.
        /// </summary>
        private ControlContainerItem Container(Control control)
        {
            this.bar.Controls.Add(control);
            ControlContainerItem item = new ControlContainerItem();
            item.Control = control;
            return item;
        }

        /// <summary>
        /// Adds a labelled picker to the bar before 查询.
        /// </summary>
        protected void AddPicker(string label, Control picker)
        {
            LabelItem lbl = new LabelItem();
            lbl.Text = label;
            // Each picker is inserted just before 查询, so pickers keep the order they were added.
            // The first one goes at index 4, after the two date labels and boxes, and moves 查询 to
            // index 6.
            int at = bar.Items.IndexOf(btnSearch);
            bar.Items.Insert(at, lbl);
            bar.Items.Insert(at + 1, Container(picker));
            // Pickers are also recorded so the printed header can show their labels and current
            // text.
            pickers.Add(new KeyValuePair<string, Control>(label, picker));
        }

        /// <summary>
        /// Adds a drop-down of the 名称 of the rows, after a first entry for all when one is given, showing the first.
        /// </summary>
        protected ComboBoxEx AddCombo(string label, DataTable rows, string all)
        {
            ComboBoxEx combo = new ComboBoxEx();
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Size = new Size(110, 23);
            // When given, the all entry is index 0, ahead of the rows. With no all entry and no
            // rows, nothing is selected.
            if (all != null)
                combo.Items.Add(all);
            foreach (DataRow dr in rows.Rows)
                combo.Items.Add(dr["名称"]);
            if (combo.Items.Count > 0)
                combo.SelectedIndex = 0;
            AddPicker(label, combo);
            return combo;
        }

        /// <summary>
        /// The rows for the range; dates come as days ("yyyy-MM-dd"), as bills store them.
        /// </summary>
        protected virtual DataTable Query(string begindate, string enddate)
        {
            return new DataTable();
        }

        /// <summary>
        /// Double-click on a row: nothing unless the form opens something for it.
        /// </summary>
        protected virtual void OpenRow(DataRow row)
        {
        }

        /// <summary>
        /// Shows another count form over the same dates.
        /// </summary>
        protected void ShowWithDates(frmCountBase frm)
        {
            // The dates are copied before ShowDialog, because the other form's Load runs its
            // search with them.
            frm.txtBeginDate.Value = txtBeginDate.Value;
            frm.txtEndDate.Value = txtEndDate.Value;
            frm.ShowDialog();
        }

        private void frmCountBase_Load(object sender, EventArgs e)
        {
            // Every form searches once when it opens.
            btnSearch_Click(sender, e);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The grid and total are cleared first, so a refused date range leaves them empty.
            gridView.DataSource = null;
            lblTotal.Text = "";
            // Only the dates are compared, ignoring the time of day; equal dates give a one-day
            // range.
            if (txtEndDate.Value.Date < txtBeginDate.Value.Date)
            {
                MessageBoxEx.Show("查询结束日期必须大于查询开始日期,请重新输入！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataTable dt = Query(txtBeginDate.Value.ToString("yyyy-MM-dd"), txtEndDate.Value.ToString("yyyy-MM-dd"));
            gridView.DataSource = dt;
            foreach (DataGridViewColumn col in gridView.Columns)
                col.Visible = !col.Name.EndsWith("ID");
            foreach (string name in SumColumns)
            {
                decimal sum = 0;
                foreach (DataRow dr in dt.Rows)
                    sum += dr[name] == DBNull.Value ? 0 : Convert.ToDecimal(dr[name]);
                // "0.##" drops trailing zeros, so 10.00 shows as "10" and 1234.50 as "1234.5".
                lblTotal.Text += name + "合计: " + sum.ToString("0.##") + "  ";
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Printing needs at least one row from a search.
            if (gridView.Rows.Count < 1)
            {
                MessageBoxEx.Show("当前还没有数据！请先查询出数据，再进行打印！");
                return;
            }
            List<string> columns = new List<string>();
            foreach (DataGridViewColumn col in gridView.Columns)
                if (col.Visible)
                    columns.Add(col.Name);
            List<string> header = new List<string>();
            // The header's first line is the date range followed by each picker's label and text.
            // The second line is the total.
            string line = "查询日期: " + txtBeginDate.Value.ToString("yyyy-MM-dd") + " ~ " + txtEndDate.Value.ToString("yyyy-MM-dd");
            foreach (KeyValuePair<string, Control> picker in pickers)
                line += "    " + picker.Key + " " + picker.Value.Text;
            header.Add(line);
            header.Add(lblTotal.Text);
            DataGridPrinter.Print_DataGridView(gridView, columns, Text, header);
        }

        private void gridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have a row index of -1 and are ignored. The rows come from a bound
            // DataTable, so each bound item is a DataRowView.
            if (e.RowIndex >= 0)
                OpenRow(((DataRowView)gridView.Rows[e.RowIndex].DataBoundItem).Row);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
