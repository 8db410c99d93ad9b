using System;
using System.Xml.Serialization;

namespace ValriZo.Web.UrlRewriter
{
	/// <summary>
	/// Allow querystring.
	/// </summary>
	[Serializable]
	public class Allow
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
