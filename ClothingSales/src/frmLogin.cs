/*
 * Checks an operator's account and password against the database; in lock mode it checks only the
 * password of the operator already logged in. A normal login stores the operator, hides this form,
 * shows frmMain modally and closes once frmMain returns. Lock mode sets DialogResult on the right
 * password, and its FormClosing handler refuses any other close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Core;

namespace ClothingSales
{
    /// <summary>
    /// Login: account and password -> BaseForm.LoginUser, then frmMain as a dialog; closing frmMain
    /// closes this form, the application's main form. frmLogin(true) is the lock dialog frmMain
    /// opens: only the logged-in operator's password closes it.
    /// </summary>
    public class frmLogin : Office2007Form
    {
        private LabelX lblAccount;
        private LabelX lblPassword;
        private TextBoxX txtAccount;
        private TextBoxX txtPassword;
        private ButtonX btnLogin;
        private ButtonX btnExit;
        private bool isLock;
        /// <summary>
        /// Set only by a correct unlock password, and read by FormClosing.
        /// </summary>
        private bool unlocked;

        public frmLogin()
        {
            InitializeComponent();
        }

        public frmLogin(bool isLock)
        {
            InitializeComponent();
            // Lock mode needs BaseForm.LoginUser already set, as the next lines read from it.
            this.isLock = isLock;
            if (isLock)
            {
                this.Text = "系统已锁定";
                this.txtAccount.Text = BaseForm.LoginUser.操作员帐号;
                this.txtAccount.ReadOnly = true;
                this.btnLogin.Text = "解锁";
                this.btnExit.Visible = false;
                this.ControlBox = false;
                this.ActiveControl = this.txtPassword;
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (isLock)
            {
                if (操作员信息.CheckPassword(txtPassword.Text, BaseForm.LoginUser.ID, BaseForm.conn) > 0)
                {
                    // Must come before DialogResult: setting DialogResult closes the form, and
                    // FormClosing would cancel that while this is still false.
                    unlocked = true;
                    this.DialogResult = DialogResult.OK;
                    return;
                }
                MessageBoxEx.Show("密码错误，请重新输入！");
                txtPassword.Focus();
                return;
            }
            // The account is trimmed, but the password is taken as typed.
            if (txtAccount.Text.Trim().Length == 0 || txtPassword.Text.Length == 0)
            {
                MessageBoxEx.Show("请输入帐号和密码！");
                return;
            }
            // null from UserLogin means no match, and the password box gets focus for a retry.
            操作员信息 user = 操作员信息.UserLogin(txtAccount.Text.Trim(), txtPassword.Text, BaseForm.conn);
            if (user == null)
            {
                MessageBoxEx.Show("帐号或密码错误！");
                txtPassword.Focus();
                return;
            }
            BaseForm.LoginUser = user;
            // ShowDialog blocks here until frmMain closes; only then does this form close.
            this.Hide();
            frmMain f = new frmMain();
            f.ShowDialog();
            this.Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The lock stays until the password is given; only ending the application passes.
            if (isLock && !unlocked && e.CloseReason != CloseReason.ApplicationExitCall && e.CloseReason != CloseReason.WindowsShutDown)
                e.Cancel = true;
        }

        private void InitializeComponent()
        {
            this.lblAccount = new LabelX { AutoSize = true, Location = new Point(30, 25), Text = "帐  号:" };
            this.lblPassword = new LabelX { AutoSize = true, Location = new Point(30, 60), Text = "密  码:" };
            this.txtAccount = new TextBoxX { Name = "txtAccount", Location = new Point(90, 22), Width = 160 };
            this.txtPassword = new TextBoxX { Name = "txtPassword", Location = new Point(90, 57), Width = 160, PasswordChar = '*' };
            this.btnLogin = new ButtonX { Name = "btnLogin", Location = new Point(90, 95), Size = new Size(75, 28), Text = "登录" };
            this.btnExit = new ButtonX { Name = "btnExit", Location = new Point(175, 95), Size = new Size(75, 28), Text = "退出" };
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.FormClosing += new FormClosingEventHandler(this.frmLogin_FormClosing);
            this.AcceptButton = this.btnLogin;
            this.ClientSize = new Size(290, 140);
            this.Controls.AddRange(new Control[] { this.lblAccount, this.lblPassword, this.txtAccount, this.txtPassword, this.btnLogin, this.btnExit });
            this.Font = new Font("宋体", 9f);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "服装销售系统 - 用户登录";
        }
    }
}
