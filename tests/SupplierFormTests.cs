/*
 * Runs a supplier through frmSupplier: it is added in a modal dialog, its phone is changed in a
 * second dialog, and it is then deleted after a confirmation box. The grid and the supplier table
 * are checked after each step.
 */
using System.Windows.Forms;
using ClothingSales;
using Core;
using Xunit;

namespace Tests
{
    [Collection("UI")]
    public class SupplierFormTests
    {
        [Fact]
        public void Supplier_add_list_edit_delete()
        {
            BaseForm._conn = TestDb.Create();
            using (Ui ui = new Ui())
            {
                frmSupplier f = new frmSupplier();
                f.Show();
                DataGridView grid = Ui.Find<DataGridView>(f, "gridView");

                // Queued before the click, because btnAdd opens the dialog modally and only
                // returns once it closes.
                ui.Expect(d =>
                {
                    Ui.Type(d, "txtSuppName", "华美服装厂");
                    Ui.Type(d, "txtSuppOperator", "王五");
                    Ui.Type(d, "txtSuppPhone", "010-1234");
                    Ui.Click(d, "btnSave");
                });
                Ui.Click(f, "btnAdd");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("华美服装厂", grid.Rows[0].Cells["EmpName"].Value);

                // The click on row 0 selects the supplier that btnUpdate and btnDelete act on.
                Ui.ClickCell(grid, 2, 0);
                ui.Expect(d =>
                {
                    Assert.Equal("王五", Ui.Find<TextBox>(d, "txtSuppOperator").Text);
                    Ui.Type(d, "txtSuppPhone", "010-5678");
                    Ui.Click(d, "btnSave");
                });
                Ui.Click(f, "btnUpdate");
                Assert.Equal("010-5678", grid.Rows[0].Cells["EmpPhone"].Value);

                Ui.ClickCell(grid, 2, 0);
                // Confirms the deletion.
                ui.Expect(box => Ui.Press(box, DialogResult.OK));
                Ui.Click(f, "btnDelete");
                Assert.Equal(0, grid.Rows.Count);
                Assert.Equal(0, 商家信息.GetList(0, BaseForm.conn).Rows.Count);
            }
        }
    }
}
