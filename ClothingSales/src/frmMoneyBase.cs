/*
 * Lays out the money forms: a grid fills the middle, with a top flow row for labelled fields and a
 * bottom flow row for the total label and then the buttons. Subclasses add fields and buttons in
 * order, each placed after the previous one. The static helpers tie combo boxes to database IDs:
 * Fill loads names and returns the name-to-ID map, and IdOf and NameOf translate through it. Sum
 * and ShowTable turn a DataTable into the grid and its total.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;

namespace ClothingSales
{
    /// <summary>
    /// Layout the money forms share: a row of fields on top, a grid, the total and the buttons at
    /// the bottom; and the helpers that fill lists and sum columns.
    /// </summary>
    public class frmMoneyBase : DevComponents.DotNetBar.Office2007Form
    {
        protected FlowLayoutPanel panelTop;
        protected FlowLayoutPanel panelBottom;
        /// <summary>
        /// Read-only and without the new-row line by default; a form that edits lines turns both
        /// back on.
        /// </summary>
        protected DataGridViewX gridView;
        protected LabelX lblTotal;

        public frmMoneyBase()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.gridView = new DataGridViewX();
            this.panelTop = new FlowLayoutPanel();
            this.panelBottom = new FlowLayoutPanel();
            this.lblTotal = new LabelX();
            this.SuspendLayout();
            this.gridView.Dock = DockStyle.Fill;
            this.gridView.Name = "gridView";
            this.gridView.AllowUserToAddRows = false;
            this.gridView.ReadOnly = true;
            this.gridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridView.BackgroundColor = Color.White;
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.AutoSize = true;
            this.panelTop.Padding = new Padding(4);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.AutoSize = true;
            this.panelBottom.Padding = new Padding(4);
            this.lblTotal.AutoSize = true;
            this.lblTotal.Margin = new Padding(3, 7, 30, 3);
            this.lblTotal.Name = "lblTotal";
            this.panelBottom.Controls.Add(this.lblTotal);
            // The grid is added first so that it fills what the two docked rows leave.
            this.Controls.Add(this.gridView);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelBottom);
            this.ClientSize = new Size(800, 460);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected T AddField<T>(string label, T input, string name, int width) where T : Control
        {
            input.Name = name;
            LabelX lbl = new LabelX();
            lbl.Text = label;
            lbl.AutoSize = true;
            lbl.Margin = new Padding(8, 7, 0, 3);
            input.Width = width;
            // A label stays on the line of its input.
            FlowLayoutPanel pair = new FlowLayoutPanel();
            pair.AutoSize = true;
            pair.WrapContents = false;
            pair.Margin = new Padding(0);
            pair.Controls.Add(lbl);
            pair.Controls.Add(input);
            this.panelTop.Controls.Add(pair);
            return input;
        }

        protected ComboBoxEx AddCombo(string label, string name, int width)
        {
            ComboBoxEx cb = new ComboBoxEx();
            // DropDownList keeps the selection to listed names, which are the only ones IdOf can
            // map.
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            return AddField(label, cb, name, width);
        }

        protected DateTimeInput AddDate(string label, string name)
        {
            DateTimeInput date = new DateTimeInput();
            date.Value = DateTime.Today;
            return AddField(label, date, name, 110);
        }

        protected ButtonX AddButton(string text, string name, EventHandler click)
        {
            ButtonX btn = new ButtonX();
            btn.Name = name;
            btn.Text = text;
            btn.Size = new Size(75, 26);
            // lblTotal was added to this row first, so buttons line up after it.
            btn.Click += click;
            this.panelBottom.Controls.Add(btn);
            return btn;
        }

        /// <summary>
        /// Puts the rows' names into the list (a name once) and gives back name -> ID.
        /// </summary>
        protected static Dictionary<string, int> Fill(IList items, DataTable dt, string id, string name)
        {
            Dictionary<string, int> ids = new Dictionary<string, int>();
            // Cleared first so that refilling a list does not stack old names.
            items.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                string text = Convert.ToString(dr[name]);
                // On a repeated name the first row's ID wins: rows (3, A) and (5, A) give one A
                // mapped to 3.
                if (!ids.ContainsKey(text))
                {
                    ids[text] = Convert.ToInt32(dr[id]);
                    items.Add(text);
                }
            }
            return ids;
        }

        /// <summary>
        /// The ID of a chosen name; 0 when nothing (or an unknown name) is chosen.
        /// </summary>
        protected static int IdOf(Dictionary<string, int> ids, object name)
        {
            int id;
            // Callers read 0 as no choice.
            return name != null && ids.TryGetValue(name.ToString(), out id) ? id : 0;
        }

        protected static string NameOf(Dictionary<string, int> ids, int id)
        {
            // With no match the default pair's Key is null, so a combo given it selects nothing.
            return ids.FirstOrDefault(p => p.Value == id).Key;
        }

        protected static decimal Sum(IEnumerable<DataRow> rows, string col)
        {
            decimal sum = 0;
            foreach (DataRow dr in rows)
            {
                // Empty cells add nothing, so a column of nulls sums to 0.
                if (dr[col] != DBNull.Value)
                    sum += Convert.ToDecimal(dr[col]);
            }
            return sum;
        }

        /// <summary>
        /// Shows the given columns of the table under the given headers, amounts with two decimals, dates as days.
        /// </summary>
        protected void ShowTable(DataTable dt, string[] cols, string[] headers)
        {
            // ToTable copies only the named columns, in the given order. When the grid has no
            // columns of its own, grid column i is cols[i] and headers[i] labels it, so headers
            // must not outnumber cols.
            this.gridView.DataSource = dt.DefaultView.ToTable(false, cols);
            for (int i = 0; i < headers.Length; i++)
            {
                DataGridViewColumn col = this.gridView.Columns[i];
                col.HeaderText = headers[i];
                // The format follows the column type, so amounts must arrive typed as decimal or
                // double to get two decimals.
                if (col.ValueType == typeof(decimal) || col.ValueType == typeof(double))
                    col.DefaultCellStyle.Format = "0.00";
                else if (col.ValueType == typeof(DateTime))
                    col.DefaultCellStyle.Format = "yyyy-MM-dd";
            }
        }

        protected void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
