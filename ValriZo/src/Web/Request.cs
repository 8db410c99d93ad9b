/*
 * Gives static, request-scoped access to the current HTTP request: method checks, client address,
 * URL parts, referrer, page name, and form, query and server variables. Every member goes through
 * WebClass, which resolves HttpContext.Current on each call, so these only work while a request is
 * being handled.
 */
using System;
using System.Web;

namespace ValriZo.Web {
	/// <summary>
	/// 获取请求客户端值
	/// </summary>
	public class Request: WebClass
	{
		#region 是否为POST方式获取页面
		public static bool IsPost
		{
			get
			{
				// The comparison is exact and case-sensitive.
				return WebClass.Request.HttpMethod.Equals("POST");
			}
		}
		#endregion

		#region 是否为GET方式获取页面
		public static bool IsGet
		{
			get
			{
				return WebClass.Request.HttpMethod.Equals("GET");
			}
		}
		#endregion

		#region 获得客户端的IP地址
		/// <summary>
		/// 获得客户端的IP地址
		/// </summary>
		public static string ClientIp {
			get {
				// Any REMOTE_ADDR value that Validate.IsIp rejects, including "" for a missing
				// variable, becomes "Unknown".
				string ip = GetServerString("REMOTE_ADDR");
				if (!Validate.IsIp(ip)) {
					return "Unknown";
				}
				return ip;
			}
		}
		#endregion

		#region 获取当前用户的浏览器类型
		/// <summary>
		/// 获取当前用户的浏览器类型
		/// </summary>
		public static string Browser {
			get {
				return  WebClass.Request.Browser.Type.ToLower();
			}
		}
		#endregion

		#region 获取当前URL的主机部分(包含协议)
		/// <summary>
		/// 获取当前URL的主机部分(包含协议)
		/// </summary>
		public static string RootPath {
			get {
				string rootPath = "";
					//当前请求时否为非标准端口。标准编号为80
				if (!WebClass.Request.Url.IsDefaultPort) {
					//为非标准端口号。缀上端口号。
					rootPath = string.Format("{0}://{1}:{2}",WebClass.Request.Url.Scheme,WebClass.Request.Url.DnsSafeHost,WebClass.Request.Url.Port);
				}
				else {
					rootPath = string.Format("{0}://{1}",WebClass.Request.Url.Scheme,WebClass.Request.Url.DnsSafeHost);
				}
				return rootPath;
			}
		}

		#endregion

		#region 获取当前URL的域名(如域名:8080/可以取到端口号.域名80/取不到端口号)
		/// <summary>
		/// 获取当前URL的域名(如域名:8080/可以取到端口号.域名80/取不到端口号)
		/// </summary>
		public static string CurrentFullHost {
			get {
				if (!WebClass.Request.Url.IsDefaultPort) {
					return string.Format("{0}:{1}",WebClass.Request.Url.DnsSafeHost,WebClass.Request.Url.Port.ToString());
				}
				else {
					return WebClass.Request.Url.DnsSafeHost;
				}
			}
		}
		#endregion

		#region * 获得当前完整Url地址
		/// <summary>
		/// 获得当前完整Url地址
		/// </summary>
		public static string CurrentUrl {
			get {
				return WebClass.Request.Url.ToString();
			}
		}
		#endregion

		#region 获取来源页
		/// <summary>
		/// 获取来源页
		/// </summary>
		public static string UrlReferrer {
			get {
				string str = null;
				// A request with no referrer makes the ToString call throw, which is caught, so ""
				// is returned.
				try {
					str = WebClass.Request.UrlReferrer.ToString();
				}
				catch {}
				if (str == null) {
					return "";
				}
				else {
					return str;
				}
			}
		}
		#endregion
		/// <summary>
		/// 获取当前客户端访问的资源的文件名
		/// </summary>
		public static string PageName {
			get {
                // Returns the last path segment in lower case: "/a/B/Index.aspx" gives
                // "index.aspx", and a trailing slash gives "".
                string absolutePath = WebClass.Request.Url.AbsolutePath;
                string[] segments;
				char[] separators = {
					'/'
				};
				segments = absolutePath.Split(separators);
				return segments[segments.Length - 1].ToLower();
			}
		}

		#region 获得指定表单服务器变量的值
		/// <summary>
		/// 获得指定表单服务器变量的值
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static string GetFormString(string name) {
			return WebClass.Request.Form[name];
		}

		/// <summary>
		/// 获得指定表单服务器变量的值
		/// </summary>
		/// <param name="name"></param>
		/// <param name="isNullValue"></param>
		/// <returns></returns>
		public static string GetFormString(string name ,object isNullValue) {
			// A missing field returns isNullValue.ToString(), so isNullValue itself must not be
			// null.
			if (GetFormString(name) != null) {
				return GetFormString(name);
			}
			else {
				return isNullValue.ToString();
			}
		}
		#endregion

		#region 获得指定Url参数的值
		/// <summary>
		/// 获得指定Url参数的值
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static string GetQueryString(string name) {
			return WebClass.Request.QueryString[name];
		}

		/// <summary>
		/// 获得指定Url参数的值
		/// </summary>
		/// <param name="name"></param>
		/// <param name="isNullValue"></param>
		/// <returns></returns>
		public static string GetQueryString(string name, object isNullValue) {
			if (GetQueryString(name) != null) {
				return GetQueryString(name);
			}
			else {
				return isNullValue.ToString();
			}
		}
		#endregion

		#region 获得指定方法（post或get）提交的值
		/// <summary>
		/// 获得指定方法（post或get）提交的值。
		/// </summary>
		/// <param name="name"></param>
		/// <param name="isNullValue"></param>
		/// <returns></returns>
		public static string GetString(string name,object isNullValue) {
			// A form field takes precedence over a query parameter with the same name.
			if (GetFormString(name) != null) {
				return GetFormString(name);
			}
			else if (GetQueryString(name) != null) {
				return GetQueryString(name);
			}
			else {
				return isNullValue.ToString();
			}
		}
		#endregion

		#region 获得服务器参数
		/// <summary>
		/// 获得服务器参数
		/// </summary>
		public static string GetServerString(string strName) {
			// A missing server variable yields "" instead of null.
			if (WebClass.Request.ServerVariables[strName] == null) {
				return "";
			}
			else {
				return WebClass.Request.ServerVariables[strName].ToString();			
			}
		}
		#endregion

		#region 获得服务器根目录
		/// <summary>
		/// 获得服务器根目录
		/// </summary>
		public static string MapPath(string url) {
			return Server.MapPath(url);
		}
		#endregion
	}
}
