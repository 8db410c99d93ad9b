/*
 * Stores session values under names prefixed with the "appPrefix" setting, so the same name under
 * different prefixes maps to separate entries. Get, Set and Remove all apply the prefix, while
 * RemoveAll clears the whole session.
 */
using System;
using System.Web;

namespace ValriZo.Web {
	/// <summary>
	/// 对session对象进行操作类。
	/// session对象用于在访问同一站点网页之间保持状态.session 用于保存指定用户访问期间保存的信息，这些信息可由用户进行检索和修改。
	/// </summary>
	public class SessionState: WebClass
	{
		#region 获取Session
		/// <summary>
		/// 获取Session
		/// </summary>
		/// <param name="name">键名</param>
		/// <returns></returns>
		public static object Get(string name) {
			return Session[AppSettings.Get("appPrefix",String.Empty) + name];		
		}

		/// <summary>
		/// Returns isNullValue both when the entry is absent and when it holds null.
		/// </summary>
		public static object Get(string name,object isNullValue) {
			object value = Session[AppSettings.Get("appPrefix",String.Empty) + name];

            if (value == null) {
				return isNullValue;			
			}
			else {
				return value;			
			}
		}
		#endregion

		#region 设置Session
		/// <summary>
		/// 设置Session
		/// </summary>
		/// <param name="name">键名</param>
		/// <param name="value">值</param>
		public static void Set(string name,object value) {
			if (Get(AppSettings.Get("appPrefix",String.Empty)) == null) {
				Session.Add(AppSettings.Get("appPrefix",String.Empty) + name, value);  
			}
			else {
				// Indexer assignment adds the entry or replaces an existing one.
				Session[AppSettings.Get("appPrefix",String.Empty)+name] = value;			
			}		
		}
		#endregion

		#region 清除指定的Session
		/// <summary>
		/// 移出指定Session
		/// </summary>
		/// <param name="name">键名</param>
		public static  void  Remove(string name) {
			// Removal happens only when the prefixed entry exists and is not null.
			if (Session[AppSettings.Get("appPrefix",String.Empty) + name] != null) {
				Session.Remove(AppSettings.Get("appPrefix",String.Empty) + name);
			}
		}
		#endregion

		#region 清除当前所有Session
		/// <summary>
		/// 移出全部Session
		/// </summary>
		public static void  RemoveAll() {
			// This clears every entry, including entries stored under other prefixes.
			Session.RemoveAll();		
		}
		#endregion
	}
}
