/*
 * Writes a ForwardItemType by delegating its content to the shared smart-response serializer,
 * optionally inside an element named by ElementName in XmlNamespace. The type contributes no
 * fields beyond those the smart-response serializer writes.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Ews
{
	internal class ForwardItemTypeSerializer : XmlSerializer<ForwardItemType>
	{
		private SmartResponseTypeSerializer smartResponseSerializer;

		public static ForwardItemTypeSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			ForwardItemTypeSerializer forwardItemTypeSerializer = SerializerCache.GetInstance<ForwardItemTypeSerializer>(xmlNamespace + "/" + elementName);
			if (forwardItemTypeSerializer == null)
			{
				forwardItemTypeSerializer = new ForwardItemTypeSerializer(elementName, xmlNamespace);
				SerializerCache.PutInstance(forwardItemTypeSerializer);
			}
			return forwardItemTypeSerializer;
		}

		public ForwardItemTypeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Resolved in the constructor, so creating this serializer also creates or fetches the
			// smart-response serializer and, through it, the smart-response base serializer.
			smartResponseSerializer = SmartResponseTypeSerializer.GetSerializer(null, xmlNamespace);
		}

		public override void Serialize(XmlWriter writer, ForwardItemType graph)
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
