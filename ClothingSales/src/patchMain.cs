/*
 * Downloads update files from a web service and copies them over the application's own files, then
 * restarts the program. patchMain_Load starts a background thread running UpdatePatch, which
 * fetches a file list, then downloads each file into a temp folder. Downloads run one at a time:
 * UpdatePatch starts one, then blocks on a ManualResetEvent until wc_DownloadFileCompleted sets
 * it. The worker thread and the WebClient event handlers share the current file name, the byte
 * totals and the failure flag. Every UI change from the worker goes through the Invoke-based
 * helpers at the end of the class.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ClothingSales
{
    public partial class patchMain : Form
    {
        #region 声明
        /// <summary>
        /// Name of the file now downloading, written by UpdatePatch before each download and read
        /// by both WebClient handlers to label their status line.
        /// </summary>
        string currentFile = "";
        string baseDir = "";
        string tempDir = "";
        private Thread updateThread = null;
        /// <summary>
        /// Starts signaled, so a wait before any Reset would not block; UpdatePatch resets it
        /// before each download and the completed handler sets it.
        /// </summary>
        System.Threading.ManualResetEvent downExecute = new System.Threading.ManualResetEvent(true);
        /// <summary>
        /// totalSize is the byte count the server reports for all files; currtotalSize adds each
        /// finished file's listed length and forms the base of the progress percentage.
        /// </summary>
        private long totalSize = 0,
            currtotalSize = 0;
        /// <summary>
        /// Rewritten by every completed event, so it always reflects only the most recent download.
        /// </summary>
        private bool downFailed = false;
        #endregion 声明

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public patchMain()
        {
            InitializeComponent();
            baseDir = AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// 构造函数(是否静默升级)
        /// </summary>
        public patchMain(bool isauto)
        {
            InitializeComponent();
            if (!isauto)
            {
                baseDir = AppDomain.CurrentDomain.BaseDirectory;
                return;
            }
            // baseDir stays empty unless AccessComm.IsUpdate returns true, and patchMain_Load
            // reads that as the signal to close.
            if (AccessComm.IsUpdate())
            {
                baseDir = AppDomain.CurrentDomain.BaseDirectory;
            }
            else
            {
                MessageBox.Show("暂时没有查到要更新的版本！请确保本地网络正常！");
            }
        }
        #endregion 构造函数

        #region 升级窗口 领线程
        /// <summary>
        /// 升级窗口 领线程
        /// </summary>
        private void patchMain_Load(object sender, EventArgs e)
        {
            // patchMain(true) leaves baseDir empty when it found no update: nothing to download.
            if (baseDir == "")
            {
                Close();
                return;
            }
            lbTitle.Text = "正在获取更新文件信息...";
            lbMessage.Text = "当前最新版本是：" + AccessComm.lastver;
            listboxMessage.Items.Add("正在获取文件信息...");
            updateThread = new Thread(new ThreadStart(UpdatePatch));
            // As a background thread it does not keep the process alive if the form is closed
            // mid-update.
            updateThread.IsBackground = true;
            updateThread.Start();
        }
        #endregion 升级窗口 领线程

        #region 升级的步骤与方法
        /// <summary>
        /// 升级的步骤与方法
        /// </summary>
        private void UpdatePatch()
        {
            System.Net.WebClient wc = new System.Net.WebClient();
            wc.Encoding = Encoding.UTF8;//这句必须在前面
            wc.BaseAddress = AccessComm.baseurl;
            // The reply is expected as "name:length,name:length;totalBytes", e.g.
            // "a.dll:100,b.exe:300;400" gives two entries and totalSize 400.
            string s = wc.DownloadString("GetUpdateInfo.aspx?pid=" + AccessComm.SoftwareKey);
            wc.Dispose();
            System.Threading.Thread.Sleep(1000);
            if (string.IsNullOrEmpty(s))
            {
                AppendMessage("更新文件信息获取失败！");
                return;
            }
            // Only the part before the first ';' is the file list, split on ',' into "name:length"
            // entries.
            string[] filenames = s.Split(';')[0].Split(',');
            totalSize = long.Parse(s.Split(';')[1]);
            currtotalSize = 0;

            SetTitle("正在更新版本：" + AccessComm.lastver + "...");
            SetMessage("一共有 " + filenames.Length + " 个文件需要更新，共 " + AccessComm.ConvertFileSize(totalSize));
            System.Threading.Thread.Sleep(1000);

            AppendMessage("系统正在下载需要更新的文件...");
            // Files are first gathered under baseDir\temp so nothing is overwritten until every
            // download has succeeded.
            tempDir = System.IO.Path.Combine(baseDir, "temp");
            //创建目录
            if (!System.IO.Directory.Exists(tempDir))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(tempDir);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    updateThread.Abort();
                    return;
                }
            }

            // The bar runs 0–100 because wc_DownloadProgressChanged reports a percentage rather
            // than bytes.
            InitProgress(0, 100);

            SetMessage("一共有 " + filenames.Length + " 个文件，已下载：0；共 " + AccessComm.ConvertFileSize(totalSize) + "，已下载0Bytes");
            //下载文件
            for (int i = 0; i < filenames.Length; i++)
            {
                // Each entry is split on ':' into the name and the declared length; that length,
                // not the bytes actually received, is what gets added to currtotalSize.
                string[] finfo = filenames[i].Split(':');
                string name = finfo[0];
                long len = long.Parse(finfo[1]);
                string localPath = System.IO.Path.Combine(tempDir, name);
                // Rejects names that resolve outside the temp folder, such as "..\x.exe", which
                // GetFullPath turns into a path one level up.
                if (!IsInsideFolder(tempDir, localPath))
                {
                    AppendMessage(string.Format("文件名无效，已跳过：{0}", name));
                    continue;
                }

                wc = new System.Net.WebClient();
                wc.Encoding = Encoding.UTF8;//这句必须在前面
                wc.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(wc_DownloadProgressChanged);
                wc.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(wc_DownloadFileCompleted);
                currentFile = name;
                AppendMessage(string.Format("正在向服务器获取 {0} 文件...", name));
                // Reset, async start, then WaitOne turns the async download into a blocking step,
                // so the next file starts only after the completed handler has set the event.
                downExecute.Reset();
                wc.DownloadFileAsync(new Uri(AccessComm.baseurl + "/GetFile.aspx?pid=" + AccessComm.SoftwareKey + "&fn=" + name), localPath);
                downExecute.WaitOne();
                wc.Dispose();
                // A failed download leaves a broken or empty file: install none of them.
                if (downFailed)
                {
                    AppendMessage("更新文件下载失败，程序未更新！");
                    System.IO.Directory.Delete(tempDir, true);
                    return;
                }
                // Example: after a 100-byte first file, currtotalSize is 100, and the next file's
                // progress is added on top of it.
                currtotalSize += len;

                SetMessage("一共有 " + filenames.Length + " 个文件，已下载：" + (i + 1) + " 个；共 " + AccessComm.ConvertFileSize(totalSize) + "，已下载 " +
                        AccessComm.ConvertFileSize(currtotalSize));
            }
            AppendMessage("下载完成...");
            System.Threading.Thread.Sleep(1000);

            AppendMessage("正在做最后配置，请勿操作！");
            // Only the top level of the temp folder is listed; each file is copied to baseDir
            // under the same name, overwriting, then removed from temp.
            string[] files = System.IO.Directory.GetFiles(tempDir);
            foreach (string sfile in files)
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(sfile);
                System.IO.FileInfo fi2 = new System.IO.FileInfo(System.IO.Path.Combine(baseDir, fi.Name));
                System.IO.File.Copy(fi.FullName, fi2.FullName, true);
                fi.Delete();
            }
            System.Threading.Thread.Sleep(2000);

            AppendMessage("更新完成！正在重启程序！");
            System.Threading.Thread.Sleep(2000);
            // Restart by hand: Mono's Application.Restart, called off the UI thread, closes the
            // forms across threads and hangs, so the old instance stayed open beside the new one.
            System.Diagnostics.Process.Start(Application.ExecutablePath);//重启主程序并结束
            // Ends the process at once from the worker thread, so the form's normal close path
            // does not run.
            Environment.Exit(0);
        }

        /// <summary>
        /// Returns true when path resolves to somewhere under folder, compared ignoring case.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            // The trailing separator is trimmed and added back so the prefix test needs a full
            // folder name: "C:\app\temp\" does not match "C:\app\temp2\x".
            string root = System.IO.Path.GetFullPath(folder).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            string full = System.IO.Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
        #endregion 升级的步骤与方法

        #region 文件下载的消息
        /// <summary>
        /// 文件下载的消息
        /// </summary>
        private void wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Counts both an error and a cancellation as failure, then releases the waiting
            // UpdatePatch loop.
            downFailed = e.Error != null || e.Cancelled;
            // Replaces the last list line, which for this file is the "getting file" line or its
            // progress text.
            SetLastMessage(string.Format("下载文件 {0} ({1})", currentFile, downFailed ? "失败" : "完成"));
            downExecute.Set();
        }

        private void wc_DownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            SetLastMessage(string.Format("正在下载 {0}[{1}/{2}]", currentFile, AccessComm.ConvertFileSize(e.BytesReceived), AccessComm.ConvertFileSize(e.TotalBytesToReceive)));
            long currentDownloadSize = currtotalSize + e.BytesReceived;
            // Example: totalSize 400, currtotalSize 100, BytesReceived 150 gives (250*100)/400 =
            // 62.
            int rate = System.Convert.ToInt32((currentDownloadSize * 100) / totalSize);
            SetProgressValue(rate);
        }
        #endregion 文件下载的消息

        #region 跨线程调用UI控件的方法
        /// <summary>
        /// 跨线程调用UI控件的方法(设置标题)
        /// </summary>
        delegate void SetTitleHandler(string strmessage);
        /// <summary>
        /// Each helper below calls itself through Invoke when used off the UI thread, so the
        /// control is only touched on the thread that owns it.
        /// </summary>
        private void SetTitle(string strmessage)
        {
            if (this.lbTitle.InvokeRequired)
            {
                SetTitleHandler h = new SetTitleHandler(SetTitle);
                this.lbTitle.Invoke(h, strmessage);
            }
            else
            {
                this.lbTitle.Text = strmessage;
            }
        }

        /// <summary>
        /// 跨线程调用UI控件的方法(设置消息)
        /// </summary>
        delegate void SetMessageHandler(string strmessage);
        private void SetMessage(string strmessage)
        {
            if (this.lbMessage.InvokeRequired)
            {
                SetMessageHandler h = new SetMessageHandler(SetMessage);
                this.lbMessage.Invoke(h, strmessage);
            }
            else
            {
                this.lbMessage.Text = strmessage;
            }
        }

        /// <summary>
        /// 跨线程调用UI控件的方法(给状态列表添加新的条目)
        /// </summary>
        delegate void AppendMessageHandler(string strmessage);
        private void AppendMessage(string strmessage)
        {
            if (this.listboxMessage.InvokeRequired)
            {
                AppendMessageHandler h = new AppendMessageHandler(AppendMessage);
                this.listboxMessage.Invoke(h, strmessage);
            }
            else
            {
                this.listboxMessage.Items.Add(strmessage);
                // Selecting the newest item scrolls the list so the latest message stays in view.
                listboxMessage.SelectedIndex = listboxMessage.Items.Count - 1;
            }
        }

        /// <summary>
        ///  跨线程调用UI控件的方法(设置最后一条消息)
        /// </summary>
        delegate void SetLastMessageHandler(string strmessage);
        private void SetLastMessage(string strmessage)
        {
            if (this.listboxMessage.InvokeRequired)
            {
                SetLastMessageHandler h = new SetLastMessageHandler(SetLastMessage);
                this.listboxMessage.Invoke(h, strmessage);
            }
            else
            {
                // Overwrites the last item in place, so progress updates do not grow the list; it
                // needs at least one item already present.
                this.listboxMessage.Items[listboxMessage.Items.Count - 1] = strmessage;
            }
        }

        /// <summary>
        /// 跨线程调用UI控件的方法(初始化进度)
        /// </summary>
        delegate void InitProgressHandler(int min, int max);
        private void InitProgress(int min, int max)
        {
            if (this.progressbarUpdate.InvokeRequired)
            {
                InitProgressHandler h = new InitProgressHandler(InitProgress);
                this.progressbarUpdate.Invoke(h, min, max);
            }
            else
            {
                this.progressbarUpdate.Minimum = min;
                this.progressbarUpdate.Maximum = max;
            }
        }

        /// <summary>
        /// 跨线程调用UI控件的方法(设置进度条的值)
        /// </summary>
        delegate void SetProgressValueHandler(int val);
        private void SetProgressValue(int val)
        {
            if (this.progressbarUpdate.InvokeRequired)
            {
                SetProgressValueHandler h = new SetProgressValueHandler(SetProgressValue);
                this.progressbarUpdate.Invoke(h, val);
            }
            else
            {
                try
                {
                    // ProgressBar.Value throws when the value is outside Minimum..Maximum, and the
                    // empty catch drops that exception so the UI update does not fail.
                    this.progressbarUpdate.Value = val;
                }
                catch { }
            }
        }
        #endregion 跨线程调用UI控件的方法
    }
}
