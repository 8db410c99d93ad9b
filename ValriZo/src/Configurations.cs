/*
 * Reads settings from the application configuration file: AppSettings returns appSettings values
 * by key or by position, with an optional fallback, and ConnectionStrings returns the text of a
 * connection string entry.
 */
using System.Configuration;

namespace ValriZo {
    /// <summary>
    /// appSettings
    /// </summary>
    public class AppSettings {

        public static string Get(string key) {
            return ConfigurationManager.AppSettings[key];
        }

        public static string Get(string key, object isNullValue) {
            // A missing key returns the fallback's ToString text, so Get("Size", 20) gives "20".
            return Get(key) == null ? isNullValue.ToString() : Get(key);
        }

        public static string Get(int index) {
            return ConfigurationManager.AppSettings[index];
        }

    }

    /// <summary>
    /// 连接字符串配置
    /// </summary>
    public class ConnectionStrings {
        /// <summary>
        /// 获取连接字符串 through key
        /// </summary>
        public static string Get(string key) {
            // An unknown name yields no entry, so reading ConnectionString then throws.
            return ConfigurationManager.ConnectionStrings[key].ConnectionString;
        }
        /// <summary>
        /// 获取连接字符串 through index
        /// </summary>
        public static string Get(int index) {
            return ConfigurationManager.ConnectionStrings[index].ConnectionString;
        }
    }
}
