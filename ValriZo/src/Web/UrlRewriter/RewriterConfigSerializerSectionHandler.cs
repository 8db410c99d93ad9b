/*
 * Turns the configuration section's XML into a RewriterConfiguration by XML deserialization; the
 * section's root element must match the class's RewriterConfig root name.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Configuration;

namespace ValriZo.Web.UrlRewriter
{
	/// <summary>
	/// Configuration section handler.
	/// </summary>
	public class RewriterConfigSerializerSectionHandler : IConfigurationSectionHandler
	{
		#region Create(object parent, object configContext, XmlNode section)
		public object Create(object parent, object configContext, XmlNode section)
		{
			XmlSerializer serializer = new XmlSerializer(typeof (RewriterConfiguration));

			return serializer.Deserialize(new XmlNodeReader(section));
		}
		#endregion
	}
}
