/*
 * Builds a FindItemRequest from the XML of a FindItem call. It reads the item shape, one of
 * several paging or calendar views, an optional grouping, restriction and sort order, the folders
 * to search, a query string and the traversal mode. Every other node goes to a shared
 * RequestReader. Single nested elements are parsed by a reader fetched from the pool for that
 * element's type, working on a subtree limited to the element. SkipElement then steps past the
 * element. SortOrder and ParentFolderIds are lists, so their children are read in a loop of their
 * own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Rebex.Net.Ews
{
	/// <summary>
	/// Reads the <code>FindItem</code> operation in EWS.
	/// </summary>
	internal class FindItemRequestReader : XmlRequestElementReader<FindItemRequest>
	{
		private RequestReader _requestReader;
		private ItemShapeReader _itemShapeReader;
		private FractionalPageItemViewReader _fractionalPageItemViewReader;
		private IndexedPageItemViewReader _indexedPageItemViewReader;
		private ContactsViewReader _contactsViewReader;
		private CalendarViewReader _calendarViewReader;
		private SeekToConditionPageItemViewReader _seekToConditionPageItemViewReader;
		private GroupByReader _groupByReader;
		private DistinguishedGroupByReader _distinguishedGroupByReader;
		private RestrictionReader _restrictionReader;
		private FieldOrderReader _fieldOrderReader;
		private DistinguishedFolderIdReader _distinguishedFolderIdReader;
		private FolderIdReader _folderIdReader;
		private QueryStringReader _queryStringReader;

		/// <summary>
		/// Pool lookup by element name; a reader is constructed and registered only when the pool
		/// returns null.
		/// </summary>
		public static FindItemRequestReader CreateInstance(string elementName)
		{
			FindItemRequestReader instance = ReaderPool.GetAvailableInstance<FindItemRequestReader>(elementName);

			if (instance == null)
			{
				instance = new FindItemRequestReader(elementName);
				ReaderPool.AddAvailableInstance(instance);
			}

			return instance;
		}

		public FindItemRequestReader(string elementName)
			: base(elementName)
		{
			_requestReader = RequestReader.CreateInstance(null);
		}

		/// <summary>
		/// Populates value in place. Only element and attribute nodes reach the switch. Advancing
		/// after a property depends on AdvanceAfterProperty, and the loop ends when
		/// MoveToNextProperty returns false.
		/// </summary>
		public override void ReadProperties(XmlReader reader, FindItemRequest value)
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
						case "ItemShape":
							_itemShapeReader = ItemShapeReader.CreateInstance("ItemShape");
							value.ItemShape = _itemShapeReader.Read(reader.ReadSubtree());
							SkipElement(reader, "ItemShape");
							break;

						// All five view elements write value.View, so if a request carries more
						// than one, the one read last is kept. GroupBy and DistinguishedGroupBy
						// share value.Grouping in the same way.
						case "FractionalPageItemView":
							_fractionalPageItemViewReader = FractionalPageItemViewReader.CreateInstance("FractionalPageItemView");
							value.View = _fractionalPageItemViewReader.Read(reader.ReadSubtree());
							SkipElement(reader, "FractionalPageItemView");
							break;

						case "IndexedPageItemView":
							_indexedPageItemViewReader = IndexedPageItemViewReader.CreateInstance("IndexedPageItemView");
							value.View = _indexedPageItemViewReader.Read(reader.ReadSubtree());
							SkipElement(reader, "IndexedPageItemView");
							break;

						case "ContactsView":
							_contactsViewReader = ContactsViewReader.CreateInstance("ContactsView");
							value.View = _contactsViewReader.Read(reader.ReadSubtree());
							SkipElement(reader, "ContactsView");
							break;

						case "CalendarView":
							_calendarViewReader = CalendarViewReader.CreateInstance("CalendarView");
							value.View = _calendarViewReader.Read(reader.ReadSubtree());
							SkipElement(reader, "CalendarView");
							break;

						case "SeekToConditionPageItemView":
							_seekToConditionPageItemViewReader = SeekToConditionPageItemViewReader.CreateInstance("SeekToConditionPageItemView");
							value.View = _seekToConditionPageItemViewReader.Read(reader.ReadSubtree());
							SkipElement(reader, "SeekToConditionPageItemView");
							break;

						case "GroupBy":
							_groupByReader = GroupByReader.CreateInstance("GroupBy");
							value.Grouping = _groupByReader.Read(reader.ReadSubtree());
							SkipElement(reader, "GroupBy");
							break;

						case "DistinguishedGroupBy":
							_distinguishedGroupByReader = DistinguishedGroupByReader.CreateInstance("DistinguishedGroupBy");
							value.Grouping = _distinguishedGroupByReader.Read(reader.ReadSubtree());
							SkipElement(reader, "DistinguishedGroupBy");
							break;

						case "Restriction":
							_restrictionReader = RestrictionReader.CreateInstance("Restriction");
							value.Restriction = _restrictionReader.Read(reader.ReadSubtree());
							SkipElement(reader, "Restriction");
							break;

						case "SortOrder":
						{
							// Only children named FieldOrder are read. Each one becomes one entry,
							// kept in document order. A SortOrder with no FieldOrder child yields
							// a zero-length array.
							XmlReader sortOrderReader = reader.ReadSubtree();
							List<FieldOrder> fieldOrders = new List<FieldOrder>();

							while (ReadChild(sortOrderReader))
							{
								if (reader.NodeType == XmlNodeType.Element && sortOrderReader.LocalName == "FieldOrder")
								{
									_fieldOrderReader = FieldOrderReader.CreateInstance("FieldOrder");
									fieldOrders.Add(_fieldOrderReader.Read(sortOrderReader.ReadSubtree()));
									SkipElement(reader, "FieldOrder");
								}

								Advance(sortOrderReader);
							}

							value.SortOrder = fieldOrders.ToArray();
							break;
						}

						case "ParentFolderIds":
						{
							// Distinguished folder ids and explicit folder ids may be mixed. Both
							// are stored as BaseFolderId in the order read, and children with
							// other names are dropped.
							XmlReader folderIdsReader = reader.ReadSubtree();
							List<BaseFolderId> folderIds = new List<BaseFolderId>();

							while (ReadChild(folderIdsReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (folderIdsReader.LocalName)
									{
										case "DistinguishedFolderId":
											_distinguishedFolderIdReader = DistinguishedFolderIdReader.CreateInstance("DistinguishedFolderId");
											folderIds.Add(_distinguishedFolderIdReader.Read(folderIdsReader.ReadSubtree()));
											SkipElement(reader, "DistinguishedFolderId");
											break;

										case "FolderId":
											_folderIdReader = FolderIdReader.CreateInstance("FolderId");
											folderIds.Add(_folderIdReader.Read(folderIdsReader.ReadSubtree()));
											SkipElement(reader, "FolderId");
											break;
									}
								}

								Advance(folderIdsReader);
							}

							value.ParentFolderIds = folderIds.ToArray();
							break;
						}

						case "QueryString":
							_queryStringReader = QueryStringReader.CreateInstance("QueryString");
							value.QueryString = _queryStringReader.Read(reader.ReadSubtree());
							SkipElement(reader, "QueryString");
							break;

						case "Traversal":
							// The text at the current node is mapped to an enum by
							// ItemQueryTraversalConverter. No Specified flag goes with it.
							string traversal = reader.ReadContentAsString();
							value.Traversal = ItemQueryTraversalConverter.Parse(traversal);
							break;

						default:
							// Names not listed above are handed over as base request properties.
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
