/*
 * Writes a get-service-configuration request as XML. It opens an optional wrapper element and
 * writes the base request content. It then writes three children in order: the ActingAs address,
 * the RequestedConfiguration list, and the ConfigurationRequestDetails. Each child is written only
 * when non-null. GetInstance caches instances per namespace and element name.
 */
using System.Xml;

using Rebex.Net.Serialization;

namespace Rebex.Net.Ews.Serialization
{
	internal class GetServiceConfigurationTypeSerializer : XmlSerializer<GetServiceConfigurationType>
	{
		private BaseRequestTypeSerializer m_baseTypeSerializer;
		private EmailAddressTypeSerializer m_emailAddressSerializer;
		private ConfigurationRequestDetailsTypeSerializer m_requestDetailsSerializer;

		public static GetServiceConfigurationTypeSerializer GetInstance(string elementName, string xmlNamespace)
		{
			GetServiceConfigurationTypeSerializer instance = (GetServiceConfigurationTypeSerializer)GetInstance(xmlNamespace + "/" + elementName);
			if (instance == null) {
				instance = new GetServiceConfigurationTypeSerializer(elementName, xmlNamespace);
				RegisterInstance(instance);
			}
			return instance;
		}

		public GetServiceConfigurationTypeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Bound with a null name so that only base content goes into this class's element.
			m_baseTypeSerializer = BaseRequestTypeSerializer.GetInstance(null, xmlNamespace);
		}
		public override void Serialize(XmlWriter writer, GetServiceConfigurationType value)
		{
			// if inner type, write the element
			if (m_name != null) {
				writer.WriteStartElement(XmlHelper.GetPrefix(m_namespace), m_name, m_namespace);
			}

			// serialize base type
			m_baseTypeSerializer.SerializeContent(writer, value);

			// serialize element properties
			if (value.ActingAs != null) {
				// Fetched per call under the ActingAs name, and the field keeps only that
				// instance.
				m_emailAddressSerializer = EmailAddressTypeSerializer.GetInstance("ActingAs", "http://schemas.microsoft.com/exchange/services/2006/messages");
				m_emailAddressSerializer.Serialize(writer, value.ActingAs);
			}
			// A null list writes nothing, while an empty list writes an empty
			// RequestedConfiguration element with the fixed prefix "m".
			if (value.RequestedConfiguration != null) {
				writer.WriteStartElement("m", "RequestedConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (ServiceConfigurationType configuration in value.RequestedConfiguration) {
					// Each enum value becomes its own ConfigurationName element. For example, a
					// list of two values yields two ConfigurationName children in list order.
					XmlWriterHelper.WriteEnum(writer, configuration, "ConfigurationName", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlElementForm.Qualified);
				}
				writer.WriteEndElement();
			}
			// The details object is written after the configuration list, so the child order is
			// ActingAs, RequestedConfiguration, ConfigurationRequestDetails.
			if (value.ConfigurationRequestDetails != null) {
				m_requestDetailsSerializer = ConfigurationRequestDetailsTypeSerializer.GetInstance("ConfigurationRequestDetails", "http://schemas.microsoft.com/exchange/services/2006/messages");
				m_requestDetailsSerializer.Serialize(writer, value.ConfigurationRequestDetails);
			}

			// end element
			if (m_name != null) {
				writer.WriteEndElement();
			}

		}
	}
}
