/*
 * Reads the XML of a SendItem request into a SendItemRequest. It fills the ids of the items to
 * send, the folder to save them in and the SaveItemToFolder switch, and hands everything else to a
 * shared RequestReader. Each nested id or folder is parsed by a pooled reader for its type,
 * working on a subtree confined to that element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Rebex.Net.Ews
{
	/// <summary>
	/// Reads the <code>SendItem</code> operation in EWS.
	/// </summary>
	internal class SendItemRequestReader : XmlRequestElementReader<SendItemRequest>
	{
		private RequestReader _requestReader;
		private RecurringMasterItemIdReader _recurringMasterItemIdReader;
		private RecurringMasterItemIdRangesReader _recurringMasterItemIdRangesReader;
		private ItemIdReader _itemIdReader;
		private OccurrenceItemIdReader _occurrenceItemIdReader;
		private TargetFolderIdReader _savedItemFolderIdReader;

		/// <summary>
		/// Returns a new or recycled instance of the <code>SendItemRequestReader</code>.
		/// </summary>
		public static SendItemRequestReader CreateInstance(string elementName)
		{
			var instance = ReaderPool.GetAvailableInstance<SendItemRequestReader>(elementName);

			if (instance == null)
			{
				instance = new SendItemRequestReader(elementName);
				ReaderPool.AddAvailableInstance(instance);
			}

			return instance;
		}

		public SendItemRequestReader(string elementName)
			: base(elementName)
		{
			_requestReader = RequestReader.CreateInstance(null);
		}

		/// <summary>
		/// Fills value in place. Only element and attribute nodes are dispatched, and the loop runs
		/// until MoveToNextProperty returns false.
		/// </summary>
		public override void ReadProperties(XmlReader reader, SendItemRequest value)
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
							// Ids are kept in document order, and any of the four kinds may be
							// mixed. Children with other names are ignored, and an ItemIds element
							// with no recognised child yields an empty array.
							XmlReader itemIdsReader = reader.ReadSubtree();
							List<BaseItemId> itemIds = new List<BaseItemId>();

							while (ReadChild(itemIdsReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (itemIdsReader.LocalName)
									{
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

										case "ItemId":
											_itemIdReader = ItemIdReader.CreateInstance("ItemId");
											itemIds.Add(_itemIdReader.Read(itemIdsReader.ReadSubtree()));
											SkipElement(reader, "ItemId");
											break;

										case "OccurrenceItemId":
											_occurrenceItemIdReader = OccurrenceItemIdReader.CreateInstance("OccurrenceItemId");
											itemIds.Add(_occurrenceItemIdReader.Read(itemIdsReader.ReadSubtree()));
											SkipElement(reader, "OccurrenceItemId");
											break;
									}
								}

								Advance(itemIdsReader);
							}

							value.ItemIds = itemIds.ToArray();
							break;
						}

						case "SavedItemFolderId":
							_savedItemFolderIdReader = TargetFolderIdReader.CreateInstance("SavedItemFolderId");
							value.SavedItemFolderId = _savedItemFolderIdReader.Read(reader.ReadSubtree());
							SkipElement(reader, "SavedItemFolderId");
							break;

						case "SaveItemToFolder":
							// Parsed as xs:boolean text. There is no Specified companion, so when
							// the node is absent the property keeps whatever it already held.
							value.SaveItemToFolder = reader.ReadContentAsBoolean();
							break;

						default:
							// Names not handled above are read as base request properties.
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
