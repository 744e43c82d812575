/*
 * Turns the XML of an ArchiveItem request into an ArchiveItemRequest by filling its source folder
 * and its list of item ids, and passes every other element or attribute to a shared RequestReader
 * for the common request properties. ReadProperties walks the properties one at a time. Each
 * nested element is parsed by a reader for its type, working on a subtree confined to that
 * element, and SkipElement is then called with the element's name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Rebex.Net.Ews
{
	/// <summary>
	/// Reads the <code>ArchiveItem</code> operation in EWS.
	/// </summary>
	internal class ArchiveItemRequestReader : XmlRequestElementReader<ArchiveItemRequest>
	{
		private RequestReader _requestReader;
		private TargetFolderIdReader _archiveSourceFolderIdReader;
		private ItemIdReader _itemIdReader;
		private OccurrenceItemIdReader _occurrenceItemIdReader;
		private RecurringMasterItemIdReader _recurringMasterItemIdReader;
		private RecurringMasterItemIdRangesReader _recurringMasterItemIdRangesReader;

		/// <summary>
		/// Asks ReaderPool for an instance registered under elementName. Only when that returns
		/// null is a new reader constructed, and it is added to the pool before being returned.
		/// </summary>
		public static ArchiveItemRequestReader CreateInstance(string elementName)
		{
			ArchiveItemRequestReader instance = ReaderPool.GetAvailableInstance<ArchiveItemRequestReader>(elementName);

			if (instance == null)
			{
				instance = new ArchiveItemRequestReader(elementName);
				ReaderPool.AddAvailableInstance(instance);
			}

			return instance;
		}

		public ArchiveItemRequestReader(string elementName)
			: base(elementName)
		{
			_requestReader = RequestReader.CreateInstance(null);
		}

		/// <summary>
		/// Fills value in place. After the optional first Advance, the do-while handles the current
		/// node, advances when AdvanceAfterProperty is set, and stops once MoveToNextProperty
		/// returns false. Nodes that are neither elements nor attributes are never dispatched.
		/// </summary>
		public override void ReadProperties(XmlReader reader, ArchiveItemRequest value)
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
						case "ArchiveSourceFolderId":
							_archiveSourceFolderIdReader = TargetFolderIdReader.CreateInstance("ArchiveSourceFolderId");
							value.ArchiveSourceFolderId = _archiveSourceFolderIdReader.Read(reader.ReadSubtree());
							SkipElement(reader, "ArchiveSourceFolderId");
							break;

						case "ItemIds":
						{
							// Children are collected in document order and may mix the four id
							// kinds. A child with any other name adds nothing. With no recognised
							// child the property becomes an empty array rather than null, and a
							// second ItemIds element replaces the first list.
							XmlReader itemIdsReader = reader.ReadSubtree();
							List<BaseItemId> itemIds = new List<BaseItemId>();

							while (ReadChild(itemIdsReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (itemIdsReader.LocalName)
									{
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

						default:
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
