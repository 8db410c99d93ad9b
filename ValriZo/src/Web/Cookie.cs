using System;
using System.Web;

namespace ValriZo.Web
{
    /// <summary>
    /// Cookie操作类
    /// </summary>
    public class Cookie : WebClass
    {
        /// <summary>
        /// 创建Cookie。注意：会在Cookie名称前加上系统配置文件中的前缀。
        /// </summary>
        /// <param name="name">Cookie名称</param>
        /// <returns></returns>
        public static HttpCookie Create(string name)
        {
            // The appPrefix setting, or an empty string, is put before the name so that cookies of
            // different apps on one domain don't collide.
            return new HttpCookie(AppSettings.Get("appPrefix", string.Empty) + name);
        }

        /// <summary>
        /// 根据名称获取Cookie。注意：只能获取名称前面加上系统配置文件中的前缀的Cookie。
        /// </summary>
        /// <param name="name">Cookie名称</param>
        /// <returns></returns>
        public static HttpCookie Get(string name)
        {
            // Returns null when no cookie with the prefixed name came with the request.
            return Request.Cookies[AppSettings.Get("appPrefix", string.Empty) + name];
        }

        /// <summary>
        /// 保存Cookie
        /// </summary>
        /// <param name="cookie">待保存的Cookie</param>
        public static void Save(HttpCookie cookie)
        {
            Response.Cookies.Add(cookie);
        }

        /// <summary>
        /// 删除Cookie
        /// </summary>
        /// <param name="cookie">待删除的Cookie</param>
        public static void Remove(HttpCookie cookie)
        {
            if (cookie != null)
            {
                // Deletion works by sending the cookie back with an expiry in the past so the
                // browser drops it; null is ignored.
                cookie.Expires = DateTime.Now.AddDays(-1);
                Save(cookie);
            }
        }

        /// <summary>
        /// 根据名称删除Cookie。注意：只能删除名称前面加上系统配置文件中的前缀的Cookie。
        /// </summary>
        /// <param name="name">Cookie名称</param>
        public static void Remove(string name)
        {
            // Get returns null for an absent cookie, and Remove then does nothing.
            Remove(Get(name));
        }
    }
}
