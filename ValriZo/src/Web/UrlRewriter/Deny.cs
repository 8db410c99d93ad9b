using System;
using System.Xml.Serialization;

namespace ValriZo.Web.UrlRewriter
{
	/// <summary>
	/// File types whose requests are not rewritten.
	/// </summary>
	[Serializable]
	public class Deny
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
