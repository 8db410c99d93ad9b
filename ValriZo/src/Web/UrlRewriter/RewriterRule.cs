using System;
using System.Collections;

namespace ValriZo.Web.UrlRewriter
{
	/// <summary>
	/// One rewrite rule: a request matching From is sent to To.
	/// </summary>
	[Serializable]
	public class RewriterRule
	{
		private string from;
		private string to;

		/// <summary>
		/// Pattern the request url is matched against.
		/// </summary>
		public string From
		{
			get { return from; }
			set { from = value; }
		}

		/// <summary>
		/// Url the request is rewritten to; may use groups of From ($1...).
		/// </summary>
		public string To
		{
			get { return to; }
			set { to = value; }
		}
	}

	/// <summary>
	/// The rules of the RewriterConfig section, in their config order.
	/// </summary>
	[Serializable]
	public class RewriterRuleCollection : CollectionBase
	{
		public virtual void Add(RewriterRule rule)
		{
			InnerList.Add(rule);
		}

		public RewriterRule this[int index]
		{
			get { return (RewriterRule)InnerList[index]; }
			set { InnerList[index] = value; }
		}
	}
}
