/*
 * Builds a DeleteItemRequest from XML: the ids of the items to delete, the disposal type, and
 * three optional settings, each paired with a Specified flag. Anything else goes to a shared
 * RequestReader. The reader comes from ReaderPool through CreateInstance. ReadProperties then
 * dispatches each element or attribute node by its local name until MoveToNextProperty returns
 * false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Rebex.Net.Ews
{
	/// <summary>
	/// Reads the <code>DeleteItem</code> operation in EWS.
	/// </summary>
	internal class DeleteItemRequestReader : XmlRequestElementReader<DeleteItemRequest>
	{
		/// <summary>
		/// The child reader fields below are reassigned from CreateInstance each time their element
		/// appears, so each one holds the reader fetched last. The RequestReader is the exception:
		/// it is created once in the constructor with a null element name.
		/// </summary>
		private RequestReader _requestReader;
		private OccurrenceItemIdReader _occurrenceItemIdReader;
		private ItemIdReader _itemIdReader;
		private RecurringMasterItemIdReader _recurringMasterItemIdReader;
		private RecurringMasterItemIdRangesReader _recurringMasterItemIdRangesReader;

		public static DeleteItemRequestReader CreateInstance(string elementName)
		{
			DeleteItemRequestReader instance = ReaderPool.GetAvailableInstance<DeleteItemRequestReader>(elementName);

			if (instance == null)
			{
				instance = new DeleteItemRequestReader(elementName);
				ReaderPool.AddAvailableInstance(instance);
			}

			return instance;
		}

		public DeleteItemRequestReader(string elementName)
			: base(elementName)
		{
			_requestReader = RequestReader.CreateInstance(null);
		}

		public override void ReadProperties(XmlReader reader, DeleteItemRequest value)
		{
			if (BeginRead(reader))
			{
				Advance(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ItemIds":
						{
							// Each recognised id is parsed from its own subtree and appended in
							// document order. An ItemIds element without recognised children
							// yields a zero-length array, never null.
							XmlReader itemIdsReader = reader.ReadSubtree();
							List<BaseItemId> itemIds = new List<BaseItemId>();

							while (ReadChild(itemIdsReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (itemIdsReader.LocalName)
									{
										case "OccurrenceItemId":
											_occurrenceItemIdReader = OccurrenceItemIdReader.CreateInstance("OccurrenceItemId");
											itemIds.Add(_occurrenceItemIdReader.Read(itemIdsReader.ReadSubtree()));
											SkipElement(reader, "OccurrenceItemId");
											break;

										case "ItemId":
											_itemIdReader = ItemIdReader.CreateInstance("ItemId");
											itemIds.Add(_itemIdReader.Read(itemIdsReader.ReadSubtree()));
											SkipElement(reader, "ItemId");
											break;

										case "RecurringMasterItemId":
											_recurringMasterItemIdReader = RecurringMasterItemIdReader.CreateInstance("RecurringMasterItemId");
											itemIds.Add(_recurringMasterItemIdReader.Read(itemIdsReader.ReadSubtree()));
											SkipElement(reader, "RecurringMasterItemId");
											break;

										case "RecurringMasterItemIdRanges":
											_recurringMasterItemIdRangesReader = RecurringMasterItemIdRangesReader.CreateInstance("RecurringMasterItemIdRanges");
											itemIds.Add(_recurringMasterItemIdRangesReader.Read(itemIdsReader.ReadSubtree()));
											SkipElement(reader, "RecurringMasterItemIdRanges");
											break;
									}
								}

								Advance(itemIdsReader);
							}

							value.ItemIds = itemIds.ToArray();
							break;
						}

						case "DeleteType":
						{
							// DisposalTypeConverter maps the text to the enum. Unlike the three
							// options that follow, no Specified flag is set, so when this node is
							// absent the property keeps whatever value it already had.
							string deleteType = reader.ReadContentAsString();
							value.DeleteType = DisposalTypeConverter.Parse(deleteType);
							break;
						}

						case "SendMeetingCancellations":
						{
							string sendMeetingCancellations = reader.ReadContentAsString();
							value.SendMeetingCancellations = SendCancellationsModeConverter.Parse(sendMeetingCancellations);
							// The flag records that the option came from the request, so a parsed
							// value can be told apart from the enum's default left in place when
							// the option is absent.
							value.SendMeetingCancellationsSpecified = true;
							break;
						}

						case "AffectedTaskOccurrences":
						{
							string affectedTaskOccurrences = reader.ReadContentAsString();
							value.AffectedTaskOccurrences = AffectedTaskOccurrencesConverter.Parse(affectedTaskOccurrences);
							value.AffectedTaskOccurrencesSpecified = true;
							break;
						}

						case "SuppressReadReceipts":
							// ReadContentAsBoolean follows xs:boolean, accepting "true", "false",
							// "1" and "0"; other text makes the read fail before the flag is set.
							value.SuppressReadReceipts = reader.ReadContentAsBoolean();
							value.SuppressReadReceiptsSpecified = true;
							break;

						default:
							// Any name this switch does not list, element or attribute, is treated
							// as a base request property.
							_requestReader.ReadBaseProperty(reader, value);
							break;
					}
				}

				if (AdvanceAfterProperty)
				{
					Advance(reader);
				}
			}
			while (MoveToNextProperty(reader));
		}
	}
}
