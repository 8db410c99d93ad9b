using System;
using System.Net;
using System.Reflection;
using System.Text;
using ValriZo;

namespace ClothingSales
{
    /// <summary>
    /// The product's update server: its address (baseurl, ending in "/") and the product's key
    /// (SoftwareKey) come from App.config. GetUpdateInfo.aspx?pid=KEY answers
    /// "name:size,name:size;total size;newest version".
    /// </summary>
    public static class AccessComm
    {
        public static string baseurl = AppSettings.Get("baseurl");
        public static string SoftwareKey = AppSettings.Get("SoftwareKey");
        /// <summary>The newest version the server named at the last check.</summary>
        public static string lastver = "";

        /// <summary>
        /// True when the server names a version newer than the running program; false when it
        /// names none or can't be reached.
        /// </summary>
        public static bool IsUpdate()
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    wc.Encoding = Encoding.UTF8;
                    wc.BaseAddress = baseurl;
                    string[] info = wc.DownloadString("GetUpdateInfo.aspx?pid=" + SoftwareKey).Split(';');
                    lastver = info[2].Trim();
                }
                return new Version(lastver) > Assembly.GetExecutingAssembly().GetName().Version;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A size for people: 512 gives "512 Bytes", 1536 gives "1.50 KB".
        /// </summary>
        public static string ConvertFileSize(long size)
        {
            string[] units = { "KB", "MB", "GB" };
            if (size < 1024)
                return size + " Bytes";
            double value = size / 1024.0;
            int i = 0;
            while (value >= 1024 && i < units.Length - 1)
            {
                value /= 1024;
                i++;
            }
            return value.ToString("0.00") + " " + units[i];
        }
    }
}
