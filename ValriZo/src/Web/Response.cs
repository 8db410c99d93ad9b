/*
 * Static helpers that write to the current response through WebClass; the Alert overloads emit a
 * script that shows a message and then either goes back in history or loads a URL, and then call
 * End.
 */
using System;

namespace ValriZo.Web {
    /// <summary>
    /// 响应
    /// </summary>
    public class Response:WebClass {
        /// <summary>
        /// 输出
        /// </summary>
        /// <param name="str"></param>
        public static void Write(string str) {
            WebClass.Response.Write(str);
        }
        /// <summary>
        /// 结束响应
        /// </summary>
        public static void End() {
            WebClass.Response.End();
        }
        /// <summary>
        /// 提示
        /// </summary>
        /// <param name="str"></param>
        public static void Alert(string str) {
            // JavaScriptStringEncode escapes quotes and line breaks, so the message stays inside
            // the alert's single-quoted string.
            string script = string.Format("<script language='javascript'>alert('{0}');history.back();</script>", System.Web.HttpUtility.JavaScriptStringEncode(str));
            Write(script);
            End();
        }
        /// <summary>
        /// 提示
        /// </summary>
        /// <param name="str">提示字符</param>
        /// <param name="reload">是否刷新页面</param>
        public static void Alert(string str, bool reload) {
            if (reload) {
                // Reloading uses the current path and query string as the target URL.
                Alert(str, WebClass.Request.Url.PathAndQuery);
            } else {
                Alert(str);
            }
        }
        public static void Alert(string str, string url) {
            string script = string.Format("<script language='javascript'>alert('{0}');location.href='{1}';</script>", System.Web.HttpUtility.JavaScriptStringEncode(str), System.Web.HttpUtility.JavaScriptStringEncode(url));
            Write(script);
            End();
        }
    }
}
