/*
 * Collects a contact name, a contact detail and a message and posts them as UTF-8 form fields to
 * FeedBack.aspx under AccessComm.baseurl, with AccessComm.SoftwareKey as the pid query value. The
 * name box starts with the operator's name when someone is logged in. The form closes only after
 * an upload that throws nothing; an empty message or any exception keeps it open so the user can
 * retry.
 */
namespace ClothingSales.Sys
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.Collections.Specialized;
    using System.Drawing;
    using System.Net;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// A message to the product's maker, posted to the update server (AccessComm.baseurl,
    /// FeedBack.aspx) with the contact it may answer.
    /// </summary>
    public class frmUserFeedBack : Office2007Form
    {
        private LabelX lblName;
        private LabelX lblContact;
        private LabelX lblContent;
        private TextBoxX txtName;
        private TextBoxX txtContact;
        private TextBoxX txtContent;
        private ButtonX btnSend;
        private ButtonX btnExit;

        public frmUserFeedBack()
        {
            this.InitializeComponent();
            if (BaseForm.LoginUser != null)
            {
                this.txtName.Text = BaseForm.LoginUser.操作员姓名;
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // The text is trimmed first, so a message of only spaces counts as empty and nothing
            // is sent.
            if (this.txtContent.Text.Trim().Length == 0)
            {
                MessageBoxEx.Show("请输入反馈内容!!");
                this.txtContent.Focus();
                return;
            }
            NameValueCollection form = new NameValueCollection();
            form.Add("联系人", this.txtName.Text.Trim());
            form.Add("联系方式", this.txtContact.Text.Trim());
            form.Add("内容", this.txtContent.Text.Trim());
            try
            {
                using (WebClient wc = new WebClient())
                {
                    wc.Encoding = Encoding.UTF8;
                    wc.BaseAddress = AccessComm.baseurl;
                    wc.UploadValues("FeedBack.aspx?pid=" + AccessComm.SoftwareKey, form);
                }
            }
            catch (Exception)
            {
                // The upload's response is ignored; only an exception counts as failure, and the
                // form stays open with the typed text intact.
                MessageBoxEx.Show("反馈发送失败，请检查网络连接后再试！");
                return;
            }
            MessageBoxEx.Show("反馈已发送，谢谢您的意见！");
            base.Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.lblName = new LabelX { AutoSize = true, Location = new Point(12, 15), Text = "联系人:" };
            this.lblContact = new LabelX { AutoSize = true, Location = new Point(200, 15), Text = "电话/邮箱:" };
            this.lblContent = new LabelX { AutoSize = true, Location = new Point(12, 45), Text = "反馈内容:" };
            this.txtName = new TextBoxX { Name = "txtName", Location = new Point(76, 12), Width = 110 };
            this.txtContact = new TextBoxX { Name = "txtContact", Location = new Point(270, 12), Width = 170 };
            this.txtContent = new TextBoxX { Name = "txtContent", Location = new Point(12, 65), Size = new Size(428, 150), Multiline = true, ScrollBars = ScrollBars.Vertical };
            this.btnSend = new ButtonX { Name = "btnSend", Location = new Point(260, 225), Size = new Size(85, 28), Text = "发送" };
            this.btnExit = new ButtonX { Name = "btnExit", Location = new Point(355, 225), Size = new Size(85, 28), Text = "关闭" };
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.ClientSize = new Size(452, 265);
            this.Controls.AddRange(new Control[] { this.lblName, this.lblContact, this.lblContent, this.txtName, this.txtContact, this.txtContent, this.btnSend, this.btnExit });
            this.Font = new Font("宋体", 9f);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "用户反馈";
        }
    }
}
