/*
 * Writes a get-room-lists request as XML. Inside an optional wrapper element it writes only the
 * base request content.
 */
using System.Xml;

using Rebex.Net.Serialization;

namespace Rebex.Net.Ews.Serialization
{
	internal class GetRoomListsTypeSerializer : XmlSerializer<GetRoomListsType>
	{
		private BaseRequestTypeSerializer m_baseTypeSerializer;

		public static GetRoomListsTypeSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// The lookup key is "namespace/elementName". A miss builds and registers a new
			// instance for later calls.
			GetRoomListsTypeSerializer instance = (GetRoomListsTypeSerializer)GetInstance(xmlNamespace + "/" + elementName);
			if (instance == null) {
				instance = new GetRoomListsTypeSerializer(elementName, xmlNamespace);
				RegisterInstance(instance);
			}
			return instance;
		}

		public GetRoomListsTypeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Bound with a null name, so its content goes straight into this class's element.
			m_baseTypeSerializer = BaseRequestTypeSerializer.GetInstance(null, xmlNamespace);
		}
		public override void Serialize(XmlWriter writer, GetRoomListsType value)
		{
			// if inner type, write the element
			if (m_name != null) {
				// A null m_name means the caller supplies the enclosing element and only base
				// content is written.
				writer.WriteStartElement(XmlHelper.GetPrefix(m_namespace), m_name, m_namespace);
			}

			// serialize base type
			m_baseTypeSerializer.SerializeContent(writer, value);

			// end element
			if (m_name != null) {
				writer.WriteEndElement();
			}

		}
	}
}
