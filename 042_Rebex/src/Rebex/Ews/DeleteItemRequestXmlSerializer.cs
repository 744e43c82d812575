/*
 * Builds a DeleteItemRequest from XML. ItemIds is collected into an array that mixes four kinds of
 * item id in document order, each read by its own cached serializer. DeleteType,
 * SendMeetingCancellations, AffectedTaskOccurrences and SuppressReadReceipts are read from the
 * current node's text. Unrecognised children of the request are passed to the unknown-element
 * serializer with the request, and any field that occurs twice keeps its last value.
 */
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Ews
{
	/// <summary>
	/// Each typed serializer field holds the instance last returned by Create for its element name,
	/// and that instance is reused the next time the same child occurs.
	/// </summary>
	internal class DeleteItemRequestXmlSerializer : EwsXmlSerializer<DeleteItemRequest>
	{
		private UnknownElementSerializer unknownElementSerializer;
		private OccurrenceItemIdXmlSerializer occurrenceItemIdSerializer;
		private ItemIdXmlSerializer itemIdSerializer;
		private RecurringMasterItemIdXmlSerializer recurringMasterItemIdSerializer;
		private RecurringMasterItemIdRangesXmlSerializer recurringMasterItemIdRangesSerializer;

		public static DeleteItemRequestXmlSerializer Create(string elementName)
		{
			DeleteItemRequestXmlSerializer serializer = XmlSerializerCache.Get<DeleteItemRequestXmlSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new DeleteItemRequestXmlSerializer(elementName);
				XmlSerializerCache.Add(serializer);
			}
			return serializer;
		}

		public DeleteItemRequestXmlSerializer(string elementName) : base(elementName)
		{
			unknownElementSerializer = UnknownElementSerializer.Create(null);
		}

		public override void ReadContent(XmlReader reader, DeleteItemRequest value)
		{
			if (BeginElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ItemIds":
							XmlReader itemIdsReader = reader.ReadSubtree();
							// The list takes OccurrenceItemId, ItemId, RecurringMasterItemId and
							// RecurringMasterItemIdRanges entries as BaseItemId in the order they
							// appear. For example, ItemId followed by OccurrenceItemId gives an
							// array of two with the ItemId first. Children with other names add
							// nothing.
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
										case "ItemId":
											itemIdSerializer = ItemIdXmlSerializer.Create("ItemId");
											itemIds.Add(itemIdSerializer.ReadObject(itemIdsReader.ReadSubtree()));
											SkipToEndElement(reader, "ItemId");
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
									}
								}
								Advance(itemIdsReader);
							}
							// An ItemIds element without matching children gives an empty array,
							// not null.
							value.ItemIds = itemIds.ToArray();
							break;

						case "DeleteType":
							// DeleteType has no Specified flag, so nothing records whether it was
							// present; the three optional values below each set a flag once they
							// are read.
							value.DeleteType = DisposalTypeConverter.Parse(reader.ReadContentAsString());
							break;

						case "SendMeetingCancellations":
							value.SendMeetingCancellations = CalendarItemCreateOrDeleteOperationTypeConverter.Parse(reader.ReadContentAsString());
							value.SendMeetingCancellationsSpecified = true;
							break;

						case "AffectedTaskOccurrences":
							value.AffectedTaskOccurrences = AffectedTaskOccurrencesTypeConverter.Parse(reader.ReadContentAsString());
							value.AffectedTaskOccurrencesSpecified = true;
							break;

						case "SuppressReadReceipts":
							// ReadContentAsBoolean accepts the xs:boolean forms "true", "false",
							// "1" and "0", and throws a FormatException for other text.
							value.SuppressReadReceipts = reader.ReadContentAsBoolean();
							value.SuppressReadReceiptsSpecified = true;
							break;

						default:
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
