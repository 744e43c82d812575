/*
 * Writes a ReplyAllToItemType as EWS XML by optionally opening a wrapper element and handing the
 * whole graph to the shared smart-response serializer, so this type adds no fields of its own.
 * Instances are reused through SerializerCache, keyed by namespace and element name.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Ews
{
	internal class ReplyAllToItemTypeSerializer : XmlSerializer<ReplyAllToItemType>
	{
		private SmartResponseTypeSerializer smartResponseSerializer;

		public static ReplyAllToItemTypeSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			// With a null elementName the key becomes the namespace followed by a trailing slash,
			// because C# string concatenation treats null as empty.
			ReplyAllToItemTypeSerializer replyAllToItemTypeSerializer = SerializerCache.GetInstance<ReplyAllToItemTypeSerializer>(xmlNamespace + "/" + elementName);
			if (replyAllToItemTypeSerializer == null)
			{
				replyAllToItemTypeSerializer = new ReplyAllToItemTypeSerializer(elementName, xmlNamespace);
				SerializerCache.PutInstance(replyAllToItemTypeSerializer);
			}
			return replyAllToItemTypeSerializer;
		}

		public ReplyAllToItemTypeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			smartResponseSerializer = SmartResponseTypeSerializer.GetSerializer(null, xmlNamespace);
		}

		public override void Serialize(XmlWriter writer, ReplyAllToItemType graph)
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
