/*
 * Form that adds a new product or edits an existing one. On load it fills the type, unit, brand,
 * colour-group and size-group drop-downs from lookup tables through BaseForm.conn; if a nonzero
 * product ID was given, it then loads that record into the fields and locks the product code. On
 * save it checks the required fields, maps the chosen names back to IDs and builds a record. It
 * then inserts it after a duplicate-code check, or updates it, and sets DialogResult to OK only
 * when the data call returns a positive count.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ClothingSales
{
    public partial class frmAddProduct : DevComponents.DotNetBar.Office2007Form
    {
        //商品ID
        int ProductID = 0;

        /// <summary>
        /// Leaves ProductID at 0, which Load and Save both treat as adding a new product.
        /// </summary>
        public frmAddProduct()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 修改商品信息
        /// </summary>
        /// <param name="pid">ProductID</param>
        public frmAddProduct(int pid)
        {
            InitializeComponent();
            // Only the ID is kept here; the record itself is read in frmAddProduct_Load, after the
            // drop-downs are filled.
            ProductID = pid;                       
        }       

        private void frmAddProduct_Load(object sender, EventArgs e)
        {
                     
            // Each list is cleared first so it holds only the rows from this query.
            txtProductType.Items.Clear();
            // The number passed to GetList picks which attribute list is read: 0 fills types here,
            // 2 units and 1 brands, each shown by its 名称 column.
            foreach (DataRow r in Core.商品属性.GetList(0, BaseForm.conn).Rows)
            {
                txtProductType.Items.Add(r["名称"]);
            }

            txtProductUnit.Items.Clear();
            foreach (DataRow r in Core.商品属性.GetList(2, BaseForm.conn).Rows)
            {
                txtProductUnit.Items.Add(r["名称"]);
            }

            txtProductPinPai.Items.Clear();
            foreach (DataRow r in Core.商品属性.GetList(1, BaseForm.conn).Rows)
            {
                txtProductPinPai.Items.Add(r["名称"]);
            }

            txtColorGroup.Items.Clear();
            foreach (DataRow r in Core.颜色组.GetList(BaseForm.conn).Rows)
            {
                txtColorGroup.Items.Add(r["颜色组名称"]);
            }

            txtSizeGroup.Items.Clear();
            foreach (DataRow r in Core.尺码组.GetList(BaseForm.conn).Rows)
            {
                txtSizeGroup.Items.Add(r["尺码组名称"]);
            }

            // The drop-downs are filled above before this block, so the names set below have items
            // to match in these DropDownList combos.
            if (ProductID != 0)
            {
                var model = Core.商品信息.GetInfoByID(ProductID, BaseForm.conn);
                txtProductNo.Text = model.商品编号;
                txtProductName.Text = model.商品名称;
                txtCardNum.Text = model.商品条码;
                // IDs stored on the record are turned back into display names, the reverse of the
                // GetIDByName calls made on save.
                txtProductType.Text = Core.商品属性.GetNameByID(model.商品类型ID, BaseForm.conn);
                txtProductUnit.Text = Core.商品属性.GetNameByID(model.商品单位ID, BaseForm.conn);
                txtProductPinPai.Text = Core.商品属性.GetNameByID(model.商品品牌ID, BaseForm.conn);              
                txtModule.Text = model.规格型号;
                txtColorGroup.Text = Core.颜色组.GetNameByID(model.颜色组ID, BaseForm.conn);
                txtSizeGroup.Text = Core.尺码组.GetNameByID(model.尺码组ID, BaseForm.conn);
                txtMaxStock.Text = model.库存上限.ToString();
                txtMinStock.Text = model.库存下限.ToString();
                txtMadeAddress.Text = model.商品产地;
                txtProductLevel.Text = model.商品等级;
                txtRemark.Text = model.附加说明;
                
                // Locking the code matters because only the insert path checks it for duplicates.
                txtProductNo.ReadOnly = true;
            }
        }

        /// <summary>
        /// Closing without setting DialogResult lets a modally shown form report Cancel, so a
        /// caller can tell it apart from a successful save.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 保存商品信息
        /// <summary>
        /// 保存商品信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {

            // Checks run in field order and stop at the first empty field, which gets focus;
            // values are trimmed, so input made only of spaces counts as empty.
            if (string.IsNullOrEmpty(txtProductNo.Text.Trim()))
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("商品编号不能为空，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                txtProductNo.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtProductName.Text.Trim()))
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("商品名称不能为空，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                txtProductName.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtProductType.Text.Trim()))
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("商品类型不能为空，请重新选择！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                txtProductType.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtProductUnit.Text.Trim()))
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("商品单位不能为空，请重新选择！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                txtProductUnit.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtProductPinPai.Text.Trim()))
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("商品品牌不能为空，请重新选择！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                txtProductPinPai.Focus();
                return;
            }
            
            // No size-group check follows: its combo is hidden and the save writes a fixed
            // size-group ID of 1.
            if (string.IsNullOrEmpty(txtColorGroup.Text.Trim()))
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("请选择商品颜色组，请重新选择！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                txtColorGroup.Focus();
                return;
            }

            Core.商品信息 model = new Core.商品信息();
            // The code is saved and checked for duplicates trimmed, as the empty checks above
            // read it, so " A01" and "A01" count as the same code.
            model.商品编号 = txtProductNo.Text.Trim();
            model.商品名称 = txtProductName.Text;
            model.商品条码 = txtCardNum.Text;
            // Drop-down names are mapped back to IDs by name, so each name is expected to match
            // one attribute row.
            model.商品类型ID = Core.商品属性.GetIDByName(txtProductType.Text, BaseForm.conn);
            model.商品品牌ID = Core.商品属性.GetIDByName(txtProductPinPai.Text, BaseForm.conn);
            model.商品单位ID = Core.商品属性.GetIDByName(txtProductUnit.Text, BaseForm.conn);
            model.尺码组ID =1;
            model.颜色组ID = Core.颜色组.GetIDByName(txtColorGroup.Text, BaseForm.conn);
            model.商品等级 = txtProductLevel.Text;
            model.商品产地 = txtMadeAddress.Text;
            // Both inputs have MinValue 0; their Value is converted as is, e.g. 20 and 100 are
            // stored as 20 and 100.
            model.库存下限 = Convert.ToInt32(txtMinStock.Value);
            model.库存上限 = Convert.ToInt32(txtMaxStock.Value);
            model.规格型号 = txtModule.Text;
            model.附加说明 = txtRemark.Text;
            if (ProductID == 0)            
            {
                // A result of 0 means no product has this code yet; any other result shows the
                // warning and keeps the form open.
                if (Core.商品信息.IsExitsProNo(model.商品编号, BaseForm.conn) == 0)
                {
                    // If Add returns 0 or less, no message is shown and the form stays open with
                    // DialogResult unchanged.
                    if (model.Add(BaseForm.conn) > 0)
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show("商品编号已存在，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return;
                }
            }
            else
            {
                // The ID from the constructor tells Update which record to overwrite; the code
                // field is read-only here, so the code cannot be changed.
                model.ID = ProductID;
                if (model.Update(BaseForm.conn) > 0)
                    this.DialogResult = DialogResult.OK;
            }

        }
        #endregion
    }
}
