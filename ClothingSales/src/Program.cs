/*
 * Enables visual styles and runs the login form as the main window; the application ends when that
 * form closes.
 */
using System;
using System.Windows.Forms;

namespace ClothingSales
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmLogin());
        }
    }
}
