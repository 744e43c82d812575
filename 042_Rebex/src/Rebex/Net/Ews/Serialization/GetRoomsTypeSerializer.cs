/*
 * Writes a get-rooms request as XML. It opens an optional wrapper element, writes the base request
 * content, and then writes the RoomList address when it is non-null. Instances are cached by
 * GetInstance under namespace and element name.
 */
using System.Xml;

using Rebex.Net.Serialization;

namespace Rebex.Net.Ews.Serialization
{
	internal class GetRoomsTypeSerializer : XmlSerializer<GetRoomsType>
	{
		private BaseRequestTypeSerializer m_baseTypeSerializer;
		private EmailAddressTypeSerializer m_emailAddressSerializer;

		public static GetRoomsTypeSerializer GetInstance(string elementName, string xmlNamespace)
		{
			GetRoomsTypeSerializer instance = (GetRoomsTypeSerializer)GetInstance(xmlNamespace + "/" + elementName);
			if (instance == null) {
				instance = new GetRoomsTypeSerializer(elementName, xmlNamespace);
				RegisterInstance(instance);
			}
			return instance;
		}

		public GetRoomsTypeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Bound with a null name, so only the base content is written inside the element this
			// class opens.
			m_baseTypeSerializer = BaseRequestTypeSerializer.GetInstance(null, xmlNamespace);
		}
		public override void Serialize(XmlWriter writer, GetRoomsType value)
		{
			// if inner type, write the element
			if (m_name != null) {
				// When m_name is null, no element is opened here, and the matching close below is
				// skipped as well.
				writer.WriteStartElement(XmlHelper.GetPrefix(m_namespace), m_name, m_namespace);
			}

			// serialize base type
			m_baseTypeSerializer.SerializeContent(writer, value);

			// serialize element properties
			if (value.RoomList != null) {
				// The address is written under the RoomList element name in the messages
				// namespace. A null RoomList writes no element.
				m_emailAddressSerializer = EmailAddressTypeSerializer.GetInstance("RoomList", "http://schemas.microsoft.com/exchange/services/2006/messages");
				m_emailAddressSerializer.Serialize(writer, value.RoomList);
			}

			// end element
			if (m_name != null) {
				writer.WriteEndElement();
			}

		}
	}
}
