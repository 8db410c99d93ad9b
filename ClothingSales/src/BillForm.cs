using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Core;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace ClothingSales
{
    /// <summary>
    /// Shared parts of the goods-bill forms: labelled fields and buttons placed by position, the
    /// 商家 a bill kind deals with (suppliers for purchases and their returns, customers otherwise),
    /// and goods-line grids (product number, name, colour and size of the product's groups).
    /// </summary>
    public class BillForm : Office2007Form
    {
        public static bool IsPurchase(int kind)
        {
            return kind == 2 || kind == 3;
        }

        /// <summary>商家信息.GetList level: 0 suppliers, 1 customers (level 1 and up).</summary>
        protected static int UnitLevel(int kind)
        {
            return IsPurchase(kind) ? 0 : 1;
        }

        protected static void FillUnits(ComboBoxEx cbo, int kind, bool withAll)
        {
            cbo.Items.Clear();
            if (withAll)
                cbo.Items.Add("");
            foreach (DataRow dr in 商家信息.GetList(UnitLevel(kind), BaseForm.conn).Rows)
                cbo.Items.Add(dr["名称"].ToString());
        }

        protected static int UnitID(ComboBoxEx cbo, int kind)
        {
            return cbo.Text == "" ? 0 : 商家信息.GetIDByName(cbo.Text, UnitLevel(kind), BaseForm.conn);
        }

        protected T Field<T>(string name, string label, T control, int x, int y, int width) where T : Control
        {
            control.Name = name;
            LabelX l = new LabelX();
            l.Text = label;
            l.TextAlignment = StringAlignment.Far;
            l.Location = new Point(x, y);
            l.Size = new Size(70, 21);
            control.Location = new Point(x + 72, y);
            control.Width = width;
            ComboBoxEx cbo = control as ComboBoxEx;
            if (cbo != null)
                cbo.DropDownStyle = ComboBoxStyle.DropDownList;
            Controls.Add(l);
            Controls.Add(control);
            return control;
        }

        protected ButtonX Button(string name, string text, int x, int y, EventHandler click)
        {
            ButtonX b = new ButtonX();
            b.Name = name;
            b.Text = text;
            b.ColorTable = eButtonColor.BlueWithBackground;
            b.Location = new Point(x, y);
            b.Size = new Size(75, 26);
            b.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            b.Click += click;
            Controls.Add(b);
            return b;
        }

        protected DataGridViewX Grid(int y, int height, params string[] columns)
        {
            DataGridViewX g = new DataGridViewX();
            g.Name = "gridView";
            g.Location = new Point(12, y);
            g.Size = new Size(ClientSize.Width - 24, height);
            g.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            g.RowHeadersWidth = 24;
            // Columns given as "Name:Header" (width 90) or "Name:Header:width".
            foreach (string c in columns)
            {
                string[] p = c.Split(':');
                DataGridViewColumn col = p[0].StartsWith("cbo") ? (DataGridViewColumn)new DataGridViewComboBoxColumn() : new DataGridViewTextBoxColumn();
                col.Name = p[0];
                col.HeaderText = p[1];
                int width = p.Length > 2 ? int.Parse(p[2]) : 90;
                col.Visible = width > 0;
                if (width > 0)
                    col.Width = width;
                g.Columns.Add(col);
            }
            g.DataError += (s, e) => e.ThrowException = false;
            Controls.Add(g);
            return g;
        }

        /// <summary>
        /// Makes a grid's cboProduct, ProductName, cboColor and cboSize columns a goods line: the
        /// product list holds every 商品编号; choosing one fills the name and the row's colour and size
        /// lists, then calls productChosen with the row and the product.
        /// </summary>
        protected static void ProductLines(DataGridViewX g, Action<DataGridViewRow, 商品信息> productChosen)
        {
            g.Columns["ProductName"].ReadOnly = true;
            DataGridViewComboBoxColumn products = (DataGridViewComboBoxColumn)g.Columns["cboProduct"];
            foreach (DataRow dr in 商品信息.GetList(BaseForm.conn).Rows)
                products.Items.Add(dr["商品编号"].ToString());
            g.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (g.IsCurrentCellDirty && g.CurrentCell is DataGridViewComboBoxCell)
                    g.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            g.CellValueChanged += (s, e) =>
            {
                if (e.RowIndex < 0 || g.Columns[e.ColumnIndex].Name != "cboProduct")
                    return;
                DataGridViewRow row = g.Rows[e.RowIndex];
                // On the new row Mono's cell reads null until the edit has ended; the edited text has the choice.
                DataGridViewCell cell = row.Cells["cboProduct"];
                商品信息 p = 商品信息.GetInfoByNo(Convert.ToString(cell.Value ?? cell.EditedFormattedValue), BaseForm.conn);
                row.Cells["ProductName"].Value = p == null ? "" : p.商品名称;
                FillCell(row.Cells["cboColor"], p == null ? null : 颜色.GetList(p.颜色组ID, BaseForm.conn), "颜色名称");
                FillCell(row.Cells["cboSize"], p == null ? null : 尺码.GetList(p.尺码组ID, BaseForm.conn), "尺码名称");
                if (p != null)
                    productChosen(row, p);
            };
        }

        private static void FillCell(DataGridViewCell cell, DataTable names, string column)
        {
            DataGridViewComboBoxCell c = (DataGridViewComboBoxCell)cell;
            c.Value = null;
            c.Items.Clear();
            if (names == null)
                return;
            foreach (DataRow dr in names.Rows)
                c.Items.Add(dr[column].ToString());
            if (c.Items.Count > 0)
                c.Value = c.Items[0];
        }

        /// <summary>
        /// The IDs of a goods line: false when the row has no known product. A colour or size not in
        /// the product's groups gives 0.
        /// </summary>
        protected static bool ReadProduct(DataGridViewRow row, out int productId, out int colorId, out int sizeId)
        {
            colorId = sizeId = 0;
            商品信息 p = row.IsNewRow ? null : 商品信息.GetInfoByNo(Convert.ToString(row.Cells["cboProduct"].Value), BaseForm.conn);
            productId = p == null ? 0 : p.ID;
            if (p == null)
                return false;
            colorId = FindID(颜色.GetList(p.颜色组ID, BaseForm.conn), "颜色名称", row.Cells["cboColor"].Value);
            sizeId = FindID(尺码.GetList(p.尺码组ID, BaseForm.conn), "尺码名称", row.Cells["cboSize"].Value);
            return true;
        }

        protected static int FindID(DataTable table, string column, object name)
        {
            foreach (DataRow dr in table.Rows)
                if (dr[column].ToString() == Convert.ToString(name))
                    return Convert.ToInt32(dr["ID"]);
            return 0;
        }

        /// <summary>A whole number above 0 from a cell, else 0.</summary>
        protected static int Quantity(object value)
        {
            int n;
            return int.TryParse(Convert.ToString(value), out n) && n > 0 ? n : 0;
        }
    }
}
