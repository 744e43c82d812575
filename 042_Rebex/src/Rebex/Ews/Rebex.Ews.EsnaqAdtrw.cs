/*
 * Writes a SmartResponseType: the fields shared with the smart-response base type come first, then
 * an optional NewBodyContent element. The base serializer is resolved once in the constructor,
 * while the body serializer is looked up from SerializerCache only when a body is present. The
 * reply, reply-all, forward and cancel serializers in this namespace delegate to this one with a
 * null element name.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Ews
{
	internal class SmartResponseTypeSerializer : XmlSerializer<SmartResponseType>
	{
		private SmartResponseBaseTypeSerializer smartResponseBaseSerializer;

		private BodyTypeSerializer bodySerializer;

		public static SmartResponseTypeSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			SmartResponseTypeSerializer smartResponseTypeSerializer = SerializerCache.GetInstance<SmartResponseTypeSerializer>(xmlNamespace + "/" + elementName);
			if (smartResponseTypeSerializer == null)
			{
				smartResponseTypeSerializer = new SmartResponseTypeSerializer(elementName, xmlNamespace);
				SerializerCache.PutInstance(smartResponseTypeSerializer);
			}
			return smartResponseTypeSerializer;
		}

		public SmartResponseTypeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			smartResponseBaseSerializer = SmartResponseBaseTypeSerializer.GetSerializer(null, xmlNamespace);
		}

		public override void Serialize(XmlWriter writer, SmartResponseType graph)
		{
			if (base.ElementName != null)
			{
				writer.WriteStartElement(EwsNamespaces.GetPrefix(base.XmlNamespace), base.ElementName, base.XmlNamespace);
			}
			smartResponseBaseSerializer.Serialize(writer, graph);
			// A null body leaves NewBodyContent out entirely; the element name and the types
			// namespace are fixed here, independent of the namespace this serializer was created
			// with.
			if (graph.NewBodyContent != null)
			{
				bodySerializer = BodyTypeSerializer.GetSerializer("NewBodyContent", "http://schemas.microsoft.com/exchange/services/2006/types");
				bodySerializer.Serialize(writer, graph.NewBodyContent);
			}
			if (base.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
