using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ClothingSales
{
    /// <summary>
    /// Prints chosen columns of a grid: a print preview of them through TablePrinter.
    /// </summary>
    public class DataGridPrinter
    {
        /// <summary>
        /// Print preview of the named columns of the grid, in that order, under the title of the grid's form.
        /// </summary>
        public static void Print_DataGridView(DataGridView grid, List<string> columnNames)
        {
            Form form = grid.FindForm();
            Print_DataGridView(grid, columnNames, form == null ? "" : form.Text, new string[0]);
        }

        /// <summary>
        /// Print preview of the named columns of the grid under a title and header lines.
        /// </summary>
        public static void Print_DataGridView(DataGridView grid, IList<string> columnNames, string title, IEnumerable<string> headerLines)
        {
            TablePrinter doc = new TablePrinter();
            doc.Title = title;
            doc.HeaderLines.AddRange(headerLines);
            doc.Captions = new string[columnNames.Count];
            for (int i = 0; i < columnNames.Count; i++)
                doc.Captions[i] = grid.Columns[columnNames[i]].HeaderText;
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow)
                    continue;
                string[] cells = new string[columnNames.Count];
                for (int i = 0; i < cells.Length; i++)
                    cells[i] = Convert.ToString(row.Cells[columnNames[i]].FormattedValue);
                doc.Rows.Add(cells);
            }
            frmReport frm = new frmReport(doc);
            frm.ShowDialog();
        }
    }
}
