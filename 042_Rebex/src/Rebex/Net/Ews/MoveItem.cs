/*
 * Reads the request properties that MoveItem and CopyItem have in common: the destination folder,
 * the list of item ids and the ReturnNewItemIds option. Other nodes are left to a shared
 * RequestReader. MoveItemRequestReader and CopyItemRequestReader each hold one
 * BaseMoveCopyItemRequestReader, taken from the pool with a null element name. They hand it every
 * element or attribute node, passing their own request object as the base request type. All three
 * readers are obtained through CreateInstance, which reuses a pooled instance or registers a new
 * one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Rebex.Net.Ews
{
	/// <summary>
	/// Reads the parts shared by the <code>MoveItem</code> and
	/// <code>CopyItem</code> operations in EWS.
	/// </summary>
	internal class BaseMoveCopyItemRequestReader : XmlRequestElementReader<BaseMoveCopyItemRequest>
	{
		/// <summary>
		/// Receives every property that is not ToFolderId, ItemIds or ReturnNewItemIds.
		/// </summary>
		private RequestReader _requestReader;
		private TargetFolderIdReader _toFolderIdReader;
		private OccurrenceItemIdReader _occurrenceItemIdReader;
		private RecurringMasterItemIdReader _recurringMasterItemIdReader;
		private ItemIdReader _itemIdReader;
		private RecurringMasterItemIdRangesReader _recurringMasterItemIdRangesReader;

		/// <summary>
		/// Returns the pooled reader for elementName, constructing and registering one when the
		/// pool has none.
		/// </summary>
		public static BaseMoveCopyItemRequestReader CreateInstance(string elementName)
		{
			BaseMoveCopyItemRequestReader instance = ReaderPool.GetAvailableInstance<BaseMoveCopyItemRequestReader>(elementName);

			if (instance == null)
			{
				instance = new BaseMoveCopyItemRequestReader(elementName);
				ReaderPool.AddAvailableInstance(instance);
			}

			return instance;
		}

		public BaseMoveCopyItemRequestReader(string elementName)
			: base(elementName)
		{
			_requestReader = RequestReader.CreateInstance(null);
		}

		public override void ReadProperties(XmlReader reader, BaseMoveCopyItemRequest value)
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
						case "ToFolderId":
							_toFolderIdReader = TargetFolderIdReader.CreateInstance("ToFolderId");
							value.ToFolderId = _toFolderIdReader.Read(reader.ReadSubtree());
							SkipElement(reader, "ToFolderId");
							break;

						case "ItemIds":
						{
							// The four id kinds may appear in any mix. Each is appended in
							// document order, other names add nothing, and an empty list still
							// produces a zero-length array.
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

										case "RecurringMasterItemId":
											_recurringMasterItemIdReader = RecurringMasterItemIdReader.CreateInstance("RecurringMasterItemId");
											itemIds.Add(_recurringMasterItemIdReader.Read(itemIdsReader.ReadSubtree()));
											SkipElement(reader, "RecurringMasterItemId");
											break;

										case "ItemId":
											_itemIdReader = ItemIdReader.CreateInstance("ItemId");
											itemIds.Add(_itemIdReader.Read(itemIdsReader.ReadSubtree()));
											SkipElement(reader, "ItemId");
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

						case "ReturnNewItemIds":
							// An empty element such as <ReturnNewItemIds/> leaves both the value
							// and its Specified flag unchanged.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// Example: " 1 " trims to "1" and gives true. "0" gives false
								// without calling Convert. "TRUE" reaches Convert and gives true.
								// "yes" makes Convert.ToBoolean throw a FormatException.
								string text = reader.Value.Trim();
								// Convert.ToBoolean takes only "True" or "False" in any letter
								// case. The xs:boolean values "1" and "0" are recognised before
								// it is called.
								value.ReturnNewItemIds = text == "1"
									|| (text != "0" && Convert.ToBoolean(text));
								// Reached only after parsing succeeded, so a failed conversion
								// leaves the flag as it was.
								value.ReturnNewItemIdsSpecified = true;
							}
							break;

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

	/// <summary>
	/// Reads the <code>MoveItem</code> operation in EWS.
	/// </summary>
	internal class MoveItemRequestReader : XmlRequestElementReader<MoveItemRequest>
	{
		/// <summary>
		/// Does all the property work; this class has no properties of its own to read.
		/// </summary>
		private BaseMoveCopyItemRequestReader _moveCopyItemRequestReader;

		public static MoveItemRequestReader CreateInstance(string elementName)
		{
			MoveItemRequestReader instance = ReaderPool.GetAvailableInstance<MoveItemRequestReader>(elementName);

			if (instance == null)
			{
				instance = new MoveItemRequestReader(elementName);
				ReaderPool.AddAvailableInstance(instance);
			}

			return instance;
		}

		public MoveItemRequestReader(string elementName)
			: base(elementName)
		{
			_moveCopyItemRequestReader = BaseMoveCopyItemRequestReader.CreateInstance(null);
		}

		public override void ReadProperties(XmlReader reader, MoveItemRequest value)
		{
			if (BeginRead(reader))
			{
				Advance(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// MoveItemRequest is passed where a BaseMoveCopyItemRequest is expected, so
					// the shared reader fills the inherited properties directly on this object.
					_moveCopyItemRequestReader.ReadProperties(reader, value);
				}

				if (AdvanceAfterProperty)
				{
					Advance(reader);
				}
			}
			while (MoveToNextProperty(reader));
		}
	}

	/// <summary>
	/// Reads the <code>CopyItem</code> operation in EWS.
	/// </summary>
	internal class CopyItemRequestReader : XmlRequestElementReader<CopyItemRequest>
	{
		/// <summary>
		/// Same delegation as MoveItemRequestReader, with CopyItemRequest in place of
		/// MoveItemRequest.
		/// </summary>
		private BaseMoveCopyItemRequestReader _moveCopyItemRequestReader;

		public static CopyItemRequestReader CreateInstance(string elementName)
		{
			CopyItemRequestReader instance = ReaderPool.GetAvailableInstance<CopyItemRequestReader>(elementName);

			if (instance == null)
			{
				instance = new CopyItemRequestReader(elementName);
				ReaderPool.AddAvailableInstance(instance);
			}

			return instance;
		}

		public CopyItemRequestReader(string elementName)
			: base(elementName)
		{
			_moveCopyItemRequestReader = BaseMoveCopyItemRequestReader.CreateInstance(null);
		}

		public override void ReadProperties(XmlReader reader, CopyItemRequest value)
		{
			if (BeginRead(reader))
			{
				Advance(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Every element or attribute node goes to the shared reader; this class has no
					// switch of its own.
					_moveCopyItemRequestReader.ReadProperties(reader, value);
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
