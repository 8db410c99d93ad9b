using ValriZo.Data;
using Core;

namespace ClothingSales
{
    public class BaseForm
    {
        public static IConnection _conn = null;
        public static 操作员信息 LoginUser = null;

        public static IConnection conn
        {
            get
            {
                if (_conn == null)
                {
                    // Created on first read and then reused, so every caller shares this one
                    // connection.
                    _conn =  ConnectionFactory.Create();
                }
                return _conn;
            }
        }

        private static string dataFile;

        /// <summary>
        /// The database file conStr names (Data Source; a relative one is in the program's folder).
        /// </summary>
        public static string DataFile
        {
            get
            {
                if (dataFile == null)
                {
                    foreach (string part in (ValriZo.AppSettings.Get("conStr") ?? "").Split(';'))
                    {
                        int eq = part.IndexOf('=');
                        if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", System.StringComparison.OrdinalIgnoreCase))
                            dataFile = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, part.Substring(eq + 1).Trim().Trim('"'));
                    }
                }
                return dataFile;
            }
            set { dataFile = value; }
        }

        /// <summary>
        /// Closes the shared connection before its file is copied or replaced; the next use of
        /// conn opens a new one.
        /// </summary>
        public static void CloseConn()
        {
            if (_conn != null)
            {
                _conn.Close();
                _conn = null;
            }
        }
    }
}
