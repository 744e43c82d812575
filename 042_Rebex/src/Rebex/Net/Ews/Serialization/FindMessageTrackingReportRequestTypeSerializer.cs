/*
 * Writes a find-message-tracking-report request as XML. It opens an optional wrapper element,
 * writes the base request content, then writes the request's fields in a fixed order and closes
 * the wrapper. Strings go through XmlWriterHelper. Nullable address objects go through
 * EmailAddressTypeSerializer, and each of them is fetched under its own element name. Dates are
 * written only when their Specified flag is set. The Properties list is wrapped in one container
 * element.
 */
using System.Xml;

using Rebex.Net.Serialization;

namespace Rebex.Net.Ews.Serialization
{
	internal class FindMessageTrackingReportRequestTypeSerializer : XmlSerializer<FindMessageTrackingReportRequestType>
	{
		private BaseRequestTypeSerializer m_baseTypeSerializer;
		private EmailAddressTypeSerializer m_emailAddressSerializer;
		private TrackingPropertyTypeSerializer m_trackingPropertySerializer;

		public static FindMessageTrackingReportRequestTypeSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// Instances are cached under "namespace/elementName", so each distinct element name
			// gets its own serializer object.
			FindMessageTrackingReportRequestTypeSerializer instance = (FindMessageTrackingReportRequestTypeSerializer)GetInstance(xmlNamespace + "/" + elementName);
			if (instance == null) {
				instance = new FindMessageTrackingReportRequestTypeSerializer(elementName, xmlNamespace);
				RegisterInstance(instance);
			}
			return instance;
		}

		public FindMessageTrackingReportRequestTypeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Bound once with a null name; SerializeContent then adds only the base request
			// content into this class's element.
			m_baseTypeSerializer = BaseRequestTypeSerializer.GetInstance(null, xmlNamespace);
		}
		/// <summary>
		/// The sequence of writes below fixes the order of child elements in the output, so moving
		/// a line changes the document that is produced.
		/// </summary>
		public override void Serialize(XmlWriter writer, FindMessageTrackingReportRequestType value)
		{
			// if inner type, write the element
			if (m_name != null) {
				writer.WriteStartElement(XmlHelper.GetPrefix(m_namespace), m_name, m_namespace);
			}

			// serialize base type
			m_baseTypeSerializer.SerializeContent(writer, value);

			// serialize element properties
			XmlWriterHelper.WriteString(writer, value.Scope, "Scope", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlElementForm.Qualified);
			XmlWriterHelper.WriteString(writer, value.Domain, "Domain", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlElementForm.Qualified);
			// Sender, PurportedSender, Recipient and FederatedDeliveryMailbox all reuse the one
			// m_emailAddressSerializer field. Each call fetches the serializer for its own element
			// name, so the field ends up holding whichever was fetched last.
			if (value.Sender != null) {
				m_emailAddressSerializer = EmailAddressTypeSerializer.GetInstance("Sender", "http://schemas.microsoft.com/exchange/services/2006/messages");
				m_emailAddressSerializer.Serialize(writer, value.Sender);
			}
			if (value.PurportedSender != null) {
				m_emailAddressSerializer = EmailAddressTypeSerializer.GetInstance("PurportedSender", "http://schemas.microsoft.com/exchange/services/2006/messages");
				m_emailAddressSerializer.Serialize(writer, value.PurportedSender);
			}
			if (value.Recipient != null) {
				m_emailAddressSerializer = EmailAddressTypeSerializer.GetInstance("Recipient", "http://schemas.microsoft.com/exchange/services/2006/messages");
				m_emailAddressSerializer.Serialize(writer, value.Recipient);
			}
			XmlWriterHelper.WriteString(writer, value.Subject, "Subject", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlElementForm.Qualified);
			// StartDateTime is a value type, so the Specified flag decides whether it is sent. If
			// StartDateTimeSpecified is false, no StartDateTime element is written whatever the
			// date holds.
			if (value.StartDateTimeSpecified) {
				XmlWriterHelper.WriteDateTime(writer, value.StartDateTime, "StartDateTime", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlElementForm.Qualified);
			}
			if (value.EndDateTimeSpecified) {
				XmlWriterHelper.WriteDateTime(writer, value.EndDateTime, "EndDateTime", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlElementForm.Qualified);
			}
			XmlWriterHelper.WriteString(writer, value.MessageId, "MessageId", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlElementForm.Qualified);
			if (value.FederatedDeliveryMailbox != null) {
				m_emailAddressSerializer = EmailAddressTypeSerializer.GetInstance("FederatedDeliveryMailbox", "http://schemas.microsoft.com/exchange/services/2006/messages");
				m_emailAddressSerializer.Serialize(writer, value.FederatedDeliveryMailbox);
			}
			XmlWriterHelper.WriteString(writer, value.DiagnosticsLevel, "DiagnosticsLevel", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlElementForm.Qualified);
			XmlWriterHelper.WriteString(writer, value.ServerHint, "ServerHint", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlElementForm.Qualified);
			// A null list writes nothing. A non-null empty list still writes an empty Properties
			// element.
			if (value.Properties != null) {
				// The prefix here is the fixed "m" rather than the one XmlHelper.GetPrefix returns
				// for m_namespace.
				writer.WriteStartElement("m", "Properties", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (TrackingPropertyType property in value.Properties) {
					// Each item is written in the types namespace under the TrackingPropertyType
					// element name, inside the Properties container from the messages namespace.
					m_trackingPropertySerializer = TrackingPropertyTypeSerializer.GetInstance(
						"TrackingPropertyType",
						"http://schemas.microsoft.com/exchange/services/2006/types");
					m_trackingPropertySerializer.Serialize(writer, property);
				}
				writer.WriteEndElement();
			}

			// end element
			if (m_name != null) {
				writer.WriteEndElement();
			}

		}
	}
}
