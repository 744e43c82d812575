#nullable disable
using System.Xml;

namespace Rebex.Ews
{
	/// <summary>
	/// Represents a request message with an optional maximum number of returned entries.
	/// </summary>
	internal class GetRoomsRequestMessage : EwsMessage
	{
		/// <summary>
		/// Returns a cached instance of <see cref="GetRoomsRequestMessage"/> or creates and caches a new one.
		/// </summary>
		/// <param name="elementName">Name of the element in XML message where to write this message payload.</param>
		/// <param name="elementNamespace">Namespace of the element in XML message where to write this message payload.</param>
		public static GetRoomsRequestMessage GetOrCreate(string elementName, string elementNamespace)
		{
			// Key is namespace, slash, name, so one instance is shared per element name and
			// namespace pair.
			GetRoomsRequestMessage message = EwsMessageCache.Find<GetRoomsRequestMessage>(elementNamespace + "/" + elementName);
			if (message == null)
			{
				message = new GetRoomsRequestMessage(elementName, elementNamespace);
				EwsMessageCache.Add(message);
			}
			return message;
		}

		/// <summary>
		/// Creates new instance of <see cref="GetRoomsRequestMessage"/>.
		/// </summary>
		/// <param name="elementName">Name of the element in XML message where to write this message payload.</param>
		/// <param name="elementNamespace">Namespace of the element in XML message where to write this message payload.</param>
		public GetRoomsRequestMessage(string elementName, string elementNamespace) : base(elementName, elementNamespace)
		{
		}

		/// <summary>
		/// Serializes this EWS message to its XML representation.
		/// </summary>
		/// <param name="writer">XML output of the serialization.</param>
		/// <param name="request">Underlying EWS request.</param>
		public void Save(XmlWriter writer, GetRoomsRequest request)
		{
			// With no element name, no wrapping element is written and the payload goes into
			// whatever element the writer has open.
			if (ElementName != null)
			{
				writer.WriteStartElement(EwsNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}

			// The limit is written only when flagged as specified; otherwise the element is left
			// out entirely.
			if (request.MaxEntriesReturnedSpecified)
			{
				EwsUtil.WriteElementValue(writer, request.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", EwsValueFormat.Integer);
			}

			// Same condition as the start, keeping start and end elements balanced.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
