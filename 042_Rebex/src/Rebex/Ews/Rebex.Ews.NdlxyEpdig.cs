/*
 * Writes a WellKnownResponseObjectType by optionally opening a wrapper element and passing the
 * graph to the response-object serializer's SerializeContent method. The accept and decline
 * serializers in this namespace reach it with a null element name, so for them it adds no element
 * and only forwards the content.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Ews
{
	internal class WellKnownResponseObjectTypeSerializer : XmlSerializer<WellKnownResponseObjectType>
	{
		private ResponseObjectTypeSerializer responseObjectSerializer;

		public static WellKnownResponseObjectTypeSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			WellKnownResponseObjectTypeSerializer wellKnownResponseObjectTypeSerializer = SerializerCache.GetInstance<WellKnownResponseObjectTypeSerializer>(xmlNamespace + "/" + elementName);
			if (wellKnownResponseObjectTypeSerializer == null)
			{
				wellKnownResponseObjectTypeSerializer = new WellKnownResponseObjectTypeSerializer(elementName, xmlNamespace);
				SerializerCache.PutInstance(wellKnownResponseObjectTypeSerializer);
			}
			return wellKnownResponseObjectTypeSerializer;
		}

		public WellKnownResponseObjectTypeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseObjectSerializer = ResponseObjectTypeSerializer.GetSerializer(null, xmlNamespace);
		}

		public override void Serialize(XmlWriter writer, WellKnownResponseObjectType graph)
		{
			if (base.ElementName != null)
			{
				writer.WriteStartElement(EwsNamespaces.GetPrefix(base.XmlNamespace), base.ElementName, base.XmlNamespace);
			}
			// The graph is passed unchanged; any wrapper element is the one opened above, since
			// the inner serializer was created without an element name.
			responseObjectSerializer.SerializeContent(writer, graph);
			if (base.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
