/*
 * Reads one conversation element from an XmlReader into a ConversationType, one child element at a
 * time. Initialize returns an instance looked up in ClassInstances by element name, creating and
 * registering one when none is found. DeserializeMembers loops over sibling nodes and dispatches
 * on each element's local name. Scalar members read their single text node and convert it, setting
 * a matching Specified flag where the property has one. List members open a subtree reader and
 * collect child values into arrays, and item id members hand their subtree to the matching id
 * deserializer. Moving the reader forward and deciding when to stop are left to the inherited
 * helpers HasContent, MoveNext, MoveNextAfterMember and HasMoreMembers.
 */
using System;
using System.Collections.Generic;
using System.Xml;

#pragma warning disable 1591 // missing XML comment

namespace Rebex.Mail.Ews
{
	// ConversationTypeDeserializer
	internal class ConversationTypeDeserializer : XmlDeserializer<ConversationType>
	{
		/// <summary>
		/// Each of these is reassigned from its Initialize call right before every use, so a field
		/// only holds the instance fetched last. itemIdDeserializer serves both ConversationId and
		/// ItemId elements, fetched under the matching element name each time.
		/// </summary>
		private ItemIdTypeDeserializer itemIdDeserializer;
		private RecurringMasterItemIdTypeDeserializer recurringMasterItemIdDeserializer;
		private RecurringMasterItemIdRangesTypeDeserializer recurringMasterItemIdRangesDeserializer;
		private OccurrenceItemIdTypeDeserializer occurrenceItemIdDeserializer;

		/// <summary>
		/// Only constructs and registers a new instance when the lookup for elementName returns
		/// null, so later calls can get the same deserializer back instead of building another.
		/// </summary>
		public static ConversationTypeDeserializer Initialize(string elementName)
		{
			ConversationTypeDeserializer returnValue = ClassInstances.Get<ConversationTypeDeserializer>(elementName);

			if (returnValue == null)
			{
				returnValue = new ConversationTypeDeserializer(elementName);
				ClassInstances.Put(returnValue);
			}

			return returnValue;
		}

		public ConversationTypeDeserializer(string elementName) 
			: base(elementName)
		{
		}

		/// <summary>
		/// Fills the caller's returnValue in place rather than creating one. Elements it does not
		/// recognize fall through the switch and are passed over. A property whose element is
		/// absent, or present but empty, keeps whatever value it already had.
		/// </summary>
		public override void DeserializeMembers(XmlReader xr, ConversationType returnValue)
		{
			// When the container has content, this steps from it onto its first child. Otherwise
			// the do-while body below still runs once on the current node.
			if (HasContent(xr))
				MoveNext(xr);

			do
			{
				// Only element or attribute nodes are dispatched. Any other node type goes
				// straight to the advance step at the bottom of the loop.
				if ((xr.NodeType == XmlNodeType.Element) || (xr.NodeType == XmlNodeType.Attribute))
				{
					// Dispatch uses LocalName, so a prefixed element such as t:Size matches the
					// Size case whatever its namespace prefix.
					string eventName = xr.LocalName;
					if (eventName != null)
					{
						switch (eventName)
						{
							// The id deserializer gets an isolated subtree reader, which by
							// XmlReader's ReadSubtree contract stops at the end of this element.
							// ReadEndElement is then called on the outer reader with the same name
							// to finish the member.
							case "ConversationId":
								itemIdDeserializer = ItemIdTypeDeserializer.Initialize("ConversationId");
								returnValue.ConversationId = itemIdDeserializer.Deserialize(xr.ReadSubtree());
								ReadEndElement(xr, "ConversationId");
								break;

							// String members have no Specified flag. An empty element such as
							// <ConversationTopic/> skips the read and leaves the property
							// unchanged. Otherwise Read moves onto the inner text node and its
							// Value is stored as-is.
							case "ConversationTopic":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									string value24 = xr.Value;
									returnValue.ConversationTopic = value24;
								}
								break;

							// List members share one pattern. A subtree reader walks the children,
							// each element child named String has its text node read and appended,
							// and MoveNext passes over everything else. For example,
							// <UniqueRecipients><String>a</String><String>b</String></UniqueRecipients>
							// yields {"a", "b"}.
							case "UniqueRecipients":
							{
								XmlReader subtreeReader = xr.ReadSubtree();
								List<string> list = new List<string>();
								while (MoveToChild(subtreeReader))
								{
									if (xr.NodeType == XmlNodeType.Element)
									{
										if (subtreeReader.LocalName == "String")
										{
											subtreeReader.Read();
											string item = subtreeReader.Value;
											list.Add(item);
										}
									}
									MoveNext(subtreeReader);
								}
								// The array is assigned even when nothing was added. A present but
								// childless list therefore becomes an empty array, while an absent
								// element leaves the property untouched.
								returnValue.UniqueRecipients = list.ToArray();
								break;
							}

							// Each Global* case repeats its non-global counterpart's pattern
							// unchanged and only targets a different property.
							case "GlobalUniqueRecipients":
							{
								XmlReader subtreeReader = xr.ReadSubtree();
								List<string> list = new List<string>();
								while (MoveToChild(subtreeReader))
								{
									if (xr.NodeType == XmlNodeType.Element)
									{
										if (subtreeReader.LocalName == "String")
										{
											subtreeReader.Read();
											string item = subtreeReader.Value;
											list.Add(item);
										}
									}
									MoveNext(subtreeReader);
								}
								returnValue.GlobalUniqueRecipients = list.ToArray();
								break;
							}

							case "UniqueUnreadSenders":
							{
								XmlReader subtreeReader = xr.ReadSubtree();
								List<string> list = new List<string>();
								while (MoveToChild(subtreeReader))
								{
									if (xr.NodeType == XmlNodeType.Element)
									{
										if (subtreeReader.LocalName == "String")
										{
											subtreeReader.Read();
											string item = subtreeReader.Value;
											list.Add(item);
										}
									}
									MoveNext(subtreeReader);
								}
								returnValue.UniqueUnreadSenders = list.ToArray();
								break;
							}

							case "GlobalUniqueUnreadSenders":
							{
								XmlReader subtreeReader = xr.ReadSubtree();
								List<string> list = new List<string>();
								while (MoveToChild(subtreeReader))
								{
									if (xr.NodeType == XmlNodeType.Element)
									{
										if (subtreeReader.LocalName == "String")
										{
											subtreeReader.Read();
											string item = subtreeReader.Value;
											list.Add(item);
										}
									}
									MoveNext(subtreeReader);
								}
								returnValue.GlobalUniqueUnreadSenders = list.ToArray();
								break;
							}

							case "UniqueSenders":
							{
								XmlReader subtreeReader = xr.ReadSubtree();
								List<string> list = new List<string>();
								while (MoveToChild(subtreeReader))
								{
									if (xr.NodeType == XmlNodeType.Element)
									{
										if (subtreeReader.LocalName == "String")
										{
											subtreeReader.Read();
											string item = subtreeReader.Value;
											list.Add(item);
										}
									}
									MoveNext(subtreeReader);
								}
								returnValue.UniqueSenders = list.ToArray();
								break;
							}

							case "GlobalUniqueSenders":
							{
								XmlReader subtreeReader = xr.ReadSubtree();
								List<string> list = new List<string>();
								while (MoveToChild(subtreeReader))
								{
									if (xr.NodeType == XmlNodeType.Element)
									{
										if (subtreeReader.LocalName == "String")
										{
											subtreeReader.Read();
											string item = subtreeReader.Value;
											list.Add(item);
										}
									}
									MoveNext(subtreeReader);
								}
								returnValue.GlobalUniqueSenders = list.ToArray();
								break;
							}

							// Convert.ToDateTime parses the text using the current culture. A
							// value with a trailing Z offset comes back converted to local time.
							// Because the Specified flag is set only after the parse succeeds, a
							// FormatException leaves both the value and its flag unset.
							case "LastDeliveryTime":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									returnValue.LastDeliveryTime = Convert.ToDateTime(xr.Value);
									returnValue.LastDeliveryTimeSpecified = true;
								}
								break;

							case "GlobalLastDeliveryTime":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									returnValue.GlobalLastDeliveryTime = Convert.ToDateTime(xr.Value);
									returnValue.GlobalLastDeliveryTimeSpecified = true;
								}
								break;

							case "Categories":
							{
								XmlReader subtreeReader = xr.ReadSubtree();
								List<string> list = new List<string>();
								while (MoveToChild(subtreeReader))
								{
									if (xr.NodeType == XmlNodeType.Element)
									{
										if (subtreeReader.LocalName == "String")
										{
											subtreeReader.Read();
											string item = subtreeReader.Value;
											list.Add(item);
										}
									}
									MoveNext(subtreeReader);
								}
								returnValue.Categories = list.ToArray();
								break;
							}

							case "GlobalCategories":
							{
								XmlReader subtreeReader = xr.ReadSubtree();
								List<string> list = new List<string>();
								while (MoveToChild(subtreeReader))
								{
									if (xr.NodeType == XmlNodeType.Element)
									{
										if (subtreeReader.LocalName == "String")
										{
											subtreeReader.Read();
											string item = subtreeReader.Value;
											list.Add(item);
										}
									}
									MoveNext(subtreeReader);
								}
								returnValue.GlobalCategories = list.ToArray();
								break;
							}

							// The flag text is mapped by FlagStatusTypeSerializer.RawDeserialize.
							// The Specified flag lets callers tell a value that was actually sent
							// apart from the property's default.
							case "FlagStatus":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									returnValue.FlagStatus = FlagStatusTypeSerializer.RawDeserialize(xr.Value);
									returnValue.FlagStatusSpecified = true;
								}
								break;

							case "GlobalFlagStatus":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									returnValue.GlobalFlagStatus = FlagStatusTypeSerializer.RawDeserialize(xr.Value);
									returnValue.GlobalFlagStatusSpecified = true;
								}
								break;

							// Convert.ToBoolean accepts only "True" or "False" in any letter case,
							// with surrounding whitespace allowed. Any other text throws
							// FormatException before HasAttachmentsSpecified is set.
							case "HasAttachments":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									returnValue.HasAttachments = Convert.ToBoolean(xr.Value);
									returnValue.HasAttachmentsSpecified = true;
								}
								break;

							case "GlobalHasAttachments":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									returnValue.GlobalHasAttachments = Convert.ToBoolean(xr.Value);
									returnValue.GlobalHasAttachmentsSpecified = true;
								}
								break;

							// Convert.ToInt32 parses the text with the current culture, so "12"
							// gives MessageCount 12 and sets MessageCountSpecified to true.
							// Non-numeric text throws FormatException, and values outside the
							// Int32 range throw OverflowException; either way the flag stays
							// unset.
							case "MessageCount":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									returnValue.MessageCount = Convert.ToInt32(xr.Value);
									returnValue.MessageCountSpecified = true;
								}
								break;

							case "GlobalMessageCount":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									returnValue.GlobalMessageCount = Convert.ToInt32(xr.Value);
									returnValue.GlobalMessageCountSpecified = true;
								}
								break;

							case "UnreadCount":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									returnValue.UnreadCount = Convert.ToInt32(xr.Value);
									returnValue.UnreadCountSpecified = true;
								}
								break;

							case "GlobalUnreadCount":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									returnValue.GlobalUnreadCount = Convert.ToInt32(xr.Value);
									returnValue.GlobalUnreadCountSpecified = true;
								}
								break;

							// Size uses the same Int32 conversion, so any value above 2147483647
							// throws OverflowException instead of being stored.
							case "Size":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									returnValue.Size = Convert.ToInt32(xr.Value);
									returnValue.SizeSpecified = true;
								}
								break;

							case "GlobalSize":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									returnValue.GlobalSize = Convert.ToInt32(xr.Value);
									returnValue.GlobalSizeSpecified = true;
								}
								break;

							// This is the same list pattern as UniqueRecipients, except that
							// children must be named ItemClass rather than String.
							case "ItemClasses":
							{
								XmlReader subtreeReader = xr.ReadSubtree();
								List<string> list = new List<string>();
								while (MoveToChild(subtreeReader))
								{
									if (xr.NodeType == XmlNodeType.Element)
									{
										if (subtreeReader.LocalName == "ItemClass")
										{
											subtreeReader.Read();
											string item = subtreeReader.Value;
											list.Add(item);
										}
									}
									MoveNext(subtreeReader);
								}
								returnValue.ItemClasses = list.ToArray();
								break;
							}

							case "GlobalItemClasses":
							{
								XmlReader subtreeReader = xr.ReadSubtree();
								List<string> list = new List<string>();
								while (MoveToChild(subtreeReader))
								{
									if (xr.NodeType == XmlNodeType.Element)
									{
										if (subtreeReader.LocalName == "ItemClass")
										{
											subtreeReader.Read();
											string item = subtreeReader.Value;
											list.Add(item);
										}
									}
									MoveNext(subtreeReader);
								}
								returnValue.GlobalItemClasses = list.ToArray();
								break;
							}

							case "Importance":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									returnValue.Importance = ImportanceChoicesTypeSerializer.RawDeserialize(xr.Value);
									returnValue.ImportanceSpecified = true;
								}
								break;

							case "GlobalImportance":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									returnValue.GlobalImportance = ImportanceChoicesTypeSerializer.RawDeserialize(xr.Value);
									returnValue.GlobalImportanceSpecified = true;
								}
								break;

							// Id lists accept four child element names. Each is routed to its own
							// deserializer, and the results are added to one BaseItemIdType list
							// in document order, mixing the concrete id types. A child with any
							// other name adds nothing.
							case "ItemIds":
							{
								XmlReader subtreeReader = xr.ReadSubtree();
								List<BaseItemIdType> list = new List<BaseItemIdType>();
								while (MoveToChild(subtreeReader))
								{
									if (xr.NodeType == XmlNodeType.Element)
									{
										switch (subtreeReader.LocalName)
										{
											case "RecurringMasterItemId":
												recurringMasterItemIdDeserializer = RecurringMasterItemIdTypeDeserializer.Initialize("RecurringMasterItemId");
												// Reading a nested subtree from subtreeReader
												// confines the id deserializer to this one child
												// element.
												list.Add(recurringMasterItemIdDeserializer.Deserialize(subtreeReader.ReadSubtree()));
												ReadEndElement(xr, "RecurringMasterItemId");
												break;
											case "RecurringMasterItemIdRanges":
												recurringMasterItemIdRangesDeserializer = RecurringMasterItemIdRangesTypeDeserializer.Initialize("RecurringMasterItemIdRanges");
												list.Add(recurringMasterItemIdRangesDeserializer.Deserialize(subtreeReader.ReadSubtree()));
												ReadEndElement(xr, "RecurringMasterItemIdRanges");
												break;
											case "ItemId":
												itemIdDeserializer = ItemIdTypeDeserializer.Initialize("ItemId");
												list.Add(itemIdDeserializer.Deserialize(subtreeReader.ReadSubtree()));
												ReadEndElement(xr, "ItemId");
												break;
											case "OccurrenceItemId":
												occurrenceItemIdDeserializer = OccurrenceItemIdTypeDeserializer.Initialize("OccurrenceItemId");
												list.Add(occurrenceItemIdDeserializer.Deserialize(subtreeReader.ReadSubtree()));
												ReadEndElement(xr, "OccurrenceItemId");
												break;
										}
									}
									MoveNext(subtreeReader);
								}
								returnValue.ItemIds = list.ToArray();
								break;
							}

							// This accepts the same four id kinds as ItemIds. Only the case order
							// differs, which cannot change the result because each name matches
							// exactly one case.
							case "GlobalItemIds":
							{
								XmlReader subtreeReader = xr.ReadSubtree();
								List<BaseItemIdType> list = new List<BaseItemIdType>();
								while (MoveToChild(subtreeReader))
								{
									if (xr.NodeType == XmlNodeType.Element)
									{
										switch (subtreeReader.LocalName)
										{
											case "RecurringMasterItemIdRanges":
												recurringMasterItemIdRangesDeserializer = RecurringMasterItemIdRangesTypeDeserializer.Initialize("RecurringMasterItemIdRanges");
												list.Add(recurringMasterItemIdRangesDeserializer.Deserialize(subtreeReader.ReadSubtree()));
												ReadEndElement(xr, "RecurringMasterItemIdRanges");
												break;
											case "ItemId":
												itemIdDeserializer = ItemIdTypeDeserializer.Initialize("ItemId");
												list.Add(itemIdDeserializer.Deserialize(subtreeReader.ReadSubtree()));
												ReadEndElement(xr, "ItemId");
												break;
											case "OccurrenceItemId":
												occurrenceItemIdDeserializer = OccurrenceItemIdTypeDeserializer.Initialize("OccurrenceItemId");
												list.Add(occurrenceItemIdDeserializer.Deserialize(subtreeReader.ReadSubtree()));
												ReadEndElement(xr, "OccurrenceItemId");
												break;
											case "RecurringMasterItemId":
												recurringMasterItemIdDeserializer = RecurringMasterItemIdTypeDeserializer.Initialize("RecurringMasterItemId");
												list.Add(recurringMasterItemIdDeserializer.Deserialize(subtreeReader.ReadSubtree()));
												ReadEndElement(xr, "RecurringMasterItemId");
												break;
										}
									}
									MoveNext(subtreeReader);
								}
								returnValue.GlobalItemIds = list.ToArray();
								break;
							}

							case "LastModifiedTime":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									returnValue.LastModifiedTime = Convert.ToDateTime(xr.Value);
									returnValue.LastModifiedTimeSpecified = true;
								}
								break;

							// The text is decoded from Base64 into bytes, and malformed Base64
							// throws FormatException. Like the other reference-typed members,
							// InstanceKey has no Specified flag; a null value means the element
							// was never set.
							case "InstanceKey":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									string value16 = xr.Value;
									returnValue.InstanceKey = Convert.FromBase64String(value16);
								}
								break;

							case "Preview":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									string value7 = xr.Value;
									returnValue.Preview = value7;
								}
								break;

							// NextPredictedAction and GroupingAction both go through
							// GroupingActionSerializer.Deserialize. Most other enum-like members
							// here use a RawDeserialize method instead.
							case "NextPredictedAction":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									returnValue.NextPredictedAction = GroupingActionSerializer.Deserialize(xr.Value);
									returnValue.NextPredictedActionSpecified = true;
								}
								break;

							case "GroupingAction":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									returnValue.GroupingAction = GroupingActionSerializer.Deserialize(xr.Value);
									returnValue.GroupingActionSpecified = true;
								}
								break;

							case "MailboxScope":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									returnValue.MailboxScope = MailboxSearchScopeSerializer.Deserialize(xr.Value);
									returnValue.MailboxScopeSpecified = true;
								}
								break;

							// The icon index text is converted by
							// IconIndexTypeSerializer.RawDeserialize, and IconIndexSpecified
							// records that the value was present.
							case "IconIndex":
								if ((!xr.IsEmptyElement))
								{
									xr.Read();
									string value29 = xr.Value;
									returnValue.IconIndex = IconIndexTypeSerializer.RawDeserialize(value29);
									returnValue.IconIndexSpecified = true;
								}
								break;

							case "GlobalIconIndex":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									string value28 = xr.Value;
									returnValue.GlobalIconIndex = IconIndexTypeSerializer.RawDeserialize(value28);
									returnValue.GlobalIconIndexSpecified = true;
								}
								break;

							// Draft ids use the same four-way id dispatch as ItemIds and store the
							// resulting array in DraftItemIds.
							case "DraftItemIds":
							{
								XmlReader subtreeReader = xr.ReadSubtree();
								List<BaseItemIdType> list = new List<BaseItemIdType>();
								while (MoveToChild(subtreeReader))
								{
									if (xr.NodeType == XmlNodeType.Element)
									{
										switch (subtreeReader.LocalName)
										{
											case "RecurringMasterItemIdRanges":
												recurringMasterItemIdRangesDeserializer = RecurringMasterItemIdRangesTypeDeserializer.Initialize("RecurringMasterItemIdRanges");
												list.Add(recurringMasterItemIdRangesDeserializer.Deserialize(subtreeReader.ReadSubtree()));
												ReadEndElement(xr, "RecurringMasterItemIdRanges");
												break;
											case "OccurrenceItemId":
												occurrenceItemIdDeserializer = OccurrenceItemIdTypeDeserializer.Initialize("OccurrenceItemId");
												list.Add(occurrenceItemIdDeserializer.Deserialize(subtreeReader.ReadSubtree()));
												ReadEndElement(xr, "OccurrenceItemId");
												break;
											case "ItemId":
												itemIdDeserializer = ItemIdTypeDeserializer.Initialize("ItemId");
												list.Add(itemIdDeserializer.Deserialize(subtreeReader.ReadSubtree()));
												ReadEndElement(xr, "ItemId");
												break;
											case "RecurringMasterItemId":
												recurringMasterItemIdDeserializer = RecurringMasterItemIdTypeDeserializer.Initialize("RecurringMasterItemId");
												list.Add(recurringMasterItemIdDeserializer.Deserialize(subtreeReader.ReadSubtree()));
												ReadEndElement(xr, "RecurringMasterItemId");
												break;
										}
									}
									MoveNext(subtreeReader);
								}
								returnValue.DraftItemIds = list.ToArray();
								break;
							}

							// HasIrm uses the same true/false-only Convert.ToBoolean conversion as
							// HasAttachments.
							case "HasIrm":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									string value34 = xr.Value;
									returnValue.HasIrm = Convert.ToBoolean(value34);
									returnValue.HasIrmSpecified = true;
								}
								break;

							case "GlobalHasIrm":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									string value33 = xr.Value;
									returnValue.GlobalHasIrm = Convert.ToBoolean(value33);
									returnValue.GlobalHasIrmSpecified = true;
								}
								break;
						}
					}
				}

				// The reader advances past the handled member only when the inherited
				// MoveNextAfterMember flag allows it. HasMoreMembers then decides whether the loop
				// processes another node.
				if (MoveNextAfterMember)
					MoveNext(xr);
			}
			while (HasMoreMembers(xr));
		}
	}
}
