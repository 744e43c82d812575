/*
 * Writes one internet header as EWS XML: a HeaderName child element in the types namespace
 * followed by the header value as text, optionally inside a wrapper element. The serializer is
 * cached per namespace and element name and holds no nested serializers.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Ews
{
	internal class InternetHeaderTypeSerializer : XmlSerializer<InternetHeaderType>
	{
		public static InternetHeaderTypeSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			InternetHeaderTypeSerializer internetHeaderTypeSerializer = SerializerCache.GetInstance<InternetHeaderTypeSerializer>(xmlNamespace + "/" + elementName);
			if (internetHeaderTypeSerializer == null)
			{
				internetHeaderTypeSerializer = new InternetHeaderTypeSerializer(elementName, xmlNamespace);
				SerializerCache.PutInstance(internetHeaderTypeSerializer);
			}
			return internetHeaderTypeSerializer;
		}

		public InternetHeaderTypeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public override void Serialize(XmlWriter writer, InternetHeaderType graph)
		{
			if (base.ElementName != null)
			{
				writer.WriteStartElement(EwsNamespaces.GetPrefix(base.XmlNamespace), base.ElementName, base.XmlNamespace);
			}
			XmlElementWriter.WriteString(writer, graph.HeaderName, "HeaderName", "http://schemas.microsoft.com/exchange/services/2006/types", ElementFlags.WriteEmptyElement);
			// The value is written as text after the HeaderName child, so the two calls must stay
			// in this order to keep the name ahead of the value.
			XmlElementWriter.WriteText(writer, graph.Value);
			if (base.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
