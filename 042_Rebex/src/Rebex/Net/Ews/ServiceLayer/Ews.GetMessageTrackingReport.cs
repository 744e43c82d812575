/*
 * Serializes a GetMessageTrackingReport request to XML. Like the other request serializers, it
 * opens its element and writes the base-request members first, then Scope, ReportTemplate, an
 * optional recipient filter, the report id, optional queue-event flag, diagnostics level and a
 * Properties list, in that order. Address and property items are delegated to child serializers
 * obtained through their Create methods.
 */
namespace Rebex.Net.Ews.ServiceLayer
{
	using System.Xml;

	/// <summary>
	/// XML serializer for the <b>GetMessageTrackingReport</b> request.
	/// </summary>
	internal class GetMessageTrackingReportSerializer : XmlObjectSerializer<GetMessageTrackingReportRequestType>
	{
		private const string MessagesNamespace = "http://schemas.microsoft.com/exchange/services/2006/messages";
		/// <summary>
		/// Namespace of the TrackingPropertyType items inside Properties.
		/// </summary>
		private const string TypesNamespace = "http://schemas.microsoft.com/exchange/services/2006/types";

		/// <summary>
		/// Built in the constructor with a null element name; only WriteMembers is called on it.
		/// </summary>
		private BaseRequestSerializer baseSerializer;
		/// <summary>
		/// Child serializers fetched inside Write; the fields keep the last instance used.
		/// </summary>
		private EmailAddressSerializer emailAddressSerializer;
		private TrackingPropertySerializer propertySerializer;

		/// <summary>
		/// Gets the cached serializer for the given element or creates a new one.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		/// <returns>XML serializer.</returns>
		public static GetMessageTrackingReportSerializer Create(string elementName, string elementNamespace)
		{
			// The key joins namespace and element name with a slash, e.g.
			// "ns/GetMessageTrackingReport".
			GetMessageTrackingReportSerializer serializer = XmlSerializerCache.Get<GetMessageTrackingReportSerializer>(elementNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new GetMessageTrackingReportSerializer(elementName, elementNamespace);
				XmlSerializerCache.Add(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Initializes a new instance of the GetMessageTrackingReportSerializer class.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		public GetMessageTrackingReportSerializer(string elementName, string elementNamespace)
			: base(elementName, elementNamespace)
		{
			baseSerializer = BaseRequestSerializer.Create(null, elementNamespace);
		}

		/// <summary>
		/// Writes the request to the given XML writer.
		/// </summary>
		/// <param name="writer">XML writer.</param>
		/// <param name="value">Request to write.</param>
		public override void Write(XmlWriter writer, GetMessageTrackingReportRequestType value)
		{
			// A null ElementName writes no wrapper, so the fields go into the currently open
			// element.
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}

			baseSerializer.WriteMembers(writer, value);

			XmlValueWriter.WriteString(writer, value.Scope, "Scope", MessagesNamespace, XmlValueForm.Element);
			// ReportTemplate has no Specified flag here, so it is always written, even when it
			// holds the enum's default value.
			XmlValueWriter.WriteEnum(writer, value.ReportTemplate, "ReportTemplate", MessagesNamespace, XmlValueForm.Element);

			// RecipientFilter is written as a RecipientFilter element in the messages namespace
			// only when non-null.
			if (value.RecipientFilter != null)
			{
				emailAddressSerializer = EmailAddressSerializer.Create("RecipientFilter", MessagesNamespace);
				emailAddressSerializer.Write(writer, value.RecipientFilter);
			}

			XmlValueWriter.WriteString(writer, value.MessageTrackingReportId, "MessageTrackingReportId", MessagesNamespace, XmlValueForm.Element);

			// ReturnQueueEvents appears only when its Specified flag is true; with the flag set,
			// false is written explicitly.
			if (value.ReturnQueueEventsSpecified)
			{
				XmlValueWriter.WriteBoolean(writer, value.ReturnQueueEvents, "ReturnQueueEvents", MessagesNamespace, XmlValueForm.Element);
			}

			XmlValueWriter.WriteString(writer, value.DiagnosticsLevel, "DiagnosticsLevel", MessagesNamespace, XmlValueForm.Element);

			// A null list writes nothing, and an empty list yields an empty Properties element.
			if (value.Properties != null)
			{
				writer.WriteStartElement("m", "Properties", MessagesNamespace);
				foreach (TrackingPropertyType property in value.Properties)
				{
					propertySerializer = TrackingPropertySerializer.Create("TrackingPropertyType",
						TypesNamespace);
					propertySerializer.Write(writer, property);
				}
				writer.WriteEndElement();
			}

			// Closes the wrapper only when it was opened above.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
