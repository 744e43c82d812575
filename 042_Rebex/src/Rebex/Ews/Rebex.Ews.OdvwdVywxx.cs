/*
 * Writes an AcceptItemType as EWS XML, with an optional wrapper element, by delegating all content
 * to the cached well-known response-object serializer. That serializer in turn forwards to the
 * response-object serializer.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Ews
{
	internal class AcceptItemTypeSerializer : XmlSerializer<AcceptItemType>
	{
		private WellKnownResponseObjectTypeSerializer wellKnownResponseSerializer;

		public static AcceptItemTypeSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			AcceptItemTypeSerializer acceptItemTypeSerializer = SerializerCache.GetInstance<AcceptItemTypeSerializer>(xmlNamespace + "/" + elementName);
			if (acceptItemTypeSerializer == null)
			{
				acceptItemTypeSerializer = new AcceptItemTypeSerializer(elementName, xmlNamespace);
				SerializerCache.PutInstance(acceptItemTypeSerializer);
			}
			return acceptItemTypeSerializer;
		}

		public AcceptItemTypeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Fetched with a null element name so it contributes content only; the wrapper, if
			// there is one, comes from this serializer's own ElementName.
			wellKnownResponseSerializer = WellKnownResponseObjectTypeSerializer.GetSerializer(null, xmlNamespace);
		}

		public override void Serialize(XmlWriter writer, AcceptItemType graph)
		{
			if (base.ElementName != null)
			{
				writer.WriteStartElement(EwsNamespaces.GetPrefix(base.XmlNamespace), base.ElementName, base.XmlNamespace);
			}
			wellKnownResponseSerializer.Serialize(writer, graph);
			if (base.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
