#nullable disable
using System.Xml;

namespace Rebex.Ews
{
	/// <summary>
	/// Represents a request message without parameters.
	/// </summary>
	internal class GetRoomListsRequestMessage : EwsMessage
	{
		/// <summary>
		/// Returns a cached instance of <see cref="GetRoomListsRequestMessage"/> or creates and caches a new one.
		/// </summary>
		/// <param name="elementName">Name of the element in XML message where to write this message payload.</param>
		/// <param name="elementNamespace">Namespace of the element in XML message where to write this message payload.</param>
		public static GetRoomListsRequestMessage GetOrCreate(string elementName, string elementNamespace)
		{
			// Same key format as above: namespace, slash, name, giving one shared instance per
			// pair.
			GetRoomListsRequestMessage message = EwsMessageCache.Find<GetRoomListsRequestMessage>(elementNamespace + "/" + elementName);
			if (message == null)
			{
				message = new GetRoomListsRequestMessage(elementName, elementNamespace);
				EwsMessageCache.Add(message);
			}
			return message;
		}

		/// <summary>
		/// Creates new instance of <see cref="GetRoomListsRequestMessage"/>.
		/// </summary>
		/// <param name="elementName">Name of the element in XML message where to write this message payload.</param>
		/// <param name="elementNamespace">Namespace of the element in XML message where to write this message payload.</param>
		public GetRoomListsRequestMessage(string elementName, string elementNamespace) : base(elementName, elementNamespace)
		{
		}

		/// <summary>
		/// Serializes this EWS message to its XML representation.
		/// </summary>
		/// <param name="writer">XML output of the serialization.</param>
		/// <param name="request">Underlying EWS request.</param>
		public void Save(XmlWriter writer, GetRoomListsRequest request)
		{
			// With a name set this writes an empty wrapping element, since the message has no
			// parameters; without one, nothing is written.
			if (ElementName != null)
			{
				writer.WriteStartElement(EwsNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}

			// Mirrors the check above so every start element gets its end element.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
