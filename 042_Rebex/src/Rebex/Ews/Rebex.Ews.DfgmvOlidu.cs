/*
 * Writes a ReplyToItemType as EWS XML by opening an optional wrapper element and passing the
 * entire graph to the smart-response serializer, which writes every field. The serializer itself
 * is cached in SerializerCache under its namespace and element name.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Ews
{
	internal class ReplyToItemTypeSerializer : XmlSerializer<ReplyToItemType>
	{
		private SmartResponseTypeSerializer smartResponseSerializer;

		public static ReplyToItemTypeSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			ReplyToItemTypeSerializer replyToItemTypeSerializer = SerializerCache.GetInstance<ReplyToItemTypeSerializer>(xmlNamespace + "/" + elementName);
			if (replyToItemTypeSerializer == null)
			{
				replyToItemTypeSerializer = new ReplyToItemTypeSerializer(elementName, xmlNamespace);
				SerializerCache.PutInstance(replyToItemTypeSerializer);
			}
			return replyToItemTypeSerializer;
		}

		public ReplyToItemTypeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// The inner serializer is requested with a null element name, so it opens no element
			// of its own and its fields land inside the element this class opens.
			smartResponseSerializer = SmartResponseTypeSerializer.GetSerializer(null, xmlNamespace);
		}

		public override void Serialize(XmlWriter writer, ReplyToItemType graph)
		{
			if (base.ElementName != null)
			{
				writer.WriteStartElement(EwsNamespaces.GetPrefix(base.XmlNamespace), base.ElementName, base.XmlNamespace);
			}
			smartResponseSerializer.Serialize(writer, graph);
			if (base.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
