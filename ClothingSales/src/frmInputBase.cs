using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace ClothingSales
{
    /// <summary>
    /// Base of the small asking dialogs: labelled inputs one under another, 确定 closes with OK once CheckInput
    /// accepts them, 取消 closes.
    /// </summary>
    public class frmInputBase : Office2007Form
    {
        protected ButtonX btnOK;
        protected ButtonX btnCancel;
        private int top = 15;

        public frmInputBase()
        {
            this.btnOK = new ButtonX();
            this.btnCancel = new ButtonX();
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "取消";
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            PlaceButtons();
        }

        /// <summary>
        /// Adds a row: the label, then the input beside it.
        /// </summary>
        protected T AddRow<T>(string label, T input, string name) where T : Control
        {
            LabelX lbl = new LabelX();
            lbl.Text = label;
            lbl.Location = new Point(15, top);
            lbl.Size = new Size(95, 23);
            input.Name = name;
            input.Location = new Point(115, top);
            input.Size = new Size(150, 23);
            this.Controls.Add(lbl);
            this.Controls.Add(input);
            top += 32;
            PlaceButtons();
            return input;
        }

        private void PlaceButtons()
        {
            btnOK.Location = new Point(105, top + 5);
            btnCancel.Location = new Point(190, top + 5);
            this.ClientSize = new Size(285, top + 45);
        }

        /// <summary>
        /// Reads the typed amount; says so and gives false when it is no number.
        /// </summary>
        protected static bool ReadMoney(TextBoxX box, string name, out decimal value)
        {
            if (decimal.TryParse(box.Text.Trim(), out value))
                return true;
            MessageBoxEx.Show(name + "必须是数字,请重新输入！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            box.Focus();
            return false;
        }

        /// <summary>
        /// Checks and takes the inputs; false keeps the dialog open.
        /// </summary>
        protected virtual bool CheckInput()
        {
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (CheckInput())
                this.DialogResult = DialogResult.OK;
        }
    }
}
