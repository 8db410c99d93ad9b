/*
 * Sets the opening stock for one product, colour and size in a stock room. Load binds the room and
 * product pickers, then hooks and runs their change handlers, so the grid shows the first room's
 * stock and the colour and size lists match the first product. Save checks the entries, finds or
 * creates the matching 库存 row and overwrites its quantity, cost and amount. It then refreshes the
 * grid and clears the two input boxes.
 */
namespace ClothingSales
{
    using Core;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Opening stock (库存): the quantity and cost of a product in one colour and size in one stock
    /// room. Saving sets the stock row (made when missing); the grid shows the room's stock.
    /// </summary>
    public class frmQCKCBill : Office2007Form
    {
        private Bar netBar;
        private ButtonItem btnSave;
        private ButtonItem btnExit;
        private Panel panelEdit;
        private ComboBoxEx cboStockRoom;
        private ComboBoxEx cboProduct;
        private ComboBoxEx cboColor;
        private ComboBoxEx cboSize;
        private TextBoxX txtNumber;
        private TextBoxX txtPrice;
        private DataGridViewX gridView;

        public frmQCKCBill()
        {
            this.InitializeComponent();
        }

        private void frmQCKCBill_Load(object sender, EventArgs e)
        {
            frmStockBase.Bind(this.cboStockRoom, 仓库信息.GetAllList(BaseForm.conn), "仓库名称");
            frmStockBase.Bind(this.cboProduct, 商品信息.GetSimpleList(BaseForm.conn), "商品名称");
            // Handlers are attached only after binding, so filling the lists does not run them;
            // the two direct calls below do the first refresh.
            this.cboStockRoom.SelectedIndexChanged += new EventHandler(this.cboStockRoom_SelectedIndexChanged);
            this.cboProduct.SelectedIndexChanged += new EventHandler(this.cboProduct_SelectedIndexChanged);
            this.cboStockRoom_SelectedIndexChanged(sender, e);
            this.cboProduct_SelectedIndexChanged(sender, e);
        }

        private void cboStockRoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.gridView.Rows.Clear();
            foreach (DataRow dr in 库存.GetAllListBySizeAndColor(frmStockBase.SelectedID(this.cboStockRoom), BaseForm.conn).Rows)
            {
                this.gridView.Rows.Add(dr["商品编号"], dr["商品名称"], dr["颜色名称"], dr["尺码名称"], dr["库存数量"], dr["库存成本"], dr["库存金额"]);
            }
        }

        /// <summary>The colours and sizes offered are those of the product's groups.</summary>
        private void cboProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the product rebinds both lists from its groups, which drops any colour or
            // size chosen before.
            int product = frmStockBase.SelectedID(this.cboProduct);
            frmStockBase.Bind(this.cboColor, 颜色.GetList(商品信息.GetColorGroupID(product, BaseForm.conn), BaseForm.conn), "颜色名称");
            frmStockBase.Bind(this.cboSize, 尺码.GetList(商品信息.GetSizeGroupID(product, BaseForm.conn), BaseForm.conn), "尺码名称");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int number;
            decimal price;
            int room = frmStockBase.SelectedID(this.cboStockRoom), product = frmStockBase.SelectedID(this.cboProduct);
            int color = frmStockBase.SelectedID(this.cboColor), size = frmStockBase.SelectedID(this.cboSize);
            // An ID of 0 for room or product is treated as no choice and stops the save.
            if (room == 0 || product == 0)
            {
                MessageBoxEx.Show("请选择仓库和商品!!");
                return;
            }
            // Quantity must parse as a whole number and cost as a decimal. Either failure focuses
            // the bad box and saves nothing.
            if (!int.TryParse(this.txtNumber.Text.Trim(), out number))
            {
                MessageBoxEx.Show("期初数量必须是整数!!");
                this.txtNumber.Focus();
                return;
            }
            if (!decimal.TryParse(this.txtPrice.Text.Trim(), out price))
            {
                MessageBoxEx.Show("成本价必须是数字!!");
                this.txtPrice.Focus();
                return;
            }
            // An existing row for the same product, room, size and colour is overwritten, not
            // added to. For example, saving 5 over a stored 12 leaves 5.
            库存 info = 库存.GetInfo(product, room, size, color, BaseForm.conn);
            if (info == null)
            {
                info = new 库存();
                info.仓库ID = room;
                info.商品ID = product;
                info.颜色ID = color;
                info.尺码ID = size;
            }
            info.库存数量 = number;
            info.库存成本 = price;
            // For example, 10 at a cost of 25.50 gives an amount of 255.00.
            info.库存金额 = number * price;
            // An ID of 0 marks a new row, which is added. A non-positive result from either call
            // shows an error and keeps the inputs.
            if (((info.ID == 0) ? info.Add(BaseForm.conn) : info.Update(BaseForm.conn)) <= 0)
            {
                MessageBoxEx.Show("系统出错,请稍后再试!!");
                return;
            }
            // Reloads the current room's stock so that the saved row appears.
            this.cboStockRoom_SelectedIndexChanged(sender, e);
            this.txtNumber.Text = this.txtPrice.Text = "";
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Puts a label and its box on the edit panel. The box sits 60 pixels right of the label's
        /// x, and the label sits 3 pixels lower so the text lines up.
        /// </summary>
        private T AddField<T>(string label, T box, int x, int y, int width) where T : Control
        {
            this.panelEdit.Controls.Add(new LabelX { Text = label, Location = new Point(x, y + 3), AutoSize = true });
            box.Location = new Point(x + 60, y);
            box.Width = width;
            this.panelEdit.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// The grid is added first, then the panel, then the bar. The last control added docks
        /// first, so the bar sits at the top, the panel below it, and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.netBar = new Bar();
            this.btnSave = new ButtonItem { Name = "btnSave", Text = "保存", ButtonStyle = eButtonStyle.ImageAndText };
            this.btnExit = new ButtonItem { Name = "btnExit", Text = "关闭", ButtonStyle = eButtonStyle.ImageAndText, BeginGroup = true };
            this.panelEdit = new Panel();
            this.gridView = new DataGridViewX();
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.netBar.Items.AddRange(new BaseItem[] { this.btnSave, this.btnExit });
            this.netBar.Dock = DockStyle.Top;
            this.netBar.Name = "netBar";
            this.netBar.Height = 25;
            this.panelEdit.Dock = DockStyle.Top;
            this.panelEdit.Height = 70;
            this.cboStockRoom = this.AddField("仓库:", new ComboBoxEx { Name = "cboStockRoom", DropDownStyle = ComboBoxStyle.DropDownList }, 8, 8, 130);
            this.cboProduct = this.AddField("商品:", new ComboBoxEx { Name = "cboProduct", DropDownStyle = ComboBoxStyle.DropDownList }, 210, 8, 130);
            this.txtNumber = this.AddField("期初数量:", new TextBoxX { Name = "txtNumber" }, 412, 8, 80);
            this.cboColor = this.AddField("颜色:", new ComboBoxEx { Name = "cboColor", DropDownStyle = ComboBoxStyle.DropDownList }, 8, 38, 130);
            this.cboSize = this.AddField("尺码:", new ComboBoxEx { Name = "cboSize", DropDownStyle = ComboBoxStyle.DropDownList }, 210, 38, 130);
            this.txtPrice = this.AddField("成本价:", new TextBoxX { Name = "txtPrice" }, 412, 38, 80);
            this.gridView.AllowUserToAddRows = false;
            this.gridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridView.BackgroundColor = SystemColors.Window;
            this.gridView.Dock = DockStyle.Fill;
            this.gridView.Name = "gridView";
            this.gridView.ReadOnly = true;
            this.gridView.RowHeadersVisible = false;
            this.gridView.Columns.Add("ProductNo", "商品编号");
            this.gridView.Columns.Add("ProductName", "商品名称");
            this.gridView.Columns.Add("ColorName", "颜色");
            this.gridView.Columns.Add("SizeName", "尺码");
            this.gridView.Columns.Add("Number", "库存数量");
            this.gridView.Columns.Add("Price", "成本价");
            this.gridView.Columns.Add("Money", "库存金额");
            this.ClientSize = new Size(600, 380);
            this.Controls.Add(this.gridView);
            this.Controls.Add(this.panelEdit);
            this.Controls.Add(this.netBar);
            this.Font = new Font("宋体", 9f);
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "期初库存";
            this.Load += new EventHandler(this.frmQCKCBill_Load);
        }
    }
}
