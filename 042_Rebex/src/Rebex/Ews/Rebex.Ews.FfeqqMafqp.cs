/*
 * Writes a DeclineItemType by optionally opening a wrapper element and passing the graph to the
 * well-known response-object serializer, which writes all of its content. The nested serializer is
 * fetched once per instance, and instances are shared through SerializerCache.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Ews
{
	internal class DeclineItemTypeSerializer : XmlSerializer<DeclineItemType>
	{
		private WellKnownResponseObjectTypeSerializer wellKnownResponseSerializer;

		public static DeclineItemTypeSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			DeclineItemTypeSerializer declineItemTypeSerializer = SerializerCache.GetInstance<DeclineItemTypeSerializer>(xmlNamespace + "/" + elementName);
			if (declineItemTypeSerializer == null)
			{
				declineItemTypeSerializer = new DeclineItemTypeSerializer(elementName, xmlNamespace);
				SerializerCache.PutInstance(declineItemTypeSerializer);
			}
			return declineItemTypeSerializer;
		}

		public DeclineItemTypeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			wellKnownResponseSerializer = WellKnownResponseObjectTypeSerializer.GetSerializer(null, xmlNamespace);
		}

		public override void Serialize(XmlWriter writer, DeclineItemType graph)
		{
			// When ElementName is null no element is opened or closed, and the content is written
			// straight into whatever element the caller currently has open.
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
