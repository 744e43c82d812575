/*
 * Serializes a FindMessageTrackingReport request to XML. It writes the base-request members and
 * then the search fields in a fixed order. Plain strings are handed to XmlValueWriter with no null
 * check. Each address member is delegated to an EmailAddressSerializer under its own element name,
 * and date members are written only when their Specified flag is set. A trailing Properties list
 * goes item by item to a TrackingPropertySerializer.
 */
namespace Rebex.Net.Ews.ServiceLayer
{
	using System.Xml;

	/// <summary>
	/// XML serializer for the <b>FindMessageTrackingReport</b> request.
	/// </summary>
	internal class FindMessageTrackingReportSerializer : XmlObjectSerializer<FindMessageTrackingReportRequestType>
	{
		private const string MessagesNamespace = "http://schemas.microsoft.com/exchange/services/2006/messages";
		/// <summary>
		/// Namespace of the items inside the Properties wrapper.
		/// </summary>
		private const string TypesNamespace = "http://schemas.microsoft.com/exchange/services/2006/types";

		/// <summary>
		/// Created in the constructor with a null element name and used only for WriteMembers.
		/// </summary>
		private BaseRequestSerializer baseSerializer;
		/// <summary>
		/// One field serves all four address members; Write reassigns it before each use, so
		/// afterwards it holds the serializer for the last address written.
		/// </summary>
		private EmailAddressSerializer emailAddressSerializer;
		private TrackingPropertySerializer propertySerializer;

		/// <summary>
		/// Gets the cached serializer for the given element or creates a new one.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		/// <returns>XML serializer.</returns>
		public static FindMessageTrackingReportSerializer Create(string elementName, string elementNamespace)
		{
			// For example, the name "FindMessageTrackingReport" in namespace ns is cached under
			// "ns/FindMessageTrackingReport".
			FindMessageTrackingReportSerializer serializer = XmlSerializerCache.Get<FindMessageTrackingReportSerializer>(elementNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new FindMessageTrackingReportSerializer(elementName, elementNamespace);
				XmlSerializerCache.Add(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Initializes a new instance of the FindMessageTrackingReportSerializer class.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		public FindMessageTrackingReportSerializer(string elementName, string elementNamespace)
			: base(elementName, elementNamespace)
		{
			baseSerializer = BaseRequestSerializer.Create(null, elementNamespace);
		}

		/// <summary>
		/// Writes the request to the given XML writer.
		/// </summary>
		/// <param name="writer">XML writer.</param>
		/// <param name="value">Request to write.</param>
		public override void Write(XmlWriter writer, FindMessageTrackingReportRequestType value)
		{
			// With no element name, the fields are written into the writer's currently open
			// element.
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}

			// Base members come first, and the writes below set the element order of the output.
			baseSerializer.WriteMembers(writer, value);

			// Scope and Domain have no presence check here; they are always handed to WriteString.
			XmlValueWriter.WriteString(writer, value.Scope, "Scope", MessagesNamespace, XmlValueForm.Element);
			XmlValueWriter.WriteString(writer, value.Domain, "Domain", MessagesNamespace, XmlValueForm.Element);

			// Each address is written only when non-null, under an element named after the member
			// in the messages namespace, e.g. Sender.
			if (value.Sender != null)
			{
				emailAddressSerializer = EmailAddressSerializer.Create("Sender", MessagesNamespace);
				emailAddressSerializer.Write(writer, value.Sender);
			}

			if (value.PurportedSender != null)
			{
				emailAddressSerializer = EmailAddressSerializer.Create("PurportedSender", MessagesNamespace);
				emailAddressSerializer.Write(writer, value.PurportedSender);
			}

			if (value.Recipient != null)
			{
				emailAddressSerializer = EmailAddressSerializer.Create("Recipient", MessagesNamespace);
				emailAddressSerializer.Write(writer, value.Recipient);
			}

			XmlValueWriter.WriteString(writer, value.Subject, "Subject", MessagesNamespace, XmlValueForm.Element);

			// StartDateTime and EndDateTime are value types; each is emitted only when its own
			// Specified flag is true.
			if (value.StartDateTimeSpecified)
			{
				XmlValueWriter.WriteDateTime(writer, value.StartDateTime, "StartDateTime", MessagesNamespace, XmlValueForm.Element);
			}

			if (value.EndDateTimeSpecified)
			{
				XmlValueWriter.WriteDateTime(writer, value.EndDateTime, "EndDateTime", MessagesNamespace, XmlValueForm.Element);
			}

			XmlValueWriter.WriteString(writer, value.MessageId, "MessageId", MessagesNamespace, XmlValueForm.Element);

			// FederatedDeliveryMailbox uses the same EmailAddressSerializer pattern as the sender
			// and recipient members.
			if (value.FederatedDeliveryMailbox != null)
			{
				emailAddressSerializer = EmailAddressSerializer.Create("FederatedDeliveryMailbox", MessagesNamespace);
				emailAddressSerializer.Write(writer, value.FederatedDeliveryMailbox);
			}

			XmlValueWriter.WriteString(writer, value.DiagnosticsLevel, "DiagnosticsLevel", MessagesNamespace, XmlValueForm.Element);
			XmlValueWriter.WriteString(writer, value.ServerHint, "ServerHint", MessagesNamespace, XmlValueForm.Element);

			// A null Properties writes nothing, and an empty one writes an empty Properties
			// element.
			if (value.Properties != null)
			{
				writer.WriteStartElement("m", "Properties", MessagesNamespace);
				foreach (TrackingPropertyType property in value.Properties)
				{
					// Each item is written as a TrackingPropertyType element in the types
					// namespace.
					propertySerializer = TrackingPropertySerializer.Create("TrackingPropertyType",
						TypesNamespace);
					propertySerializer.Write(writer, property);
				}
				writer.WriteEndElement();
			}

			// Closes the wrapping element if one was opened.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
