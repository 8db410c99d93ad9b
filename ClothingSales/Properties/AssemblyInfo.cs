using System.Reflection;
using System.Runtime.InteropServices;

// The program's version: shown in frmMain's status bar and compared by AccessComm.IsUpdate with the
// update server's newest version.
[assembly: AssemblyTitle("服装销售")]
[assembly: AssemblyProduct("服装销售")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
