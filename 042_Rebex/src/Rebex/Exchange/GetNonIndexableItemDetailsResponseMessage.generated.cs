/*
 * Writes a GetNonIndexableItemDetailsResponseMessageType. The shared response fields come first
 * from a ResponseMessage writer, then the optional details result. The ResponseMessage writer is
 * taken from the cache once in the constructor and kept for every later Write.
 */
using System.Xml;


namespace Rebex.Exchange { 
	internal class GetNonIndexableItemDetailsResponseMessage : XmlElementWriter<GetNonIndexableItemDetailsResponseMessageType> {

		private ResponseMessage m_responseMessageWriter;
		private NonIndexableItemDetailsResult m_nonIndexableItemDetailsResultNonIndexableItemDetailsResultWriter;

		public GetNonIndexableItemDetailsResponseMessage (string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			m_responseMessageWriter = ResponseMessage.Get (null, xmlNamespace);
		}

		public static new GetNonIndexableItemDetailsResponseMessage Get (string elementName, string xmlNamespace) {
			GetNonIndexableItemDetailsResponseMessage obj = ObjectCache.Get<GetNonIndexableItemDetailsResponseMessage>(xmlNamespace + "/" + elementName);
			if (obj == null) {
				obj = new GetNonIndexableItemDetailsResponseMessage(elementName, xmlNamespace);
				ObjectCache.Add (obj);
			}
			return obj;
		}

		public override void Write (XmlWriter writer, GetNonIndexableItemDetailsResponseMessageType value) {
			if (ElementName != null) writer.WriteStartElement (Globals.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			m_responseMessageWriter.Write (writer, value);
			// The NonIndexableItemDetails property is written under the element name
			// NonIndexableItemDetailsResult in the messages namespace, so the XML name differs
			// from the property name. When the property is null, the element is left out.
			if (value.NonIndexableItemDetails != null) {
				m_nonIndexableItemDetailsResultNonIndexableItemDetailsResultWriter = NonIndexableItemDetailsResult.Get ("NonIndexableItemDetailsResult", "http://schemas.microsoft.com/exchange/services/2006/messages");
				m_nonIndexableItemDetailsResultNonIndexableItemDetailsResultWriter.Write (writer, value.NonIndexableItemDetails);
			}
			if (ElementName != null) writer.WriteEndElement ();
		}
	}
}
