/*
 * Backs up or restores the database file by copying it, one form serving both directions through a
 * flag fixed at construction. For a backup the path box starts with a timestamped .mdb name in a
 * Backup folder under the application directory, and browsing offers an open dialog for restore
 * and a save dialog for backup. On OK the path is checked and a restore is confirmed; then the
 * connection is closed and the file is copied with overwrite. An error is reported and keeps the
 * form open, while success closes it.
 */
namespace ClothingSales
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Backup (DateBackAndReStore.Form1) and restore (frmRestoreData) of the database file
    /// (BaseForm.DataFile): the file is copied to or from the one in txtFile.
    /// </summary>
    public class frmDataFile : Office2007Form
    {
        private readonly bool restore;
        private LabelX lblFile;
        private TextBoxX txtFile;
        private ButtonX btnBrowse;
        private ButtonX btnOK;
        private ButtonX btnExit;

        public frmDataFile(bool restore)
        {
            // Set before InitializeComponent, which reads it for the captions; setting it later
            // would leave the backup captions on a restore form.
            this.restore = restore;
            this.InitializeComponent();
            if (!restore)
            {
                // The stamp is 14 digits, year down to second, so backups taken in different
                // seconds get different names.
                this.txtFile.Text = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Backup", "ClothingSales" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".mdb");
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FileDialog dialog = this.restore ? (FileDialog) new OpenFileDialog() : new SaveFileDialog();
            dialog.Filter = "数据库备份(*.mdb)|*.mdb|所有文件(*.*)|*.*";
            dialog.FileName = this.txtFile.Text;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.txtFile.Text = dialog.FileName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string file = this.txtFile.Text.Trim();
            // A backup target need not exist yet, but a restore source must.
            if (file.Length == 0 || (this.restore && !File.Exists(file)))
            {
                MessageBoxEx.Show(this.restore ? "请选择要恢复的备份文件!!" : "请选择备份文件的位置!!");
                return;
            }
            if (this.restore && MessageBoxEx.Show("恢复数据将覆盖当前的全部数据，您确定要恢复吗？", "提醒", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            try
            {
                if (this.restore)
                {
                    // The file is replaced under a closed connection; the next use opens it anew.
                    BaseForm.CloseConn();
                    File.Copy(file, BaseForm.DataFile, true);
                }
                else
                {
                    BaseForm.conn.Close();
                    // GetFullPath comes first so that a bare name such as x.mdb still yields a
                    // folder, and that folder is created if it is missing.
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
                    File.Copy(BaseForm.DataFile, file, true);
                }
            }
            catch (Exception ex)
            {
                // Any copy error lands here, and the form stays open for another try.
                MessageBoxEx.Show((this.restore ? "数据恢复失败：" : "数据备份失败：") + ex.Message);
                return;
            }
            MessageBoxEx.Show(this.restore ? "数据恢复成功!" : "数据备份成功!");
            base.Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.lblFile = new LabelX { AutoSize = true, Location = new Point(12, 25), Text = this.restore ? "备份文件:" : "备份到:" };
            this.txtFile = new TextBoxX { Name = "txtFile", Location = new Point(80, 22), Width = 300 };
            this.btnBrowse = new ButtonX { Name = "btnBrowse", Location = new Point(386, 20), Size = new Size(60, 25), Text = "浏览..." };
            this.btnOK = new ButtonX { Name = "btnOK", Location = new Point(250, 65), Size = new Size(90, 28), Text = this.restore ? "恢复数据" : "备份数据" };
            this.btnExit = new ButtonX { Name = "btnExit", Location = new Point(356, 65), Size = new Size(90, 28), Text = "关闭" };
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.ClientSize = new Size(460, 110);
            this.Controls.AddRange(new Control[] { this.lblFile, this.txtFile, this.btnBrowse, this.btnOK, this.btnExit });
            this.Font = new Font("宋体", 9f);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = this.restore ? "数据恢复" : "数据备份";
        }
    }

    /// <summary>Restores the database file from a backup, after a confirmation.</summary>
    public class frmRestoreData : frmDataFile
    {
        public frmRestoreData() : base(true)
        {
        }
    }
}

namespace DateBackAndReStore
{
    /// <summary>Backs the database file up to a file the user picks.</summary>
    public class Form1 : ClothingSales.frmDataFile
    {
        public Form1() : base(false)
        {
        }
    }
}
