/*
 * Reads the XML elements of requests that add or remove instant-messaging contacts and groups, and
 * that fetch IM items and item lists, into request objects. Each reader class is obtained through
 * a static GetReader that looks in ElementReaderCache by element name and creates and adds a new
 * reader when none is found, so its fields persist across reads. ReadContent walks the element's
 * child nodes in one loop. Known local names fill item properties from text, from a nested reader
 * over a subtree, or from a list of child elements. Any other element or attribute goes to the
 * CommonElementReader fetched in the constructor.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Ews.ServerModel.Responses
{
	/// <summary>
	/// Fills a RemoveImGroupRequest; only GroupId is handled here, and every other element or
	/// attribute is passed to commonReader with the same item.
	/// </summary>
	internal class RemoveImGroupRequestReader : ElementReader<RemoveImGroupRequest>
	{
		/// <summary>
		/// Set once in the constructor and reused by every ReadContent call on this instance,
		/// including calls that come through the cache.
		/// </summary>
		private CommonElementReader commonReader;
		/// <summary>
		/// Reassigned from ItemIdReader.GetReader each time a GroupId element is met, so it holds
		/// the last reader used rather than one prepared up front.
		/// </summary>
		private ItemIdReader groupIdReader;
		/// <summary>
		/// Cache lookup keyed by element name: a hit returns the stored instance, and a miss builds
		/// one and adds it. Repeated calls with the same name therefore share one reader and its
		/// fields.
		/// </summary>
		public static RemoveImGroupRequestReader GetReader(string elementName)
		{
			RemoveImGroupRequestReader cached = ElementReaderCache.Find<RemoveImGroupRequestReader>(elementName);
			if (cached != null)
			{
				return cached;
			}
			RemoveImGroupRequestReader created = new RemoveImGroupRequestReader(elementName);
			ElementReaderCache.Add(created);
			return created;
		}

		public RemoveImGroupRequestReader(string elementName)
			: base(elementName)
		{
			commonReader = CommonElementReader.GetInstance(null);
		}

		/// <summary>
		/// Steps through the children of the current element until HasMoreContent returns false.
		/// The do-while form runs the body at least once, even for an element with no children.
		/// </summary>
		public override void ReadContent(XmlReader r, RemoveImGroupRequest item)
		{
			// When EnterElement returns true, one MoveNext runs before the loop, so the first pass
			// starts on the node after the current one.
			if (EnterElement(r))
				MoveNext(r);
			do
			{
				// Only element and attribute nodes are dispatched; text, whitespace and end-tag
				// nodes go straight to the advance step without touching item.
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
				{
					string name = r.LocalName;
					// The match uses LocalName, so a GroupId element with any namespace prefix is
					// accepted.
					if (name == "GroupId")
					{
						groupIdReader = ItemIdReader.GetReader("GroupId");
						// ReadSubtree limits the nested reader to this GroupId element and its
						// descendants. If a second GroupId appears, it overwrites the first.
						item.GroupId = groupIdReader.Read(r.ReadSubtree());
						// MarkRead is given the outer reader r and the same name that was passed
						// to GetReader.
						MarkRead(r, "GroupId");
					}
					else
					{
						commonReader.ReadElement(r, item);
					}
				}
				// The advance is conditional: when MoveAfterRead is false, the loop goes back to
				// HasMoreContent without calling MoveNext itself.
				if (MoveAfterRead)
					MoveNext(r);
			}
			while (HasMoreContent(r));
		}
	}

	/// <summary>
	/// Same layout as the group-removal reader: only GroupId is read through an ItemIdReader, and
	/// all other elements and attributes go to commonReader.
	/// </summary>
	internal class RemoveDistributionGroupFromImListRequestReader : ElementReader<RemoveDistributionGroupFromImListRequest>
	{
		private CommonElementReader commonReader;
		private ItemIdReader groupIdReader;
		public static RemoveDistributionGroupFromImListRequestReader GetReader(string elementName)
		{
			RemoveDistributionGroupFromImListRequestReader cached = ElementReaderCache.Find<RemoveDistributionGroupFromImListRequestReader>(elementName);
			if (cached != null)
			{
				return cached;
			}
			RemoveDistributionGroupFromImListRequestReader created = new RemoveDistributionGroupFromImListRequestReader(elementName);
			ElementReaderCache.Add(created);
			return created;
		}

		public RemoveDistributionGroupFromImListRequestReader(string elementName)
			: base(elementName)
		{
			commonReader = CommonElementReader.GetInstance(null);
		}

		public override void ReadContent(XmlReader r, RemoveDistributionGroupFromImListRequest item)
		{
			if (EnterElement(r))
				MoveNext(r);
			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
				{
					string name = r.LocalName;
					if (name == "GroupId")
					{
						groupIdReader = ItemIdReader.GetReader("GroupId");
						item.GroupId = groupIdReader.Read(r.ReadSubtree());
						MarkRead(r, "GroupId");
					}
					else
					{
						commonReader.ReadElement(r, item);
					}
				}
				if (MoveAfterRead)
					MoveNext(r);
			}
			while (HasMoreContent(r));
		}
	}

	/// <summary>
	/// Fills a RemoveContactFromImListRequest; ContactId is read through an ItemIdReader created
	/// under that name, and anything else falls to commonReader.
	/// </summary>
	internal class RemoveContactFromImListRequestReader : ElementReader<RemoveContactFromImListRequest>
	{
		private CommonElementReader commonReader;
		private ItemIdReader contactIdReader;
		public static RemoveContactFromImListRequestReader GetReader(string elementName)
		{
			RemoveContactFromImListRequestReader cached = ElementReaderCache.Find<RemoveContactFromImListRequestReader>(elementName);
			if (cached != null)
			{
				return cached;
			}
			RemoveContactFromImListRequestReader created = new RemoveContactFromImListRequestReader(elementName);
			ElementReaderCache.Add(created);
			return created;
		}

		public RemoveContactFromImListRequestReader(string elementName)
			: base(elementName)
		{
			commonReader = CommonElementReader.GetInstance(null);
		}

		public override void ReadContent(XmlReader r, RemoveContactFromImListRequest item)
		{
			if (EnterElement(r))
				MoveNext(r);
			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
				{
					string name = r.LocalName;
					if (name == "ContactId")
					{
						contactIdReader = ItemIdReader.GetReader("ContactId");
						item.ContactId = contactIdReader.Read(r.ReadSubtree());
						MarkRead(r, "ContactId");
					}
					else
					{
						commonReader.ReadElement(r, item);
					}
				}
				if (MoveAfterRead)
					MoveNext(r);
			}
			while (HasMoreContent(r));
		}
	}

	/// <summary>
	/// Fills a GetImItemsRequest from three container elements, ContactIds, GroupIds and
	/// ExtendedProperties, each turned into an array. A container that is absent leaves its
	/// property unchanged. A container with no recognised children yields a zero-length array, not
	/// null.
	/// </summary>
	internal class GetImItemsRequestReader : ElementReader<GetImItemsRequest>
	{
		private CommonElementReader commonReader;
		/// <summary>
		/// Each of these per-kind reader fields is refetched by GetReader whenever a child of that
		/// kind is met, so its value after a read is just the last reader used.
		/// </summary>
		private RecurringMasterItemIdReader recurringMasterItemIdReader;
		private RecurringMasterItemIdRangesReader recurringMasterItemIdRangesReader;
		private ItemIdReader itemIdReader;
		private OccurrenceItemIdReader occurrenceItemIdReader;
		private ExtendedPropertyReader extendedPropertyReader;
		public static GetImItemsRequestReader GetReader(string elementName)
		{
			GetImItemsRequestReader cached = ElementReaderCache.Find<GetImItemsRequestReader>(elementName);
			if (cached != null)
			{
				return cached;
			}
			GetImItemsRequestReader created = new GetImItemsRequestReader(elementName);
			ElementReaderCache.Add(created);
			return created;
		}

		public GetImItemsRequestReader(string elementName)
			: base(elementName)
		{
			commonReader = CommonElementReader.GetInstance(null);
		}

		public override void ReadContent(XmlReader r, GetImItemsRequest item)
		{
			if (EnterElement(r))
				MoveNext(r);
			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
				{
					string name = r.LocalName;
					if (name == "ContactIds")
					{
						// navigator is scoped to the ContactIds subtree; children are consumed
						// through it while HasMoreChildren holds, and the loop stops at the end of
						// the container.
						XmlReader navigator = r.ReadSubtree();
						List<BaseItemId> list = new List<BaseItemId>();
						while (HasMoreChildren(navigator))
						{
							if (r.NodeType == XmlNodeType.Element)
							{
								string childName = navigator.LocalName;
								// Four id kinds are recognised. A child with any other name adds
								// nothing, and MoveNext(navigator) still runs after it, so reading
								// goes on with the next sibling.
								if (childName == "RecurringMasterItemId")
								{
									recurringMasterItemIdReader = RecurringMasterItemIdReader.GetReader("RecurringMasterItemId");
									// Each nested Read result is cast to BaseItemId so the four id
									// kinds share one list; the C# cast throws
									// InvalidCastException if a result is not a BaseItemId.
									list.Add((BaseItemId)recurringMasterItemIdReader.Read(navigator.ReadSubtree()));
									MarkRead(r, "RecurringMasterItemId");
								}
								else if (childName == "RecurringMasterItemIdRanges")
								{
									recurringMasterItemIdRangesReader = RecurringMasterItemIdRangesReader.GetReader("RecurringMasterItemIdRanges");
									list.Add((BaseItemId)recurringMasterItemIdRangesReader.Read(navigator.ReadSubtree()));
									MarkRead(r, "RecurringMasterItemIdRanges");
								}
								else if (childName == "ItemId")
								{
									itemIdReader = ItemIdReader.GetReader("ItemId");
									list.Add((BaseItemId)itemIdReader.Read(navigator.ReadSubtree()));
									MarkRead(r, "ItemId");
								}
								else if (childName == "OccurrenceItemId")
								{
									occurrenceItemIdReader = OccurrenceItemIdReader.GetReader("OccurrenceItemId");
									list.Add((BaseItemId)occurrenceItemIdReader.Read(navigator.ReadSubtree()));
									MarkRead(r, "OccurrenceItemId");
								}
							}
							MoveNext(navigator);
						}
						// The list keeps document order. For example, ContactIds holding ItemId,
						// OccurrenceItemId and ItemId gives an array of three in that order. A
						// later ContactIds element replaces this array rather than appending to
						// it.
						item.ContactIds = list.ToArray();
					}
					else if (name == "GroupIds")
					{
						// Reads the same four id kinds as ContactIds into a separate list. The
						// checks run in a different order, but the names are distinct, so the
						// order does not change which reader handles a child.
						XmlReader navigator2 = r.ReadSubtree();
						List<BaseItemId> list2 = new List<BaseItemId>();
						while (HasMoreChildren(navigator2))
						{
							if (r.NodeType == XmlNodeType.Element)
							{
								string childName = navigator2.LocalName;
								if (childName == "RecurringMasterItemIdRanges")
								{
									recurringMasterItemIdRangesReader = RecurringMasterItemIdRangesReader.GetReader("RecurringMasterItemIdRanges");
									list2.Add((BaseItemId)recurringMasterItemIdRangesReader.Read(navigator2.ReadSubtree()));
									MarkRead(r, "RecurringMasterItemIdRanges");
								}
								else if (childName == "OccurrenceItemId")
								{
									occurrenceItemIdReader = OccurrenceItemIdReader.GetReader("OccurrenceItemId");
									list2.Add((BaseItemId)occurrenceItemIdReader.Read(navigator2.ReadSubtree()));
									MarkRead(r, "OccurrenceItemId");
								}
								else if (childName == "RecurringMasterItemId")
								{
									recurringMasterItemIdReader = RecurringMasterItemIdReader.GetReader("RecurringMasterItemId");
									list2.Add((BaseItemId)recurringMasterItemIdReader.Read(navigator2.ReadSubtree()));
									MarkRead(r, "RecurringMasterItemId");
								}
								else if (childName == "ItemId")
								{
									itemIdReader = ItemIdReader.GetReader("ItemId");
									list2.Add((BaseItemId)itemIdReader.Read(navigator2.ReadSubtree()));
									MarkRead(r, "ItemId");
								}
							}
							MoveNext(navigator2);
						}
						// Stored as a fresh array each time, so repeated GroupIds elements keep
						// only the last container's ids.
						item.GroupIds = list2.ToArray();
					}
					else if (name == "ExtendedProperties")
					{
						// Only ExtendedProperty children are collected; the reader returns
						// ExtendedPropertyType directly, so no cast is needed.
						XmlReader navigator3 = r.ReadSubtree();
						List<ExtendedPropertyType> list3 = new List<ExtendedPropertyType>();
						while (HasMoreChildren(navigator3))
						{
							if (r.NodeType == XmlNodeType.Element)
							{
								string childName = navigator3.LocalName;
								if (childName == "ExtendedProperty")
								{
									extendedPropertyReader = ExtendedPropertyReader.GetReader("ExtendedProperty");
									list3.Add(extendedPropertyReader.Read(navigator3.ReadSubtree()));
									MarkRead(r, "ExtendedProperty");
								}
							}
							MoveNext(navigator3);
						}
						// An ExtendedProperties element with no ExtendedProperty children leaves a
						// zero-length array here.
						item.ExtendedProperties = list3.ToArray();
					}
					else
					{
						commonReader.ReadElement(r, item);
					}
				}
				if (MoveAfterRead)
					MoveNext(r);
			}
			while (HasMoreContent(r));
		}
	}

	/// <summary>
	/// Fills a GetImItemListRequest; only ExtendedProperties is handled locally, collected child by
	/// child as in GetImItemsRequestReader, and the rest goes to commonReader.
	/// </summary>
	internal class GetImItemListRequestReader : ElementReader<GetImItemListRequest>
	{
		private CommonElementReader commonReader;
		private ExtendedPropertyReader extendedPropertyReader;
		public static GetImItemListRequestReader GetReader(string elementName)
		{
			GetImItemListRequestReader cached = ElementReaderCache.Find<GetImItemListRequestReader>(elementName);
			if (cached != null)
			{
				return cached;
			}
			GetImItemListRequestReader created = new GetImItemListRequestReader(elementName);
			ElementReaderCache.Add(created);
			return created;
		}

		public GetImItemListRequestReader(string elementName)
			: base(elementName)
		{
			commonReader = CommonElementReader.GetInstance(null);
		}

		public override void ReadContent(XmlReader r, GetImItemListRequest item)
		{
			if (EnterElement(r))
				MoveNext(r);
			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
				{
					string name = r.LocalName;
					if (name == "ExtendedProperties")
					{
						XmlReader navigator = r.ReadSubtree();
						List<ExtendedPropertyType> list = new List<ExtendedPropertyType>();
						while (HasMoreChildren(navigator))
						{
							if (r.NodeType == XmlNodeType.Element)
							{
								string childName = navigator.LocalName;
								if (childName == "ExtendedProperty")
								{
									extendedPropertyReader = ExtendedPropertyReader.GetReader("ExtendedProperty");
									list.Add(extendedPropertyReader.Read(navigator.ReadSubtree()));
									MarkRead(r, "ExtendedProperty");
								}
							}
							MoveNext(navigator);
						}
						// A repeated ExtendedProperties element replaces the earlier array.
						item.ExtendedProperties = list.ToArray();
					}
					else
					{
						commonReader.ReadElement(r, item);
					}
				}
				if (MoveAfterRead)
					MoveNext(r);
			}
			while (HasMoreContent(r));
		}
	}

	/// <summary>
	/// Fills an AddDistributionGroupToImListRequest from two text elements, SmtpAddress and
	/// DisplayName; nothing here uses a nested reader.
	/// </summary>
	internal class AddDistributionGroupToImListRequestReader : ElementReader<AddDistributionGroupToImListRequest>
	{
		private CommonElementReader commonReader;
		public static AddDistributionGroupToImListRequestReader GetReader(string elementName)
		{
			AddDistributionGroupToImListRequestReader cached = ElementReaderCache.Find<AddDistributionGroupToImListRequestReader>(elementName);
			if (cached != null)
			{
				return cached;
			}
			AddDistributionGroupToImListRequestReader created = new AddDistributionGroupToImListRequestReader(elementName);
			ElementReaderCache.Add(created);
			return created;
		}

		public AddDistributionGroupToImListRequestReader(string elementName)
			: base(elementName)
		{
			commonReader = CommonElementReader.GetInstance(null);
		}

		public override void ReadContent(XmlReader r, AddDistributionGroupToImListRequest item)
		{
			if (EnterElement(r))
				MoveNext(r);
			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
				{
					string name = r.LocalName;
					if (name == "SmtpAddress")
					{
						// For a self-closing element such as <SmtpAddress/> the property keeps its
						// previous value. Otherwise r.Read() moves onto the first child node and
						// that node's Value is taken. For example, <SmtpAddress>abc</SmtpAddress>
						// yields "abc". If the first child is a comment, its text is taken; if it
						// is an element, the result is an empty string.
						if (!r.IsEmptyElement)
						{
							r.Read();
							// After this, r sits on the text node, not the end tag, and the
							// MoveAfterRead step continues from that position.
							item.SmtpAddress = r.Value;
						}
					}
					else if (name == "DisplayName")
					{
						if (!r.IsEmptyElement)
						{
							r.Read();
							item.DisplayName = r.Value;
						}
					}
					else
					{
						commonReader.ReadElement(r, item);
					}
				}
				if (MoveAfterRead)
					MoveNext(r);
			}
			while (HasMoreContent(r));
		}
	}

	/// <summary>
	/// Fills an AddImGroupRequest; DisplayName is read as text in the same way as above, with a
	/// self-closing element leaving the property untouched.
	/// </summary>
	internal class AddImGroupRequestReader : ElementReader<AddImGroupRequest>
	{
		private CommonElementReader commonReader;
		public static AddImGroupRequestReader GetReader(string elementName)
		{
			AddImGroupRequestReader cached = ElementReaderCache.Find<AddImGroupRequestReader>(elementName);
			if (cached != null)
			{
				return cached;
			}
			AddImGroupRequestReader created = new AddImGroupRequestReader(elementName);
			ElementReaderCache.Add(created);
			return created;
		}

		public AddImGroupRequestReader(string elementName)
			: base(elementName)
		{
			commonReader = CommonElementReader.GetInstance(null);
		}

		public override void ReadContent(XmlReader r, AddImGroupRequest item)
		{
			if (EnterElement(r))
				MoveNext(r);
			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
				{
					string name = r.LocalName;
					if (name == "DisplayName")
					{
						if (!r.IsEmptyElement)
						{
							r.Read();
							item.DisplayName = r.Value;
						}
					}
					else
					{
						commonReader.ReadElement(r, item);
					}
				}
				if (MoveAfterRead)
					MoveNext(r);
			}
			while (HasMoreContent(r));
		}
	}

	/// <summary>
	/// Fills an AddImContactToGroupRequest; both ids share the single itemIdReader field, which is
	/// refetched under the matching element name before each read.
	/// </summary>
	internal class AddImContactToGroupRequestReader : ElementReader<AddImContactToGroupRequest>
	{
		private CommonElementReader commonReader;
		private ItemIdReader itemIdReader;
		public static AddImContactToGroupRequestReader GetReader(string elementName)
		{
			AddImContactToGroupRequestReader cached = ElementReaderCache.Find<AddImContactToGroupRequestReader>(elementName);
			if (cached != null)
			{
				return cached;
			}
			AddImContactToGroupRequestReader created = new AddImContactToGroupRequestReader(elementName);
			ElementReaderCache.Add(created);
			return created;
		}

		public AddImContactToGroupRequestReader(string elementName)
			: base(elementName)
		{
			commonReader = CommonElementReader.GetInstance(null);
		}

		public override void ReadContent(XmlReader r, AddImContactToGroupRequest item)
		{
			if (EnterElement(r))
				MoveNext(r);
			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
				{
					string name = r.LocalName;
					if (name == "ContactId")
					{
						// Fetching the reader under "ContactId" rather than reusing the field
						// matters here, because the same field may currently hold the reader
						// fetched for "GroupId".
						itemIdReader = ItemIdReader.GetReader("ContactId");
						item.ContactId = itemIdReader.Read(r.ReadSubtree());
						MarkRead(r, "ContactId");
					}
					else if (name == "GroupId")
					{
						itemIdReader = ItemIdReader.GetReader("GroupId");
						item.GroupId = itemIdReader.Read(r.ReadSubtree());
						MarkRead(r, "GroupId");
					}
					else
					{
						commonReader.ReadElement(r, item);
					}
				}
				if (MoveAfterRead)
					MoveNext(r);
			}
			while (HasMoreContent(r));
		}
	}

	/// <summary>
	/// Mirrors AddImContactToGroupRequestReader for RemoveImContactFromGroupRequest: the ContactId
	/// and GroupId elements each fill their property through the shared itemIdReader field.
	/// </summary>
	internal class RemoveImContactFromGroupRequestReader : ElementReader<RemoveImContactFromGroupRequest>
	{
		private CommonElementReader commonReader;
		private ItemIdReader itemIdReader;
		public static RemoveImContactFromGroupRequestReader GetReader(string elementName)
		{
			RemoveImContactFromGroupRequestReader cached = ElementReaderCache.Find<RemoveImContactFromGroupRequestReader>(elementName);
			if (cached != null)
			{
				return cached;
			}
			RemoveImContactFromGroupRequestReader created = new RemoveImContactFromGroupRequestReader(elementName);
			ElementReaderCache.Add(created);
			return created;
		}

		public RemoveImContactFromGroupRequestReader(string elementName)
			: base(elementName)
		{
			commonReader = CommonElementReader.GetInstance(null);
		}

		public override void ReadContent(XmlReader r, RemoveImContactFromGroupRequest item)
		{
			if (EnterElement(r))
				MoveNext(r);
			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
				{
					string name = r.LocalName;
					if (name == "ContactId")
					{
						// The reader is refetched by name on every ContactId, so the field's
						// earlier value from a GroupId element is never used for a contact id.
						itemIdReader = ItemIdReader.GetReader("ContactId");
						item.ContactId = itemIdReader.Read(r.ReadSubtree());
						MarkRead(r, "ContactId");
					}
					else if (name == "GroupId")
					{
						itemIdReader = ItemIdReader.GetReader("GroupId");
						item.GroupId = itemIdReader.Read(r.ReadSubtree());
						MarkRead(r, "GroupId");
					}
					else
					{
						commonReader.ReadElement(r, item);
					}
				}
				if (MoveAfterRead)
					MoveNext(r);
			}
			while (HasMoreContent(r));
		}
	}

	/// <summary>
	/// Fills an AddNewTelUriContactToGroupRequest from three text elements plus a GroupId read
	/// through an ItemIdReader; unmatched names go to commonReader.
	/// </summary>
	internal class AddNewTelUriContactToGroupRequestReader : ElementReader<AddNewTelUriContactToGroupRequest>
	{
		private CommonElementReader commonReader;
		private ItemIdReader groupIdReader;
		public static AddNewTelUriContactToGroupRequestReader GetReader(string elementName)
		{
			AddNewTelUriContactToGroupRequestReader cached = ElementReaderCache.Find<AddNewTelUriContactToGroupRequestReader>(elementName);
			if (cached != null)
			{
				return cached;
			}
			AddNewTelUriContactToGroupRequestReader created = new AddNewTelUriContactToGroupRequestReader(elementName);
			ElementReaderCache.Add(created);
			return created;
		}

		public AddNewTelUriContactToGroupRequestReader(string elementName)
			: base(elementName)
		{
			commonReader = CommonElementReader.GetInstance(null);
		}

		public override void ReadContent(XmlReader r, AddNewTelUriContactToGroupRequest item)
		{
			if (EnterElement(r))
				MoveNext(r);
			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
				{
					string name = r.LocalName;
					if (name == "TelUriAddress")
					{
						// For each of these three text elements, a self-closing element leaves its
						// property unchanged; otherwise the first child node's Value is stored as
						// is, with no trimming or validation.
						if (!r.IsEmptyElement)
						{
							r.Read();
							item.TelUriAddress = r.Value;
						}
					}
					else if (name == "ImContactSipUriAddress")
					{
						if (!r.IsEmptyElement)
						{
							r.Read();
							item.ImContactSipUriAddress = r.Value;
						}
					}
					else if (name == "ImTelephoneNumber")
					{
						if (!r.IsEmptyElement)
						{
							r.Read();
							item.ImTelephoneNumber = r.Value;
						}
					}
					else if (name == "GroupId")
					{
						// The GroupId reader is refetched on each occurrence, and a later GroupId
						// element overwrites the earlier one.
						groupIdReader = ItemIdReader.GetReader("GroupId");
						item.GroupId = groupIdReader.Read(r.ReadSubtree());
						MarkRead(r, "GroupId");
					}
					else
					{
						commonReader.ReadElement(r, item);
					}
				}
				if (MoveAfterRead)
					MoveNext(r);
			}
			while (HasMoreContent(r));
		}
	}

	/// <summary>
	/// Fills an AddNewImContactToGroupRequest from ImAddress and DisplayName text plus a GroupId
	/// subtree, using the same text and subtree handling as the readers above.
	/// </summary>
	internal class AddNewImContactToGroupRequestReader : ElementReader<AddNewImContactToGroupRequest>
	{
		private CommonElementReader commonReader;
		private ItemIdReader groupIdReader;
		public static AddNewImContactToGroupRequestReader GetReader(string elementName)
		{
			AddNewImContactToGroupRequestReader cached = ElementReaderCache.Find<AddNewImContactToGroupRequestReader>(elementName);
			if (cached != null)
			{
				return cached;
			}
			AddNewImContactToGroupRequestReader created = new AddNewImContactToGroupRequestReader(elementName);
			ElementReaderCache.Add(created);
			return created;
		}

		public AddNewImContactToGroupRequestReader(string elementName)
			: base(elementName)
		{
			commonReader = CommonElementReader.GetInstance(null);
		}

		public override void ReadContent(XmlReader r, AddNewImContactToGroupRequest item)
		{
			if (EnterElement(r))
				MoveNext(r);
			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
				{
					string name = r.LocalName;
					if (name == "ImAddress")
					{
						// An empty ImAddress element leaves the property as it was, so a caller
						// cannot tell it apart from an absent ImAddress.
						if (!r.IsEmptyElement)
						{
							r.Read();
							item.ImAddress = r.Value;
						}
					}
					else if (name == "DisplayName")
					{
						if (!r.IsEmptyElement)
						{
							r.Read();
							item.DisplayName = r.Value;
						}
					}
					else if (name == "GroupId")
					{
						// As in the other readers, the nested reader receives only the GroupId
						// subtree, and MarkRead then reports that name against the outer reader r.
						groupIdReader = ItemIdReader.GetReader("GroupId");
						item.GroupId = groupIdReader.Read(r.ReadSubtree());
						MarkRead(r, "GroupId");
					}
					else
					{
						commonReader.ReadElement(r, item);
					}
				}
				if (MoveAfterRead)
					MoveNext(r);
			}
			while (HasMoreContent(r));
		}
	}
}
