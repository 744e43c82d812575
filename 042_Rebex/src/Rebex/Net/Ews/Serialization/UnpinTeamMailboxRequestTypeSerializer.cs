/*
 * Writes an unpin-team-mailbox request as XML. It opens an optional wrapper element, writes the
 * base request content, then writes the EmailAddress child when it is non-null. GetInstance caches
 * instances per namespace and element name.
 */
using System.Xml;

using Rebex.Net.Serialization;

namespace Rebex.Net.Ews.Serialization
{
	internal class UnpinTeamMailboxRequestTypeSerializer : XmlSerializer<UnpinTeamMailboxRequestType>
	{
		private BaseRequestTypeSerializer m_baseTypeSerializer;
		private EmailAddressTypeSerializer m_emailAddressSerializer;

		public static UnpinTeamMailboxRequestTypeSerializer GetInstance(string elementName, string xmlNamespace)
		{
			UnpinTeamMailboxRequestTypeSerializer instance = (UnpinTeamMailboxRequestTypeSerializer)GetInstance(xmlNamespace + "/" + elementName);
			if (instance == null) {
				instance = new UnpinTeamMailboxRequestTypeSerializer(elementName, xmlNamespace);
				RegisterInstance(instance);
			}
			return instance;
		}

		public UnpinTeamMailboxRequestTypeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Bound with a null name, so only base content goes into the element that Serialize
			// opens.
			m_baseTypeSerializer = BaseRequestTypeSerializer.GetInstance(null, xmlNamespace);
		}
		public override void Serialize(XmlWriter writer, UnpinTeamMailboxRequestType value)
		{
			// if inner type, write the element
			if (m_name != null) {
				// With a null m_name no wrapper is written, so the caller's open element receives
				// the content.
				writer.WriteStartElement(XmlHelper.GetPrefix(m_namespace), m_name, m_namespace);
			}

			// serialize base type
			m_baseTypeSerializer.SerializeContent(writer, value);

			// serialize element properties
			if (value.EmailAddress != null) {
				// The address is written under the EmailAddress name in the messages namespace,
				// and the field keeps the fetched instance.
				m_emailAddressSerializer = EmailAddressTypeSerializer.GetInstance("EmailAddress", "http://schemas.microsoft.com/exchange/services/2006/messages");
				m_emailAddressSerializer.Serialize(writer, value.EmailAddress);
			}

			// end element
			if (m_name != null) {
				writer.WriteEndElement();
			}

		}
	}
}
