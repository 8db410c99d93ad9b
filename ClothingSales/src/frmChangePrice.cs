/*
 * Edits the wholesale and retail prices of all products for the customer level picked in the combo
 * box. Picking a level refills the grid from 商品售价. Save reads the rows into a list and stops at
 * the first row with a bad price. It then saves the list in one call and refills the grid.
 */
namespace ClothingSales
{
    using Core;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// 商品调价: the wholesale and retail price of every product for one customer level, edited in
    /// the grid and saved together.
    /// </summary>
    public class frmChangePrice : frmStockBase
    {
        private ComboBoxEx cboLevel;
        private DataGridViewX gridView;
        private ButtonX btnSave;
        private ButtonX btnExit;

        public frmChangePrice()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            base.InitializeBase("商品调价", 600, 420);
            this.cboLevel = base.NewCombo("cboLevel", "客户等级", 120);
            this.btnSave = base.NewButton("btnSave", "保存", new EventHandler(this.btnSave_Click));
            this.btnExit = base.NewButton("btnExit", "关闭", new EventHandler(this.btnExit_Click));
            this.gridView = base.NewGrid("gridView", DockStyle.Fill, "批发价,零售价", "商品ID", "ID", "商品编号", "商品名称", "批发价", "零售价");
            this.Load += new EventHandler(this.frmChangePrice_Load);
        }

        private void frmChangePrice_Load(object sender, EventArgs e)
        {
            Bind(this.cboLevel, 客户等级.GetList(BaseForm.conn), "客户等级名称");
            this.cboLevel_SelectedIndexChanged(sender, e);
            // The explicit call fills the grid for the level left selected after Bind. Attaching
            // the handler afterwards makes each later change of level refill the grid.
            this.cboLevel.SelectedIndexChanged += new EventHandler(this.cboLevel_SelectedIndexChanged);
        }

        private void cboLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            Fill(this.gridView, 商品售价.GetListByLevelID(SelectedID(this.cboLevel), BaseForm.conn));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int level = SelectedID(this.cboLevel);
            // A zero level ID is refused with a prompt to choose a level.
            if (level == 0)
            {
                MessageBoxEx.Show("请先选择客户等级。", "提示");
                return;
            }
            List<商品售价> prices = new List<商品售价>();
            foreach (DataGridViewRow row in this.gridView.Rows)
            {
                string pf = Convert.ToString(row.Cells["批发价"].Value).Trim();
                string ls = Convert.ToString(row.Cells["零售价"].Value).Trim();
                // A product that has no price for the level and gets none stays without.
                if (CellInt(row, "ID") == 0 && pf == "" && ls == "")
                {
                    continue;
                }
                decimal piFa, lingShou;
                // Both prices must parse and be at least 0. For example, a row with ID 0, 批发价 "30"
                // and an empty 零售价 is not skipped. The empty text then fails TryParse, so that row
                // is reported and nothing is saved.
                if (!decimal.TryParse(pf, out piFa) || !decimal.TryParse(ls, out lingShou) || piFa < 0 || lingShou < 0)
                {
                    MessageBoxEx.Show(string.Format("第{0}行的价格不正确，批发价和零售价须为不小于0的数。", row.Index + 1), "提示");
                    this.gridView.CurrentCell = row.Cells["批发价"];
                    return;
                }
                // ID stays 0 for a product that had no price for this level.
                prices.Add(new 商品售价 { ID = CellInt(row, "ID"), 商品ID = CellInt(row, "商品ID"), 客户等级ID = level, 批发价 = piFa, 零售价 = lingShou });
            }
            // Save is called only for a non-empty list. The same message covers an empty list and
            // a false result from Save.
            if (prices.Count > 0 && 商品售价.Save(prices, BaseForm.conn))
            {
                MessageBoxEx.Show("商品售价已保存。", "提示");
                this.cboLevel_SelectedIndexChanged(sender, e);
            }
            else
            {
                MessageBoxEx.Show("没有可保存的售价。", "提示");
            }
        }
    }
}
