/*
 * Writes a get-message-tracking-report request as XML. It opens an optional wrapper element,
 * writes the base request content, then writes its fields in a fixed order. Some fields are
 * written unconditionally, some only when non-null, and ReturnQueueEvents only when its Specified
 * flag is set. Tracking properties are grouped under one Properties container element. Instances
 * come from the GetInstance cache, which is keyed by namespace and element name.
 */
using System.Xml;

using Rebex.Net.Serialization;

namespace Rebex.Net.Ews.Serialization
{
	internal class GetMessageTrackingReportRequestTypeSerializer : XmlSerializer<GetMessageTrackingReportRequestType>
	{
		private BaseRequestTypeSerializer m_baseTypeSerializer;
		private EmailAddressTypeSerializer m_emailAddressSerializer;
		private TrackingPropertyTypeSerializer m_trackingPropertySerializer;

		public static GetMessageTrackingReportRequestTypeSerializer GetInstance(string elementName, string xmlNamespace)
		{
			GetMessageTrackingReportRequestTypeSerializer instance = (GetMessageTrackingReportRequestTypeSerializer)GetInstance(xmlNamespace + "/" + elementName);
			if (instance == null) {
				instance = new GetMessageTrackingReportRequestTypeSerializer(elementName, xmlNamespace);
				RegisterInstance(instance);
			}
			return instance;
		}

		public GetMessageTrackingReportRequestTypeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Bound once with a null name so that only base content goes into the element that
			// Serialize opens.
			m_baseTypeSerializer = BaseRequestTypeSerializer.GetInstance(null, xmlNamespace);
		}
        public override void Serialize(XmlWriter writer, GetMessageTrackingReportRequestType value)
		{
			// if inner type, write the element
			if (m_name != null) {
				writer.WriteStartElement(XmlHelper.GetPrefix(m_namespace), m_name, m_namespace);
			}

			// serialize base type
			m_baseTypeSerializer.SerializeContent(writer, value);

			// serialize element properties
			XmlWriterHelper.WriteString(writer, value.Scope, "Scope", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlElementForm.Qualified);
			// ReportTemplate has no Specified flag, so it is passed to WriteEnum on every call.
			XmlWriterHelper.WriteEnum(writer, value.ReportTemplate, "ReportTemplate", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlElementForm.Qualified);
			if (value.RecipientFilter != null) {
				// The shared email serializer is fetched under the RecipientFilter name, and the
				// field keeps only that instance.
				m_emailAddressSerializer = EmailAddressTypeSerializer.GetInstance("RecipientFilter", "http://schemas.microsoft.com/exchange/services/2006/messages");
				m_emailAddressSerializer.Serialize(writer, value.RecipientFilter);
			}
			XmlWriterHelper.WriteString(writer, value.MessageTrackingReportId, "MessageTrackingReportId", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlElementForm.Qualified);
			// A false flag leaves out the ReturnQueueEvents element, even though the boolean
			// itself holds a value.
			if (value.ReturnQueueEventsSpecified) {
				XmlWriterHelper.WriteBoolean(writer, value.ReturnQueueEvents, "ReturnQueueEvents", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlElementForm.Qualified);
			}
			XmlWriterHelper.WriteString(writer, value.DiagnosticsLevel, "DiagnosticsLevel", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlElementForm.Qualified);
			// A null list writes nothing, while an empty list writes an empty Properties element.
			// The container uses the fixed prefix "m".
			if (value.Properties != null) {
				writer.WriteStartElement("m", "Properties", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (TrackingPropertyType property in value.Properties) {
					// Each property is written as a TrackingPropertyType element.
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
