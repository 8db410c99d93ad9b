using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;

namespace ClothingSales
{
    /// <summary>
    /// Prints a title, header lines and a table (a column-header row, then the rows) over as many pages as it
    /// takes; the reports and DataGridPrinter print through it.
    /// </summary>
    public class TablePrinter : PrintDocument
    {
        public string Title = "";
        public List<string> HeaderLines = new List<string>();
        /// <summary>
        /// Column headers to print; null takes the column names of the table given to SetTable.
        /// </summary>
        public string[] Captions;
        public List<string[]> Rows = new List<string[]>();
        // First row of the next page.
        private int next;
        // Landscape pages for wide tables.
        private bool wide;

        /// <summary>
        /// Takes a copy of the table's rows (and its column names when no Captions were set).
        /// </summary>
        public void SetTable(DataTable table)
        {
            if (Captions == null)
            {
                Captions = new string[table.Columns.Count];
                for (int i = 0; i < Captions.Length; i++)
                    Captions[i] = table.Columns[i].ColumnName;
            }
            Rows.Clear();
            foreach (DataRow dr in table.Rows)
            {
                string[] row = new string[table.Columns.Count];
                for (int i = 0; i < row.Length; i++)
                    row[i] = Convert.ToString(dr[i]);
                Rows.Add(row);
            }
        }

        /// <summary>
        /// Draws every page on A4 bitmaps at 100 dpi (the printer's unit) for the preview: Mono's
        /// PreviewPrintController refuses to work while no printer is installed.
        /// </summary>
        public List<Image> RenderPages()
        {
            OnBeginPrint(new PrintEventArgs());
            Size paper = wide ? new Size(1169, 827) : new Size(827, 1169);
            List<Image> pages = new List<Image>();
            PrintPageEventArgs e;
            do
            {
                Bitmap page = new Bitmap(paper.Width, paper.Height);
                page.SetResolution(100, 100);
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    e = new PrintPageEventArgs(g, new Rectangle(60, 60, paper.Width - 120, paper.Height - 120), new Rectangle(Point.Empty, paper), DefaultPageSettings);
                    OnPrintPage(e);
                }
                pages.Add(page);
            }
            while (e.HasMorePages);
            return pages;
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            next = 0;
            wide = Captions != null && Captions.Length > 8;
            DefaultPageSettings.Landscape = wide;
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle m = e.MarginBounds;
            string[] captions = Captions ?? new string[0];
            using (Font font = new Font("宋体", 9f))
            using (Font bold = new Font("宋体", 9f, FontStyle.Bold))
            using (Font big = new Font("宋体", 16f, FontStyle.Bold))
            using (StringFormat center = new StringFormat())
            {
                center.Alignment = StringAlignment.Center;
                center.LineAlignment = StringAlignment.Center;
                center.Trimming = StringTrimming.EllipsisCharacter;
                center.FormatFlags = StringFormatFlags.NoWrap;
                float y = m.Top;
                float h = font.GetHeight(g) + 6;
                if (next == 0)
                {
                    g.DrawString(Title, big, Brushes.Black, new RectangleF(m.Left, y, m.Width, big.GetHeight(g) + 8), center);
                    y += big.GetHeight(g) + 14;
                    foreach (string line in HeaderLines)
                    {
                        g.DrawString(line, font, Brushes.Black, m.Left, y);
                        y += h;
                    }
                    y += 6;
                }
                float w = (float)m.Width / Math.Max(1, captions.Length);
                DrawRow(g, captions, bold, center, m.Left, y, w, h);
                y += h;
                do
                {
                    if (next < Rows.Count)
                        DrawRow(g, Rows[next++], font, center, m.Left, y, w, h);
                    y += h;
                }
                while (next < Rows.Count && y + h <= m.Bottom);
                e.HasMorePages = next < Rows.Count;
            }
        }

        private static void DrawRow(Graphics g, string[] cells, Font font, StringFormat format, float x, float y, float w, float h)
        {
            for (int i = 0; i < cells.Length; i++)
            {
                RectangleF cell = new RectangleF(x + i * w, y, w, h);
                g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                g.DrawString(cells[i], font, Brushes.Black, cell, format);
            }
        }
    }
}
