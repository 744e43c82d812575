/*
 * Writes a SmartResponseBaseType by handing the graph to the response-object serializer's
 * SerializeContent, optionally within a wrapper element. It is the bottom of the smart-response
 * chain: the reply, reply-all, forward and cancel serializers reach it through the smart-response
 * serializer, with each level passing a null element name.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Ews
{
	internal class SmartResponseBaseTypeSerializer : XmlSerializer<SmartResponseBaseType>
	{
		private ResponseObjectTypeSerializer responseObjectSerializer;

		public static SmartResponseBaseTypeSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			SmartResponseBaseTypeSerializer smartResponseBaseTypeSerializer = SerializerCache.GetInstance<SmartResponseBaseTypeSerializer>(xmlNamespace + "/" + elementName);
			if (smartResponseBaseTypeSerializer == null)
			{
				smartResponseBaseTypeSerializer = new SmartResponseBaseTypeSerializer(elementName, xmlNamespace);
				SerializerCache.PutInstance(smartResponseBaseTypeSerializer);
			}
			return smartResponseBaseTypeSerializer;
		}

		public SmartResponseBaseTypeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			responseObjectSerializer = ResponseObjectTypeSerializer.GetSerializer(null, xmlNamespace);
		}

		public override void Serialize(XmlWriter writer, SmartResponseBaseType graph)
		{
			if (base.ElementName != null)
			{
				writer.WriteStartElement(EwsNamespaces.GetPrefix(base.XmlNamespace), base.ElementName, base.XmlNamespace);
			}
			// No fields of this type are written here beyond what SerializeContent emits for the
			// same graph.
			responseObjectSerializer.SerializeContent(writer, graph);
			if (base.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
