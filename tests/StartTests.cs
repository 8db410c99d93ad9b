/*
 * Tests the start-up path. It covers frmLogin on a fresh test database, frmMain hiding the items
 * an operator is denied, AccessComm's update check against a separate UpdateServer process, and
 * patchMain downloading files into a chosen folder. Serve starts the server on a free port and
 * points AccessComm.baseurl at it, and each test that starts a server kills it in finally. Until
 * pumps the message loop so that forms and the patch's worker thread can progress while a test
 * waits.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ClothingSales;
using Core;
using Xunit;

namespace Tests
{
    /// <summary>Start: login, the main window's rights pass, the update check and download.</summary>
    [Collection("UI")]
    public class StartTests
    {
        /// <summary>
        /// Control names matched against 功能权限's 控件名称 column. A rights row is added for each match.
        /// </summary>
        private static readonly string[] Denied = { "Tool_SaleBill", "Menu_Sys_Operator", "Tabs_SalePanel" };

        /// <summary>
        /// The update server stand-in on a free port, named by AccessComm. It runs in its own process, as the real
        /// server does: its System.Web (HttpUtility) would make Mono swap this domain's config system for one that no
        /// longer reads Tests.dll.config.
        /// </summary>
        internal static Process Serve(string folder, string version, string feedbackFile)
        {
            // Binding port 0 picks a free port. It is released so UpdateServer can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The arguments are the port, the served folder, the version, and the feedback file,
            // with paths quoted.
            ProcessStartInfo start = new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\" {3} \"{4}\"",
                Path.Combine(AppContext.BaseDirectory, "UpdateServer.exe"), port, folder, version, feedbackFile))
            { UseShellExecute = false, RedirectStandardOutput = true };
            Process server = Process.Start(start);
            // Blocks until that first line arrives, so no request is sent before the server is up.
            server.StandardOutput.ReadLine(); // "UpdateServer on ...": listening
            AccessComm.baseurl = "http://127.0.0.1:" + port + "/";
            return server;
        }

        private static Process Serve(string folder)
        {
            AccessComm.SoftwareKey = "ClothingSales";
            // feedback.log is placed beside the served folder, inside the per-test temp directory.
            return Serve(folder, "1.1.0.0", Path.Combine(Path.GetDirectoryName(folder), "feedback.log"));
        }

        private static string NewFolder()
        {
            // A GUID folder per test keeps runs apart. The files subfolder lets siblings such as
            // program and feedback.log share one parent.
            string dir = Path.Combine(Path.GetTempPath(), "ClothingSalesTests", Guid.NewGuid().ToString("N"), "files");
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Logs in through frmLogin and returns the names of the items frmMain shows.</summary>
        private static string[] LoginAndListItems(string account, string password)
        {
            string[] shown = null;
            AccessComm.baseurl = null; // no update server: the check at load finds nothing
            using (Ui ui = new Ui())
            {
                frmLogin f = new frmLogin();
                f.Show();
                Ui.Type(f, "txtAccount", account);
                Ui.Type(f, "txtPassword", password);
                ui.Expect(m =>
                {
                    Assert.IsType<frmMain>(m);
                    // The names are taken while frmMain is shown, and the form is then closed so
                    // the login click can finish.
                    shown = Ui.Items(m).Select(i => i.Name).ToArray();
                    m.Close();
                });
                Ui.Click(f, "btnLogin");
                // A successful login disposes frmLogin.
                Assert.True(f.IsDisposed);
            }
            Assert.Equal(account, BaseForm.LoginUser.操作员帐号);
            return shown;
        }

        [Fact]
        public void Login_is_refused_without_or_with_a_wrong_password()
        {
            BaseForm._conn = TestDb.Create();
            BaseForm.LoginUser = null;
            using (Ui ui = new Ui())
            {
                frmLogin f = new frmLogin();
                f.Show();
                Ui.Type(f, "txtAccount", "admin");
                // The first attempt has no password and the second a wrong one. Each one shows a
                // box that is dismissed, frmLogin stays visible, and LoginUser stays null.
                ui.Expect(box => Ui.Press(box, DialogResult.OK));
                Ui.Click(f, "btnLogin");
                Ui.Type(f, "txtPassword", "nimda");
                ui.Expect(box => Ui.Press(box, DialogResult.OK));
                Ui.Click(f, "btnLogin");
                Assert.True(f.Visible);
            }
            Assert.Null(BaseForm.LoginUser);
        }

        [Fact]
        public void Rights_hide_the_controls_they_name_except_for_a_master()
        {
            BaseForm._conn = TestDb.Create();
            int zhang = new 操作员信息 { 操作员帐号 = "zhang", 操作员姓名 = "张三", 密码 = "123" }.Add(BaseForm.conn);
            // The denied rights go to both operator 1 and the new operator, so the two logins
            // differ only in the master's exemption.
            foreach (DataRow func in 功能权限.GetList(BaseForm.conn).Rows)
                if (Denied.Contains(func["控件名称"].ToString()))
                    foreach (int id in new[] { 1, zhang })
                        new 操作员权限 { 操作员ID = id, 功能ID = Convert.ToInt32(func["ID"]) }.Add(BaseForm.conn);

            string[] master = LoginAndListItems("admin", "admin");
            // The master still sees every denied item despite holding the same rights rows.
            Assert.Subset(master.ToHashSet(), Denied.ToHashSet());
            string[] user = LoginAndListItems("zhang", "123");
            // Items with empty names are ignored on both sides. Otherwise the lists must match in
            // order.
            Assert.Equal(master.Except(Denied).Where(n => n != ""), user.Where(n => n != ""));
        }

        [Fact]
        public void Update_check_finds_a_newer_version_only_while_the_server_answers()
        {
            Process server = Serve(NewFolder());
            try
            {
                Assert.True(AccessComm.IsUpdate());
                Assert.Equal("1.1.0.0", AccessComm.lastver);
            }
            finally
            {
                server.Kill();
                server.WaitForExit();
            }
            // Once the server process has exited, the same check finds no update.
            Assert.False(AccessComm.IsUpdate());
        }

        [Fact]
        public void Patch_download_puts_the_served_files_in_the_program_folder()
        {
            string served = NewFolder(), program = Path.Combine(Path.GetDirectoryName(served), "program");
            Process server = ServeUpdate(served);
            patchMain p = Patch(program);
            try
            {
                p.Show();
                string temp = Path.Combine(program, "temp");
                // Installation is finished once 说明.txt is in place and the temp folder is empty.
                Until(() => File.Exists(Path.Combine(program, "说明.txt")) && Directory.GetFiles(temp).Length == 0);
            }
            finally
            {
                StopPatch(p, server);
            }
            Assert.Equal("<configuration />", File.ReadAllText(Path.Combine(program, "ClothingSales.exe.config")));
            Assert.Equal("1.1.0.0", File.ReadAllText(Path.Combine(program, "说明.txt")));
        }

        [Fact]
        public void Patch_installs_nothing_when_a_download_fails()
        {
            string served = NewFolder(), program = Path.Combine(Path.GetDirectoryName(served), "program");
            Directory.CreateDirectory(program);
            File.WriteAllText(Path.Combine(program, "说明.txt"), "1.0.0.0");
            Process server = ServeUpdate(served);
            patchMain p = Patch(program);
            try
            {
                p.Show();
                Thread update = UpdateThread(p);
                // The file list is read; its downloads start a second later, and 说明.txt is gone by then.
                Until(() => Ui.Find<Label>(p, "lbMessage").Text.StartsWith("一共有"));
                File.Delete(Path.Combine(served, "说明.txt"));
                // The wait ends when the worker has stopped or the old file has changed. The
                // asserts below then show that nothing was installed and that temp was removed.
                Until(() => !update.IsAlive || File.ReadAllText(Path.Combine(program, "说明.txt")) != "1.0.0.0");
            }
            finally
            {
                StopPatch(p, server);
            }
            Assert.Equal("1.0.0.0", File.ReadAllText(Path.Combine(program, "说明.txt")));
            Assert.False(File.Exists(Path.Combine(program, "ClothingSales.exe.config")));
            Assert.False(Directory.Exists(Path.Combine(program, "temp")));
        }

        /// <summary>Runs the message loop until done holds, or for 30 s.</summary>
        private static void Until(Func<bool> done)
        {
            // A 30-second cap ends the wait even if the condition never holds, and the asserts
            // after it then decide the test.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (DateTime.Now < end && !done())
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Serves ClothingSales.exe.config and 说明.txt of version 1.1.0.0 from the folder served.</summary>
        private static Process ServeUpdate(string served)
        {
            File.WriteAllText(Path.Combine(served, "ClothingSales.exe.config"), "<configuration />");
            File.WriteAllText(Path.Combine(served, "说明.txt"), "1.1.0.0");
            return Serve(served);
        }

        /// <summary>The update dialog, installing into the folder program.</summary>
        private static patchMain Patch(string program)
        {
            patchMain p = new patchMain();
            // The install folder is set by reflection on the non-public baseDir field, before the
            // form is shown.
            typeof(patchMain).GetField("baseDir", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(p, program);
            return p;
        }

        private static Thread UpdateThread(patchMain p)
        {
            return (Thread)typeof(patchMain).GetField("updateThread", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(p);
        }

        /// <summary>Stops the patch before it starts the program again and ends this process.</summary>
        private static void StopPatch(patchMain p, Process server)
        {
            // The worker thread is aborted, then the form is disposed, then the server process is
            // killed.
            UpdateThread(p).Abort();
            p.Dispose();
            server.Kill();
        }
    }
}
