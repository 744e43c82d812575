/*
 * Writes a SuppressReadReceiptType by forwarding the graph straight to the response-object
 * serializer's SerializeContent, with no intermediate well-known or smart-response layer,
 * optionally inside a wrapper element. The instance is cached per namespace and element name.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Ews
{
	internal class SuppressReadReceiptTypeSerializer : XmlSerializer<SuppressReadReceiptType>
	{
		private ResponseObjectTypeSerializer responseObjectSerializer;

		public static SuppressReadReceiptTypeSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			// The lookup and the insertion are separate calls, so a miss constructs a new
			// instance, which also fetches the response-object serializer, before it is stored.
			SuppressReadReceiptTypeSerializer suppressReadReceiptTypeSerializer = SerializerCache.GetInstance<SuppressReadReceiptTypeSerializer>(xmlNamespace + "/" + elementName);
			if (suppressReadReceiptTypeSerializer == null)
			{
				suppressReadReceiptTypeSerializer = new SuppressReadReceiptTypeSerializer(elementName, xmlNamespace);
				SerializerCache.PutInstance(suppressReadReceiptTypeSerializer);
			}
			return suppressReadReceiptTypeSerializer;
		}

		public SuppressReadReceiptTypeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseObjectSerializer = ResponseObjectTypeSerializer.GetSerializer(null, xmlNamespace);
		}

		public override void Serialize(XmlWriter writer, SuppressReadReceiptType graph)
		{
			if (base.ElementName != null)
			{
				writer.WriteStartElement(EwsNamespaces.GetPrefix(base.XmlNamespace), base.ElementName, base.XmlNamespace);
			}
			responseObjectSerializer.SerializeContent(writer, graph);
			if (base.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
