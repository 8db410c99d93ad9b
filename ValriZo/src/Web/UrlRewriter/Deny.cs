using System;
using System.Xml.Serialization;

namespace ValriZo.Web.UrlRewriter
{
	/// <summary>
	/// Deny querystring.
	/// </summary>
	[Serializable]
	public class Deny
	{
		private string filter;

		/// <summary>
		/// Querystring filter.
		/// </summary>
		public string Filter
		{
			get { return filter; }
			set { filter = value; }
		}
	}
}
