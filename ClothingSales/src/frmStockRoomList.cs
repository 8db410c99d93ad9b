/*
 * Loading the form reloads rooms, and rooms_LoadList adds each room row and then reloads goods.
 * The goods list is also refilled whenever rooms raises ShowItem. Each refill reads
 * rooms.CheckedID afresh, so the right-hand grid always follows the room that is checked at that
 * moment.
 */
namespace ClothingSales
{
    using Core;
    using DevComponents.DotNetBar;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Every stock room (the company's and the customers') on the left, and what the checked one
    /// holds on the right; double-clicking a product shows its colours and sizes there
    /// (frmStockProductItem).
    /// </summary>
    public class frmStockRoomList : Office2007Form
    {
        private BasicList rooms;
        private BasicList goods;

        public frmStockRoomList()
        {
            this.InitializeComponent();
        }

        private void rooms_LoadList(object sender, EventArgs e)
        {
            foreach (DataRow row in 仓库信息.GetAllList(BaseForm.conn).Rows)
            {
                int owner = Convert.ToInt32(row["仓库类型"]);
                // 仓库类型 0 marks a company room, shown as 本公司; any other value is used as the owning
                // 商家's ID and its name is looked up.
                this.rooms.AddRow(row["ID"], row["仓库名称"], (owner == 0) ? "本公司" : 商家信息.GetNameByID(owner, BaseForm.conn));
            }
            this.goods.Reload();
        }

        private void rooms_ShowItem(object sender, BasicListEventArgs e)
        {
            this.goods.Reload();
        }

        private void goods_LoadList(object sender, EventArgs e)
        {
            foreach (DataRow row in 库存.GetAllListByRoomID(this.rooms.CheckedID, BaseForm.conn).Rows)
            {
                this.goods.AddRow(row["商品ID"], row["商品编号"], row["商品名称"], row["库存数量"], row["库存金额"]);
            }
        }

        private void gridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so double-clicking the header opens nothing.
            if (e.RowIndex >= 0)
            {
                new frmStockProductItem(Convert.ToInt32(this.goods.gridView.Rows[e.RowIndex].Cells["ID"].Value), this.rooms.CheckedID).ShowDialog();
            }
        }

        private void frmStockRoomList_Load(object sender, EventArgs e)
        {
            this.rooms.Reload();
        }

        private void InitializeComponent()
        {
            this.rooms = new BasicList("rooms", "仓库", true);
            this.goods = new BasicList("goods", "商品", false);
            foreach (BasicList list in new BasicList[] { this.rooms, this.goods })
            {
                list.btnAdd.Visible = false;
                list.btnUpdate.Visible = false;
                list.btnDelete.Visible = false;
            }
            this.rooms.AddColumn("RoomName", "仓库名称");
            this.rooms.AddColumn("Owner", "所属");
            this.rooms.Dock = DockStyle.Left;
            this.rooms.Width = 300;
            this.rooms.LoadList += new EventHandler(this.rooms_LoadList);
            this.rooms.ShowItem += new EventHandler<BasicListEventArgs>(this.rooms_ShowItem);
            this.goods.AddColumn("ProductNo", "商品编号");
            this.goods.AddColumn("ProductName", "商品名称");
            this.goods.AddColumn("Number", "库存数量");
            this.goods.AddColumn("Money", "库存金额");
            this.goods.LoadList += new EventHandler(this.goods_LoadList);
            this.goods.gridView.CellDoubleClick += new DataGridViewCellEventHandler(this.gridView_CellDoubleClick);
            base.ClientSize = new Size(830, 500);
            base.Controls.Add(this.rooms);
            base.Controls.Add(this.goods);
            this.goods.BringToFront();
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "仓库列表";
            this.Load += new EventHandler(this.frmStockRoomList_Load);
        }
    }
}
