using System;

namespace ValriZo.Web.UrlRewriter
{
	/// <summary>
	/// Url helpers for the rewrite module.
	/// </summary>
	public class RewriterUtils
	{
		/// <summary>
		/// Resolves a url starting with ~ against the application path; other urls are returned as they are.
		/// </summary>
		public static string ResolveUrl(string appPath, string url)
		{
			if (url.Length == 0 || url[0] != '~')
				return url;
			if (url.Length == 1)
				return appPath;
			if (url[1] == '/' || url[1] == '\\')
			{
				if (appPath.Length > 1)
					return appPath + "/" + url.Substring(2);
				return "/" + url.Substring(2);
			}
			if (appPath.Length > 1)
				return appPath + "/" + url.Substring(1);
			return appPath + url.Substring(1);
		}
	}
}
