/*
 * Builds an ItemInfoRequest from XML. ItemShape is read as one object by a response-shape
 * serializer. ItemIds is collected into a BaseItemId array that can mix occurrence ids,
 * recurring-master ids, recurring-master id ranges and plain item ids. All other children go to
 * the unknown-element serializer with the request. Serializer instances are shared per element
 * name through XmlSerializerCache.
 */
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Ews
{
	internal class ItemInfoRequestXmlSerializer : EwsXmlSerializer<ItemInfoRequest>
	{
		private UnknownElementSerializer unknownElementSerializer;
		private ItemResponseShapeXmlSerializer itemShapeSerializer;
		private OccurrenceItemIdXmlSerializer occurrenceItemIdSerializer;
		private RecurringMasterItemIdXmlSerializer recurringMasterItemIdSerializer;
		private RecurringMasterItemIdRangesXmlSerializer recurringMasterItemIdRangesSerializer;
		private ItemIdXmlSerializer itemIdSerializer;

		/// <summary>
		/// Returns the cached serializer for the element name and only creates and registers one
		/// when none is found.
		/// </summary>
		public static ItemInfoRequestXmlSerializer Create(string elementName)
		{
			ItemInfoRequestXmlSerializer serializer = XmlSerializerCache.Get<ItemInfoRequestXmlSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new ItemInfoRequestXmlSerializer(elementName);
				XmlSerializerCache.Add(serializer);
			}
			return serializer;
		}

		public ItemInfoRequestXmlSerializer(string elementName) : base(elementName)
		{
			unknownElementSerializer = UnknownElementSerializer.Create(null);
		}

		public override void ReadContent(XmlReader reader, ItemInfoRequest value)
		{
			if (BeginElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ItemShape":
							itemShapeSerializer = ItemResponseShapeXmlSerializer.Create("ItemShape");
							// ItemShape is read through a subtree reader so the shape serializer
							// cannot read past the element. A second ItemShape replaces the first.
							value.ItemShape = itemShapeSerializer.ReadObject(reader.ReadSubtree());
							SkipToEndElement(reader, "ItemShape");
							break;

						case "ItemIds":
							XmlReader itemIdsReader = reader.ReadSubtree();
							// Entries keep document order regardless of kind. For example,
							// RecurringMasterItemId then ItemId gives index 0 as the master id and
							// index 1 as the item id. Unmatched child names are skipped without
							// being stored.
							List<BaseItemId> itemIds = new List<BaseItemId>();
							while (CanRead(itemIdsReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (itemIdsReader.LocalName)
									{
										case "OccurrenceItemId":
											occurrenceItemIdSerializer = OccurrenceItemIdXmlSerializer.Create("OccurrenceItemId");
											itemIds.Add(occurrenceItemIdSerializer.ReadObject(itemIdsReader.ReadSubtree()));
											SkipToEndElement(reader, "OccurrenceItemId");
											break;
										case "RecurringMasterItemId":
											recurringMasterItemIdSerializer = RecurringMasterItemIdXmlSerializer.Create("RecurringMasterItemId");
											itemIds.Add(recurringMasterItemIdSerializer.ReadObject(itemIdsReader.ReadSubtree()));
											SkipToEndElement(reader, "RecurringMasterItemId");
											break;
										case "RecurringMasterItemIdRanges":
											recurringMasterItemIdRangesSerializer = RecurringMasterItemIdRangesXmlSerializer.Create("RecurringMasterItemIdRanges");
											itemIds.Add(recurringMasterItemIdRangesSerializer.ReadObject(itemIdsReader.ReadSubtree()));
											SkipToEndElement(reader, "RecurringMasterItemIdRanges");
											break;
										case "ItemId":
											itemIdSerializer = ItemIdXmlSerializer.Create("ItemId");
											itemIds.Add(itemIdSerializer.ReadObject(itemIdsReader.ReadSubtree()));
											SkipToEndElement(reader, "ItemId");
											break;
									}
								}
								Advance(itemIdsReader);
							}
							// Even when no child matched, ItemIds is set to an empty array rather
							// than left null.
							value.ItemIds = itemIds.ToArray();
							break;

						default:
							// Unrecognised children are handed over together with the request
							// object, so the unknown-element serializer receives the target as
							// well as the reader.
							unknownElementSerializer.ReadUnknown(reader, value);
							break;
					}
				}

				if (ShouldAdvance)
					Advance(reader);
			}
			while (HasMoreContent(reader));
		}
	}
}
