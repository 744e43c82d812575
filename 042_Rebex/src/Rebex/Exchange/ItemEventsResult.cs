/*
 * Item change-event results, reused through a shared cache and written as empty XML elements.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class ItemEventsResult: GetEventsResultBase
	{
		public ItemEventsResult(string itemId, string changeType)
			: base(itemId, changeType)
		{
		}

		public static ItemEventsResult Create(string itemId, string changeType)
		{
			// Lookup key is change type, slash, item id; a miss creates and caches one.
			ItemEventsResult cs = ResultCache.Find<ItemEventsResult>(changeType + "/" + itemId);
			if (cs == null)
			{
				cs = new ItemEventsResult(itemId, changeType);
				ResultCache.Add(cs);
			}
			return cs;
		}

		public void Dump(XmlWriter writer, EwsWriterState state)
		{
			// With no element name nothing is written.
			if (ElementName != null) writer.WriteStartElement(XmlNamespaceTools.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			if (ElementName != null) writer.WriteEndElement();
		}
	}
}
