/*
 * Renders every page of a TablePrinter as an image, stacks the images in a scrolling panel, and
 * prints the report through a print dialog. The table constructor sets the report's table before
 * chaining to the other constructor. That constructor builds the controls and draws the pages
 * once; the preview is not redrawn afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace ClothingSales
{
    /// <summary>
    /// 打印预览: shows the pages of a report (or any TablePrinter) and prints them.
    /// </summary>
    public class frmReport : Office2007Form
    {
        private TablePrinter report;
        private Bar bar;
        private ButtonItem btnPrint;
        private ButtonItem btnExit;
        private Panel panelPages;

        /// <summary>
        /// Report of the rows of the named table of the data set.
        /// </summary>
        public frmReport(TablePrinter report, DataSet dataSet, string tableName)
            : this(Fill(report, dataSet.Tables[tableName]))
        {
        }

        public frmReport(TablePrinter report)
        {
            this.report = report;
            InitializeComponent();
            ShowPages();
        }

        /// <summary>
        /// Runs as the argument of the constructor chain, so SetTable happens before ShowPages
        /// renders the pages.
        /// </summary>
        private static TablePrinter Fill(TablePrinter report, DataTable table)
        {
            report.SetTable(table);
            return report;
        }

        private void InitializeComponent()
        {
            this.bar = new Bar();
            this.btnPrint = new ButtonItem();
            this.btnExit = new ButtonItem();
            this.panelPages = new Panel();
            this.bar.Dock = DockStyle.Top;
            this.bar.Size = new Size(960, 28);
            this.bar.Items.AddRange(new BaseItem[] { this.btnPrint, this.btnExit });
            this.bar.Name = "bar";
            this.bar.Stretch = true;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.btnExit.BeginGroup = true;
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "关闭";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.panelPages.AutoScroll = true;
            this.panelPages.BackColor = SystemColors.AppWorkspace;
            this.panelPages.Dock = DockStyle.Fill;
            this.panelPages.Name = "panelPages";
            this.ClientSize = new Size(900, 700);
            this.Controls.Add(this.panelPages);
            this.Controls.Add(this.bar);
            this.Name = "frmReport";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "打印预览 - " + report.Title;
        }

        /// <summary>
        /// Lays the pages out one under another.
        /// </summary>
        private void ShowPages()
        {
            panelPages.Controls.Clear();
            // Pages sit 10 pixels apart: pages 1100 high land at y 10, 1120 and 2230.
            int y = 10;
            foreach (Image page in report.RenderPages())
            {
                PictureBox box = new PictureBox();
                box.Image = page;
                box.Size = page.Size;
                box.Location = new Point(10, y);
                panelPages.Controls.Add(box);
                y += page.Height + 10;
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintDialog dlg = new PrintDialog();
            // The report is the dialog's print document, so Print uses the printer picked in the
            // dialog. An unusable printer raises InvalidPrinterException, which is shown as a
            // warning.
            dlg.Document = report;
            try
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                    report.Print();
            }
            catch (InvalidPrinterException ex)
            {
                MessageBoxEx.Show(ex.Message, "提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
