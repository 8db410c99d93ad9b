using System;
using System.Xml.Serialization;

namespace ValriZo.Web.UrlRewriter
{
	/// <summary>
	/// File types whose requests are matched against the rewrite rules.
	/// </summary>
	[Serializable]
	public class Allow
	{
		private string filter;

		/// <summary>
		/// File extensions without their dot, separated by '|', ';' or ','.
		/// </summary>
		public string Filter
		{
			get { return filter; }
			set { filter = value; }
		}
	}
}
