/*
 * Shows a product's stock as a color-by-size table in a dialog that closes with OK or Cancel. The
 * creator passes a product ID and, optionally, a stock room ID; Load reads them. Load adds one
 * column per row of the product's size table and one row per row of its color table. It then fills
 * every cell with that room's quantity, but only when a room ID was given.
 */
namespace ClothingSales
{
    using Core;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmStockProductItem : Office2007Form
    {
        private Bar bar1;
        private ButtonItem btnExit;
        private ButtonItem btnOK;
        private IContainer components;
        private DataGridViewTextBoxColumn ColorID;
        private ControlContainerItem controlContainerItem1;
        private DataGridViewX gridView;
        private DataGridViewTextBoxColumn Index;
        /// <summary>
        /// Stays 0 when the parameterless constructor is used; Load passes it to every lookup.
        /// </summary>
        private int ProductID;
        /// <summary>
        /// Zero means no room. The grid then gets its size columns and color rows, but every
        /// quantity cell stays empty.
        /// </summary>
        private int StockRoomID;

        public frmStockProductItem()
        {
            this.InitializeComponent();
        }

        public frmStockProductItem(int ProID)
        {
            this.InitializeComponent();
            this.ProductID = ProID;
        }

        public frmStockProductItem(int ProID, int RoomID)
        {
            this.InitializeComponent();
            this.ProductID = ProID;
            this.StockRoomID = RoomID;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it, and the caller
            // receives Cancel here or OK from btnOK_Click.
            base.DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmStockProductItem_Load(object sender, EventArgs e)
        {
            int sizeColumn;
            // Only rows are cleared here; the designer columns and the size columns are added to
            // whatever columns already exist.
            this.gridView.Rows.Clear();
            仓库信息.GetIDList(0, 1, BaseForm.conn);
            int colorGroupID = 商品信息.GetColorGroupID(this.ProductID, BaseForm.conn);
            DataTable colors = 颜色.GetList(colorGroupID, BaseForm.conn);
            DataTable sizes = 尺码.GetList(商品信息.GetSizeGroupID(this.ProductID, BaseForm.conn), BaseForm.conn);
            foreach (DataRow sizeRow in sizes.Rows)
            {
                // The column Name holds the size ID and the header holds the size name; the Name
                // is parsed back to an int when quantities are filled in.
                sizeColumn = this.gridView.Columns.Add(sizeRow["ID"].ToString(), sizeRow["尺码名称"].ToString());
                this.gridView.Columns[sizeColumn].Width = 50;
                this.gridView.Columns[sizeColumn].ValueType = typeof(int);
                this.gridView.Columns[sizeColumn].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            foreach (DataRow colorRow in colors.Rows)
            {
                // Values follow the designer column order: the hidden ColorID first, then a label
                // such as "Red(01)" for name Red and code 01.
                this.gridView.Rows.Add(new object[] { colorRow["ID"], colorRow["颜色名称"] + "(" + colorRow["颜色编号"] + ")" });
            }
            if (this.StockRoomID != 0)
            {
                int rowIndex;
                int columnIndex;
                int colorId;
                int sizeId;
                for (rowIndex = 0; rowIndex < this.gridView.Rows.Count; rowIndex++)
                {
                    // Starts at 2 to skip ColorID and Index, so only the size columns added above
                    // receive quantities.
                    for (columnIndex = 2; columnIndex < this.gridView.Columns.Count; columnIndex++)
                    {
                        colorId = Convert.ToInt32(this.gridView.Rows[rowIndex].Cells["ColorID"].Value);
                        sizeId = Convert.ToInt32(this.gridView.Columns[columnIndex].Name);
                        this.gridView.Rows[rowIndex].Cells[columnIndex].Value = 库存.GetBeginNumber(this.ProductID, this.StockRoomID, sizeId, colorId, BaseForm.conn);
                        // A quantity of 0 is replaced with an empty string, so those cells appear
                        // blank.
                        if (this.gridView.Rows[rowIndex].Cells[columnIndex].Value.ToString() == "0")
                        {
                            this.gridView.Rows[rowIndex].Cells[columnIndex].Value = "";
                        }
                    }
                }
            }
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmStockProductItem));
            this.gridView = new DataGridViewX();
            this.bar1 = new Bar();
            this.btnOK = new ButtonItem();
            this.btnExit = new ButtonItem();
            this.controlContainerItem1 = new ControlContainerItem();
            this.ColorID = new DataGridViewTextBoxColumn();
            this.Index = new DataGridViewTextBoxColumn();
            ((ISupportInitialize) this.gridView).BeginInit();
            ((ISupportInitialize) this.bar1).BeginInit();
            base.SuspendLayout();
            this.gridView.AllowUserToAddRows = false;
            this.gridView.AllowUserToDeleteRows = false;
            this.gridView.AllowUserToResizeColumns = false;
            this.gridView.AllowUserToResizeRows = false;
            this.gridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridView.Columns.AddRange(new DataGridViewColumn[] { this.ColorID, this.Index });
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = SystemColors.Highlight;
            cellStyle.SelectionForeColor = SystemColors.ControlText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.gridView.DefaultCellStyle = cellStyle;
            this.gridView.Dock = DockStyle.Fill;
            this.gridView.GridColor = Color.FromArgb(208, 215, 229);
            this.gridView.Location = new Point(0, 27);
            this.gridView.Name = "gridView";
            this.gridView.ReadOnly = true;
            this.gridView.RowHeadersVisible = false;
            this.gridView.RowTemplate.Height = 23;
            this.gridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.gridView.Size = new Size(523, 267);
            this.gridView.TabIndex = 15;
            this.bar1.Dock = DockStyle.Top;
            this.bar1.Items.AddRange(new BaseItem[] { this.btnOK, this.btnExit });
            this.bar1.Location = new Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.Size = new Size(523, 27);
            this.bar1.Stretch = true;
            this.bar1.Style = eDotNetBarStyle.StyleManagerControlled;
            this.bar1.TabIndex = 14;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            this.btnOK.BeginGroup = true;
            this.btnOK.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnOK.Image = (Image) manager.GetObject("btnOK.Image");
            this.btnOK.ImagePaddingHorizontal = 8;
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnExit.BeginGroup = true;
            this.btnExit.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnExit.Image = (Image) manager.GetObject("btnExit.Image");
            this.btnExit.ImagePaddingHorizontal = 8;
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "取消";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.MenuVisibility = eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            this.ColorID.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.ColorID.HeaderText = "颜色ID";
            this.ColorID.Name = "ColorID";
            this.ColorID.ReadOnly = true;
            this.ColorID.Visible = false;
            this.Index.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Index.HeaderText = "颜色/尺码";
            this.Index.Name = "Index";
            this.Index.ReadOnly = true;
            this.Index.SortMode = DataGridViewColumnSortMode.NotSortable;
            base.ClientSize = new Size(523, 294);
            base.Controls.Add(this.gridView);
            base.Controls.Add(this.bar1);
            base.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmStockProductItem";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "商品库存明细";
            this.Load += new EventHandler(this.frmStockProductItem_Load);
            ((ISupportInitialize) this.gridView).EndInit();
            ((ISupportInitialize) this.bar1).EndInit();
            base.ResumeLayout(false);
        }
    }
}
