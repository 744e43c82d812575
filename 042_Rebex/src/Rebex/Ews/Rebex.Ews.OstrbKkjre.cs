/*
 * Writes a CancelCalendarItemType by wrapping it in an optional element and handing the graph to
 * the smart-response serializer, which writes the base response fields and any new body content.
 * The instance is reused through SerializerCache.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Ews
{
	internal class CancelCalendarItemTypeSerializer : XmlSerializer<CancelCalendarItemType>
	{
		private SmartResponseTypeSerializer smartResponseSerializer;

		public static CancelCalendarItemTypeSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			CancelCalendarItemTypeSerializer cancelCalendarItemTypeSerializer = SerializerCache.GetInstance<CancelCalendarItemTypeSerializer>(xmlNamespace + "/" + elementName);
			if (cancelCalendarItemTypeSerializer == null)
			{
				cancelCalendarItemTypeSerializer = new CancelCalendarItemTypeSerializer(elementName, xmlNamespace);
				SerializerCache.PutInstance(cancelCalendarItemTypeSerializer);
			}
			return cancelCalendarItemTypeSerializer;
		}

		public CancelCalendarItemTypeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			smartResponseSerializer = SmartResponseTypeSerializer.GetSerializer(null, xmlNamespace);
		}

		public override void Serialize(XmlWriter writer, CancelCalendarItemType graph)
		{
			// Opening and closing the wrapper are guarded by the same ElementName test, and the
			// delegate writes in between.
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
