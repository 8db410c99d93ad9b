using System;
using System.Xml.Serialization;
using System.Configuration;
using System.Web;

namespace ValriZo.Web.UrlRewriter
{
	#region RewriterConfiguration
	/// <summary>
	/// Configuration root.
	/// Use: RewriterConfiguration config = RewriterConfiguration.GetConfig();
	/// </summary>
	[XmlRoot("RewriterConfig"),Serializable]
	public class RewriterConfiguration
	{
		private RewriterRuleCollection rules;
		private Allow allow;
		private Deny deny;

		#region GetConfig() //--得到配置文件
		public static RewriterConfiguration GetConfig()
		{
			if (HttpContext.Current.Cache["RewriterConfig"]==null)
			{
				HttpContext.Current.Cache.Insert("RewriterConfig",ConfigurationManager.GetSection("RewriterConfig"));
			}
			return (RewriterConfiguration)HttpContext.Current.Cache["RewriterConfig"];
		}
		#endregion

		#region [ Public Properties ]
		/// <summary>
		/// Configuration for how rewriting is performed.
		/// </summary>
		public RewriterRuleCollection Rules
		{
			get { return rules; }
			set { rules = value; }
		}

		/// <summary>
		/// File types whose requests are matched against the rules.
		/// </summary>
		public Allow Allow
		{
			get { return allow; }
			set { allow = value; }
		}

		/// <summary>
		/// File types whose requests are not rewritten.
		/// </summary>
		public Deny Deny
		{
			get { return deny; }
			set { deny = value; }
		}
		#endregion
	}
	#endregion
}
