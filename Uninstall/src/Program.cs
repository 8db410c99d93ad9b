/*
 * Launches msiexec from the system directory to uninstall one product code, then exits without
 * waiting.
 */
using System;

namespace Uninstall
{
    class Program
    {
        static void Main(string[] args)
        {
            string systemDir = Environment.SystemDirectory;
            // /x uninstalls the given product code, and /qr shows a reduced user interface.
            System.Diagnostics.Process.Start(systemDir + @"\msiexec.exe", "/x {3D589803-C0F9-4625-94C4-52EBA00768AE} /qr");
        }
    }
}
