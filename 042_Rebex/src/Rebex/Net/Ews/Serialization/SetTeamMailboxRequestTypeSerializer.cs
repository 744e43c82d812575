/*
 * Writes a set-team-mailbox request as XML. It opens an optional wrapper element, writes the base
 * request content, then writes the EmailAddress child when it is non-null. SharePointSiteUrl and
 * State are always passed to their helpers, in that order. GetInstance caches instances per
 * namespace and element name.
 */
using System.Xml;

using Rebex.Net.Serialization;

namespace Rebex.Net.Ews.Serialization
{
	internal class SetTeamMailboxRequestTypeSerializer : XmlSerializer<SetTeamMailboxRequestType>
	{
		private BaseRequestTypeSerializer m_baseTypeSerializer;
		private EmailAddressTypeSerializer m_emailAddressSerializer;

		public static SetTeamMailboxRequestTypeSerializer GetInstance(string elementName, string xmlNamespace)
		{
			SetTeamMailboxRequestTypeSerializer instance = (SetTeamMailboxRequestTypeSerializer)GetInstance(xmlNamespace + "/" + elementName);
			if (instance == null) {
				instance = new SetTeamMailboxRequestTypeSerializer(elementName, xmlNamespace);
				RegisterInstance(instance);
			}
			return instance;
		}

		public SetTeamMailboxRequestTypeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Bound with a null name, so the base content goes straight into the element this
			// class opens.
			m_baseTypeSerializer = BaseRequestTypeSerializer.GetInstance(null, xmlNamespace);
		}
		public override void Serialize(XmlWriter writer, SetTeamMailboxRequestType value)
		{
			// if inner type, write the element
			if (m_name != null) {
				writer.WriteStartElement(XmlHelper.GetPrefix(m_namespace), m_name, m_namespace);
			}

			// serialize base type
			m_baseTypeSerializer.SerializeContent(writer, value);

			// serialize element properties
			if (value.EmailAddress != null) {
				// Fetched on each call under the EmailAddress name; a null address writes no
				// element.
				m_emailAddressSerializer = EmailAddressTypeSerializer.GetInstance("EmailAddress", "http://schemas.microsoft.com/exchange/services/2006/messages");
				m_emailAddressSerializer.Serialize(writer, value.EmailAddress);
			}
			// Both helper calls run whether or not EmailAddress was written, so their output
			// always follows any address element.
			XmlWriterHelper.WriteString(writer, value.SharePointSiteUrl, "SharePointSiteUrl", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlElementForm.Qualified);
			// State has no Specified flag, so WriteEnum receives its value on every call.
			XmlWriterHelper.WriteEnum(writer, value.State, "State", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlElementForm.Qualified);

			// end element
			if (m_name != null) {
				writer.WriteEndElement();
			}

		}
	}
}
