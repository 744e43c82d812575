/*
 * Writes an update-user-configuration request as XML. It opens an optional wrapper element, writes
 * the base request content, then writes the UserConfiguration child when it is non-null.
 * GetInstance caches instances per namespace and element name. The constructor binds the base
 * serializer once per instance.
 */
using System.Xml;

using Rebex.Net.Serialization;

namespace Rebex.Net.Ews.Serialization
{
	internal class UpdateUserConfigurationTypeSerializer : XmlSerializer<UpdateUserConfigurationType>
	{
		private BaseRequestTypeSerializer m_baseTypeSerializer;
		private UserConfigurationTypeSerializer m_userConfigurationSerializer;

		public static UpdateUserConfigurationTypeSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// The key is "namespace/elementName", so the same namespace used with a different
			// element name yields a separate instance.
			UpdateUserConfigurationTypeSerializer instance = (UpdateUserConfigurationTypeSerializer)GetInstance(xmlNamespace + "/" + elementName);
			if (instance == null) {
				instance = new UpdateUserConfigurationTypeSerializer(elementName, xmlNamespace);
				RegisterInstance(instance);
			}
			return instance;
		}

		public UpdateUserConfigurationTypeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Bound with a null name so that SerializeContent writes only base content inside this
			// class's element.
			m_baseTypeSerializer = BaseRequestTypeSerializer.GetInstance(null, xmlNamespace);
		}
		public override void Serialize(XmlWriter writer, UpdateUserConfigurationType value)
		{
			// if inner type, write the element
			if (m_name != null) {
				writer.WriteStartElement(XmlHelper.GetPrefix(m_namespace), m_name, m_namespace);
			}

			// serialize base type
			m_baseTypeSerializer.SerializeContent(writer, value);

			// serialize element properties
			if (value.UserConfiguration != null) {
				// Fetched again on each call; a null UserConfiguration leaves the request with
				// only its base content.
				m_userConfigurationSerializer = UserConfigurationTypeSerializer.GetInstance("UserConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages");
				m_userConfigurationSerializer.Serialize(writer, value.UserConfiguration);
			}

			// end element
			if (m_name != null) {
				writer.WriteEndElement();
			}

		}
	}
}
