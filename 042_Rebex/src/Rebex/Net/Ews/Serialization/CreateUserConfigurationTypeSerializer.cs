/*
 * Writes a create-user-configuration request as XML. It opens an optional wrapper element, writes
 * the shared request content through the base-request serializer, then writes the
 * UserConfiguration child when it is set. GetInstance caches instances, and the constructor binds
 * the base serializer once so that each Serialize call reuses it.
 */
using System.Xml;

using Rebex.Net.Serialization;

namespace Rebex.Net.Ews.Serialization
{
	internal class CreateUserConfigurationTypeSerializer : XmlSerializer<CreateUserConfigurationType>
	{
		private BaseRequestTypeSerializer m_baseTypeSerializer;
		private UserConfigurationTypeSerializer m_userConfigurationSerializer;

		public static CreateUserConfigurationTypeSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// The cache key joins the namespace and element name with a slash. For example,
			// namespace "ns" and name "CreateUserConfiguration" give "ns/CreateUserConfiguration",
			// and a null name gives "ns/".
			CreateUserConfigurationTypeSerializer instance = (CreateUserConfigurationTypeSerializer)GetInstance(xmlNamespace + "/" + elementName);
			if (instance == null) {
				instance = new CreateUserConfigurationTypeSerializer(elementName, xmlNamespace);
				RegisterInstance(instance);
			}
			return instance;
		}

		public CreateUserConfigurationTypeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// A null element name is passed because SerializeContent only adds content inside the
			// element this class opens.
			m_baseTypeSerializer = BaseRequestTypeSerializer.GetInstance(null, xmlNamespace);
		}
		public override void Serialize(XmlWriter writer, CreateUserConfigurationType value)
		{
			// if inner type, write the element
			if (m_name != null) {
				// With a null m_name no wrapper is written, so the caller must already have an
				// open element for the content to land in.
				writer.WriteStartElement(XmlHelper.GetPrefix(m_namespace), m_name, m_namespace);
			}

			// serialize base type
			m_baseTypeSerializer.SerializeContent(writer, value);

			// serialize element properties
			if (value.UserConfiguration != null) {
				// Fetched again on each call with a fixed element name, so the field only holds
				// the most recently fetched instance.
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
