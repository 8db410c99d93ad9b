using System;
using System.Web;
using System.Web.UI;
using System.Web.Caching;

namespace ValriZo.Web {
	/// <summary>
	/// 用于对服务器的xml应用缓存(WebForm，WebService支持)
	/// </summary>
	public class Caching:WebClass {
		#region 获取XML缓存
		/// <summary>
		/// 获取XML缓存
		/// </summary>
		/// <param name="name">键名</param>
		/// <returns></returns>
		public static object Get(string name) {
            if (Current != null) {
                return Current.Cache.Get(AppSettings.Get("appPrefix", String.Empty) + name);
            }
            else {
                return HttpRuntime.Cache.Get(AppSettings.Get("appPrefix", String.Empty) + name);
            }
		}
		#endregion

		#region 存放XML缓存
		/// <summary>
		/// 存放XML缓存
		/// </summary>
		/// <param name="name">键名</param>
		/// <param name="value">值</param>
		public static void Set(string name, object value) {
			HttpRuntime.Cache.Insert(AppSettings.Get("appPrefix", String.Empty) + name, value);
		}

		/// <summary>
		/// 存放XML缓存
		/// </summary>
		/// <param name="name">键名</param>
		/// <param name="value">值</param>
		/// <param name="cacheDependency">当前缓存的依存性</param>
		public static void Set(string name, object value, CacheDependency cacheDependency) {
			HttpRuntime.Cache.Insert(AppSettings.Get("appPrefix", String.Empty) + name, value, cacheDependency);
		}


		/// <param name="name">键名</param>
		/// <param name="value">值</param>
		/// <param name="cacheDependency">当前缓存的依存性</param>
		/// <param name="dateTime">当前缓存的过期时间</param>
		public static void Set(string name, object value, CacheDependency cacheDependency, DateTime dateTime) {
			Set(name, value, cacheDependency, dateTime, Cache.NoSlidingExpiration);
		}

		/// <param name="name">键名</param>
		/// <param name="value">值</param>
		/// <param name="cacheDependency">当前缓存的依存性</param>
		/// <param name="timeSpan">被访问后，滑动时间</param>
		public static void Set(string name, object value, CacheDependency cacheDependency, TimeSpan timeSpan) {
			Set(name, value, cacheDependency, Cache.NoAbsoluteExpiration, timeSpan);
		}

		/// <param name="name">键名</param>
		/// <param name="value">值</param>
		/// <param name="cacheDependency">当前缓存的依存性</param>
		/// <param name="dateTime">当前缓存的过期时间</param>
		/// <param name="timeSpan">被访问后，滑动时间</param>
		public static void Set(string name, object value, CacheDependency cacheDependency, DateTime dateTime, TimeSpan timeSpan) {
			HttpRuntime.Cache.Insert(AppSettings.Get("appPrefix", String.Empty) + name, value, cacheDependency, dateTime, timeSpan);
		}
		#endregion

		#region 清除指定XML缓存
		/// <summary>
		/// 清除指定XML缓存
		/// </summary>
		public static void Remove(string name) {
			object objectCache = HttpRuntime.Cache[AppSettings.Get("appPrefix",String.Empty) + name];
			if (objectCache != null) {
				HttpRuntime.Cache.Remove(AppSettings.Get("appPrefix",String.Empty) + name);
			}
		}
		#endregion
	}
}
