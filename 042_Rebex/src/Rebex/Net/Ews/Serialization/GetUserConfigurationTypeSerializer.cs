/*
 * Writes a get-user-configuration request as XML. It opens an optional wrapper element and writes
 * the base request content. It then writes the UserConfigurationName child when it is set, and
 * always writes UserConfigurationProperties. GetInstance caches instances under namespace and
 * element name.
 */
using System.Xml;

using Rebex.Net.Serialization;

namespace Rebex.Net.Ews.Serialization
{
	internal class GetUserConfigurationTypeSerializer : XmlSerializer<GetUserConfigurationType>
	{
		private BaseRequestTypeSerializer m_baseTypeSerializer;
		private UserConfigurationNameTypeSerializer m_userConfigurationNameSerializer;

		public static GetUserConfigurationTypeSerializer GetInstance(string elementName, string xmlNamespace)
		{
			GetUserConfigurationTypeSerializer instance = (GetUserConfigurationTypeSerializer)GetInstance(xmlNamespace + "/" + elementName);
			if (instance == null) {
				instance = new GetUserConfigurationTypeSerializer(elementName, xmlNamespace);
				RegisterInstance(instance);
			}
			return instance;
		}

		public GetUserConfigurationTypeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Bound once with a null name, so SerializeContent adds only base content into the
			// element opened here.
			m_baseTypeSerializer = BaseRequestTypeSerializer.GetInstance(null, xmlNamespace);
		}
		public override void Serialize(XmlWriter writer, GetUserConfigurationType value)
		{
			// if inner type, write the element
			if (m_name != null) {
				writer.WriteStartElement(XmlHelper.GetPrefix(m_namespace), m_name, m_namespace);
			}

			// serialize base type
			m_baseTypeSerializer.SerializeContent(writer, value);

			// serialize element properties
			if (value.UserConfigurationName != null) {
				// Fetched on each call with a fixed element name; a null UserConfigurationName
				// writes no name element.
				m_userConfigurationNameSerializer = UserConfigurationNameTypeSerializer.GetInstance("UserConfigurationName", "http://schemas.microsoft.com/exchange/services/2006/messages");
				m_userConfigurationNameSerializer.Serialize(writer, value.UserConfigurationName);
			}
			// There is no Specified flag or null check here, so the enum is passed to WriteEnum on
			// every call, after the name child.
			XmlWriterHelper.WriteEnum(writer, value.UserConfigurationProperties, "UserConfigurationProperties", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlElementForm.Qualified);

			// end element
			if (m_name != null) {
				writer.WriteEndElement();
			}

		}
	}
}
