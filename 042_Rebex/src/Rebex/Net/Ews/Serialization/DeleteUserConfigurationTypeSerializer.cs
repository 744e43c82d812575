/*
 * Writes a delete-user-configuration request as XML. It opens an optional wrapper element, adds
 * the base request content, then adds the UserConfigurationName child when it is non-null.
 * Instances are shared through the GetInstance cache, which is keyed by namespace and element
 * name. The base serializer is bound in the constructor.
 */
using System.Xml;

using Rebex.Net.Serialization;

namespace Rebex.Net.Ews.Serialization
{
	internal class DeleteUserConfigurationTypeSerializer : XmlSerializer<DeleteUserConfigurationType>
	{
		private BaseRequestTypeSerializer m_baseTypeSerializer;
		private UserConfigurationNameTypeSerializer m_userConfigurationNameSerializer;

		public static DeleteUserConfigurationTypeSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// On a cache miss a new instance is built and registered, so later calls with the same
			// namespace and name get that same object back.
			DeleteUserConfigurationTypeSerializer instance = (DeleteUserConfigurationTypeSerializer)GetInstance(xmlNamespace + "/" + elementName);
			if (instance == null) {
				instance = new DeleteUserConfigurationTypeSerializer(elementName, xmlNamespace);
				RegisterInstance(instance);
			}
			return instance;
		}

		public DeleteUserConfigurationTypeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Bound once per instance with a null name, so only base content is written into the
			// element that Serialize opens.
			m_baseTypeSerializer = BaseRequestTypeSerializer.GetInstance(null, xmlNamespace);
		}
		public override void Serialize(XmlWriter writer, DeleteUserConfigurationType value)
		{
			// if inner type, write the element
			if (m_name != null) {
				writer.WriteStartElement(XmlHelper.GetPrefix(m_namespace), m_name, m_namespace);
			}

			// serialize base type
			m_baseTypeSerializer.SerializeContent(writer, value);

			// serialize element properties
			if (value.UserConfigurationName != null) {
				// Skipped entirely when UserConfigurationName is null, so the request then has no
				// name child at all.
				m_userConfigurationNameSerializer = UserConfigurationNameTypeSerializer.GetInstance("UserConfigurationName", "http://schemas.microsoft.com/exchange/services/2006/messages");
				m_userConfigurationNameSerializer.Serialize(writer, value.UserConfigurationName);
			}

			// end element
			if (m_name != null) {
				writer.WriteEndElement();
			}

		}
	}
}
