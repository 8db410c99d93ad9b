/*
 * Click handlers for the main form that open each report or tool window modally, plus an update
 * check and the form's disposal. Each handler creates a new form and calls ShowDialog, which
 * blocks until the user closes that window. Only the update check branches: first on the result of
 * AccessComm.IsUpdate, then on the user's Yes/No answer.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;

using ClothingSales.Sys;
using ClothingSales.Proc;
using ClothingSales.Report;
using System.Net.NetworkInformation;
namespace ClothingSales
{
    public partial class frmMain : DevComponents.DotNetBar.Office2007Form
    {
        private void Menu_Help_CheckUpdate_Click(object sender, EventArgs e)
        {
            // Every false result leads to the same message in the else branch, so the user cannot
            // tell what caused it.
            if (AccessComm.IsUpdate())
            {
                DialogResult dr = MessageBox.Show("有新版本，是否需要更新！", "更新提示", MessageBoxButtons.YesNo);
                // The patch window opens only on Yes; a No answer ends the handler with nothing
                // else done.
                if (dr == DialogResult.Yes)
                {
                    patchMain p = new patchMain();
                    p.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("没有新版本要更新或者是因为网络连接失败！");
            }
        }

        private void btCustomerSaleExcel_Click(object sender, EventArgs e)
        {
            frmPurchaseCustomerBillExcel furp = new frmPurchaseCustomerBillExcel();
            furp.ShowDialog();
        }

        private void labelX11_Click(object sender, EventArgs e)
        {
            // labelX12_Click opens this same window with 0 instead of 2, and that argument is the
            // only difference between the two handlers.
            frmBillProductCount fbdc = new frmBillProductCount(2);
            fbdc.ShowDialog();
        }

        private void btnMoneyBank_Click(object sender, EventArgs e)
        {
            frmMoneyBank fbd = new frmMoneyBank();
            fbd.ShowDialog();
        }

        private void labelX12_Click(object sender, EventArgs e)
        {
            frmBillProductCount fdb = new frmBillProductCount(0);
            fdb.ShowDialog();
        }

        private void buttonX5_Click(object sender, EventArgs e)
        {
            frmCustomerAccounts f = new frmCustomerAccounts();
            f.ShowDialog();
        }

        private void labelX13_Click(object sender, EventArgs e)
        {
            frmXiaoShouBillCount x = new frmXiaoShouBillCount();
            x.ShowDialog();
        }

        private void labelX14_Click(object sender, EventArgs e)
        {

            frmXiaoShouPinPaiBillCount p = new frmXiaoShouPinPaiBillCount();
            p.ShowDialog();

        }

        private void labelX15_Click(object sender, EventArgs e)
        {

            frmXiaoShouKeHuPinPaiBillCount pkh = new frmXiaoShouKeHuPinPaiBillCount();
            pkh.ShowDialog();
        }

        private void labelX16_Click(object sender, EventArgs e)
        {
            frmXiaoShouPinPaiPaiMing x = new frmXiaoShouPinPaiPaiMing();
            x.ShowDialog();
        }

        private void feedBackButton_Click(object sender, EventArgs e)
        {
            frmUserFeedBack fubk = new frmUserFeedBack();
            fubk.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            // The disposing flag keeps managed cleanup to explicit Dispose calls, and the null
            // check covers a form whose designer created no components container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call comes last, so the form's own resources are released after its
            // components.
            base.Dispose(disposing);
        }
    }
}
