/*
 * Fills a ConversationResponse from an XML element by walking its nodes once and dispatching on
 * each local name. Scalar children are read as the text directly inside the element and converted,
 * and most value-typed properties also get a matching Specified flag set to true. String-list
 * children are collected from nested String or ItemClass elements into arrays. ConversationId and
 * the three item-id lists are handed to separate id readers obtained through Provide. Names not
 * listed in the switch are passed over without error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

using Rebex.Net.Ews.Data;

namespace Rebex.Net.Ews
{
	internal class ConversationResponseXmlReader : XmlObjectReader<ConversationResponse>
	{
		/// <summary>
		/// Holds the reader for ItemId-shaped elements. It serves both ConversationId and the
		/// ItemId entries inside the id lists, and each Provide call overwrites the previous value.
		/// </summary>
		private ItemIdXmlReader conversationIdReader;
		/// <summary>
		/// These three start out null and are set from Provide only when a matching child appears;
		/// each is used right after it is assigned.
		/// </summary>
		private RecurringMasterItemIdXmlReader recurringMasterItemIdReader;
		private RecurringMasterItemIdRangesXmlReader recurringMasterItemIdRangesReader;
		private OccurrenceItemIdXmlReader occurrenceItemIdReader;

		/// <summary>
		/// Returns one shared reader per root name: NameCache.Get is tried first, and only on a
		/// null result is a new reader built and registered with NameCache.Set.
		/// </summary>
		public static new ConversationResponseXmlReader Provide(string expectedRootNodeName)
		{
			var reader = NameCache.Get<ConversationResponseXmlReader>(expectedRootNodeName);
			if (reader == null)
			{
				reader = new ConversationResponseXmlReader(expectedRootNodeName);
				NameCache.Set(reader);
			}
			return reader;
		}

		/// <summary>
		/// Unlike the response readers here that delegate unknown names, this one builds no helper
		/// reader up front; each is fetched on first use inside Deserialize.
		/// </summary>
		public ConversationResponseXmlReader(string expectedRootNodeName)
			: base(expectedRootNodeName)
		{
		}

		/// <summary>
		/// Populates obj in place rather than returning a new object, so properties whose elements
		/// never appear keep whatever values obj already had.
		/// </summary>
		public override void Deserialize(XmlReader reader, ConversationResponse obj)
		{
			// CleanReader runs before the first node is examined only when
			// ShouldUseCustomContentReader approves the current reader.
			if (this.ShouldUseCustomContentReader(reader))
			{
				this.CleanReader(reader);
			}

			// A do-while is used so the node the reader sits on at entry is examined before
			// ReadNextNode advances; the loop ends as soon as ReadNextNode returns false.
			do
			{
				// Both elements and attributes are matched by local name, so a namespace prefix
				// does not change which case is taken.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// The id element is parsed by a separate reader over ReadSubtree, which
						// confines it to this element's descendants; ReadEndNode then receives the
						// outer reader and the same element name.
						case "ConversationId":
							this.conversationIdReader = ItemIdXmlReader.Provide("ConversationId");
							obj.ConversationId = this.conversationIdReader.Deserialize(reader.ReadSubtree());
							this.ReadEndNode(reader, "ConversationId");
							break;
						// IsEmptyElement is checked first because a self-closing element has no
						// text node. Read then steps from the start tag onto the text, whose Value
						// becomes the topic. An empty element leaves ConversationTopic untouched,
						// and string properties have no Specified flag.
						case "ConversationTopic":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();
								string __value = reader.Value;
								obj.ConversationTopic = __value;
							}
							break;
						// Collects the text of each String child into an array, in document order.
						// An element with no String children still yields an empty array; the
						// property stays null only when the element is absent.
						case "UniqueRecipients":
							{
								var __subtree = reader.ReadSubtree();
								var __collection = new List<string>();
								// ReadNextSubNode drives the walk over the subtree reader, so
								// iteration is limited to this element's descendants and the outer
								// loop resumes after it.
								while (this.ReadNextSubNode(__subtree))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (__subtree.LocalName)
										{
											// Read moves the subtree reader from the String start
											// tag onto its text: <String>x</String> adds "x".
											// Children with any other name are passed over.
											case "String":
												__subtree.Read();
												var _value_0 = __subtree.Value;
												__collection.Add(_value_0);
												break;
										}
									}
									// CleanReader runs after every child, matched or not, before
									// the next ReadNextSubNode call.
									this.CleanReader(__subtree);
								}
								// ToArray replaces any array obj held before, so a repeated
								// UniqueRecipients element keeps only the last one's values.
								obj.UniqueRecipients = __collection.ToArray();
							}
							break;
						// Parsed exactly like UniqueRecipients but stored in its own property; the
						// two lists are independent, so one may be filled while the other stays
						// null.
						case "GlobalUniqueRecipients":
							{
								var __subtree = reader.ReadSubtree();
								var __collection = new List<string>();
								while (this.ReadNextSubNode(__subtree))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (__subtree.LocalName)
										{
											case "String":
												__subtree.Read();
												var _value_0 = __subtree.Value;
												__collection.Add(_value_0);
												break;
										}
									}
									this.CleanReader(__subtree);
								}
								obj.GlobalUniqueRecipients = __collection.ToArray();
							}
							break;
						// Same String-child collection as the recipient lists. Duplicate names are
						// kept, because values go into a List with no check.
						case "UniqueUnreadSenders":
							{
								var __subtree = reader.ReadSubtree();
								var __collection = new List<string>();
								while (this.ReadNextSubNode(__subtree))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (__subtree.LocalName)
										{
											case "String":
												__subtree.Read();
												var _value_0 = __subtree.Value;
												__collection.Add(_value_0);
												break;
										}
									}
									this.CleanReader(__subtree);
								}
								obj.UniqueUnreadSenders = __collection.ToArray();
							}
							break;
						// Independent of UniqueUnreadSenders; either element may appear without
						// the other.
						case "GlobalUniqueUnreadSenders":
							{
								var __subtree = reader.ReadSubtree();
								var __collection = new List<string>();
								while (this.ReadNextSubNode(__subtree))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (__subtree.LocalName)
										{
											case "String":
												__subtree.Read();
												var _value_0 = __subtree.Value;
												__collection.Add(_value_0);
												break;
										}
									}
									this.CleanReader(__subtree);
								}
								obj.GlobalUniqueUnreadSenders = __collection.ToArray();
							}
							break;
						// Same pattern; the order of sender names in the array matches their order
						// in the XML.
						case "UniqueSenders":
							{
								var __subtree = reader.ReadSubtree();
								var __collection = new List<string>();
								while (this.ReadNextSubNode(__subtree))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (__subtree.LocalName)
										{
											case "String":
												__subtree.Read();
												var _value_0 = __subtree.Value;
												__collection.Add(_value_0);
												break;
										}
									}
									this.CleanReader(__subtree);
								}
								obj.UniqueSenders = __collection.ToArray();
							}
							break;
						case "GlobalUniqueSenders":
							{
								var __subtree = reader.ReadSubtree();
								var __collection = new List<string>();
								while (this.ReadNextSubNode(__subtree))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (__subtree.LocalName)
										{
											case "String":
												__subtree.Read();
												var _value_0 = __subtree.Value;
												__collection.Add(_value_0);
												break;
										}
									}
									this.CleanReader(__subtree);
								}
								obj.GlobalUniqueSenders = __collection.ToArray();
							}
							break;
						// Convert.ToDateTime parses the text with the current culture's rules.
						// Text that does not parse throws FormatException, which nothing here
						// catches, so it propagates out of Deserialize and later children stay
						// unread.
						case "LastDeliveryTime":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();
								string __value = reader.Value;
								obj.LastDeliveryTime = System.Convert.ToDateTime(__value);
								// The Specified flag is raised only after the conversion succeeds,
								// so a failed parse never leaves it true with a default time.
								obj.LastDeliveryTimeSpecified = true;
							}
							break;
						// Parsed independently of LastDeliveryTime, with its own Specified flag,
						// so either can be present without the other.
						case "GlobalLastDeliveryTime":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();
								string __value = reader.Value;
								obj.GlobalLastDeliveryTime = System.Convert.ToDateTime(__value);
								obj.GlobalLastDeliveryTimeSpecified = true;
							}
							break;
						// Categories use the same String children as the sender lists; a child
						// with a different name would be left out of the array.
						case "Categories":
							{
								var __subtree = reader.ReadSubtree();
								var __collection = new List<string>();
								while (this.ReadNextSubNode(__subtree))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (__subtree.LocalName)
										{
											case "String":
												__subtree.Read();
												var _value_0 = __subtree.Value;
												__collection.Add(_value_0);
												break;
										}
									}
									this.CleanReader(__subtree);
								}
								obj.Categories = __collection.ToArray();
							}
							break;
						case "GlobalCategories":
							{
								var __subtree = reader.ReadSubtree();
								var __collection = new List<string>();
								while (this.ReadNextSubNode(__subtree))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (__subtree.LocalName)
										{
											case "String":
												__subtree.Read();
												var _value_0 = __subtree.Value;
												__collection.Add(_value_0);
												break;
										}
									}
									this.CleanReader(__subtree);
								}
								obj.GlobalCategories = __collection.ToArray();
							}
							break;
						// ItemFlagStatus.FromString turns the element text into the status value.
						// FlagStatusSpecified is raised only on this path, so a missing or
						// self-closing FlagStatus leaves the flag as obj had it.
						case "FlagStatus":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();
								string __value = reader.Value;
								obj.FlagStatus = ItemFlagStatus.FromString(__value);
								obj.FlagStatusSpecified = true;
							}
							break;
						case "GlobalFlagStatus":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();
								string __value = reader.Value;
								obj.GlobalFlagStatus = ItemFlagStatus.FromString(__value);
								obj.GlobalFlagStatusSpecified = true;
							}
							break;
						// Convert.ToBoolean accepts "true" or "false" in any letter case. Other
						// text, such as "1", throws FormatException.
						case "HasAttachments":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();
								string __value = reader.Value;
								obj.HasAttachments = System.Convert.ToBoolean(__value);
								obj.HasAttachmentsSpecified = true;
							}
							break;
						case "GlobalHasAttachments":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();
								string __value = reader.Value;
								obj.GlobalHasAttachments = System.Convert.ToBoolean(__value);
								obj.GlobalHasAttachmentsSpecified = true;
							}
							break;
						// For <MessageCount>7</MessageCount> the text "7" converts to 7 and
						// MessageCountSpecified becomes true; a self-closing element changes
						// neither.
						case "MessageCount":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();
								string __value = reader.Value;
								obj.MessageCount = System.Convert.ToInt32(__value);
								obj.MessageCountSpecified = true;
							}
							break;
						case "GlobalMessageCount":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();
								string __value = reader.Value;
								obj.GlobalMessageCount = System.Convert.ToInt32(__value);
								obj.GlobalMessageCountSpecified = true;
							}
							break;
						case "UnreadCount":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();
								string __value = reader.Value;
								obj.UnreadCount = System.Convert.ToInt32(__value);
								obj.UnreadCountSpecified = true;
							}
							break;
						case "GlobalUnreadCount":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();
								string __value = reader.Value;
								obj.GlobalUnreadCount = System.Convert.ToInt32(__value);
								obj.GlobalUnreadCountSpecified = true;
							}
							break;
						// Size is read as a 32-bit int, so text above 2147483647 throws
						// OverflowException and non-numeric text throws FormatException.
						case "Size":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();
								string __value = reader.Value;
								obj.Size = System.Convert.ToInt32(__value);
								obj.SizeSpecified = true;
							}
							break;
						case "GlobalSize":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();
								string __value = reader.Value;
								obj.GlobalSize = System.Convert.ToInt32(__value);
								obj.GlobalSizeSpecified = true;
							}
							break;
						// Unlike the String lists, entries here are read from children named
						// ItemClass; String children would be passed over.
						case "ItemClasses":
							{
								var __subtree = reader.ReadSubtree();
								var __collection = new List<string>();
								while (this.ReadNextSubNode(__subtree))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (__subtree.LocalName)
										{
											case "ItemClass":
												__subtree.Read();
												var _value_0 = __subtree.Value;
												__collection.Add(_value_0);
												break;
										}
									}
									this.CleanReader(__subtree);
								}
								obj.ItemClasses = __collection.ToArray();
							}
							break;
						case "GlobalItemClasses":
							{
								var __subtree = reader.ReadSubtree();
								var __collection = new List<string>();
								while (this.ReadNextSubNode(__subtree))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (__subtree.LocalName)
										{
											case "ItemClass":
												__subtree.Read();
												var _value_0 = __subtree.Value;
												__collection.Add(_value_0);
												break;
										}
									}
									this.CleanReader(__subtree);
								}
								obj.GlobalItemClasses = __collection.ToArray();
							}
							break;
						case "Importance":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();
								string __value = reader.Value;
								obj.Importance = Importance.FromString(__value);
								obj.ImportanceSpecified = true;
							}
							break;
						case "GlobalImportance":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();
								string __value = reader.Value;
								obj.GlobalImportance = Importance.FromString(__value);
								obj.GlobalImportanceSpecified = true;
							}
							break;
						// Builds a mixed list typed as ItemIdBase, so four kinds of id, each
						// chosen by child name, can share one array in document order.
						case "ItemIds":
							{
								var __subtree = reader.ReadSubtree();
								var __collection = new List<ItemIdBase>();
								while (this.ReadNextSubNode(__subtree))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (__subtree.LocalName)
										{
											case "RecurringMasterItemId":
												this.recurringMasterItemIdReader = RecurringMasterItemIdXmlReader.Provide("RecurringMasterItemId");
												// Each id reader's result is cast to its concrete
												// type before Add; the reader runs on a nested
												// subtree of the subtree, so it sees only this one
												// child.
												__collection.Add((RecurringMasterItemId)this.recurringMasterItemIdReader.Deserialize(__subtree.ReadSubtree()));
												this.ReadEndNode(reader, "RecurringMasterItemId");
												break;
											case "RecurringMasterItemIdRanges":
												this.recurringMasterItemIdRangesReader = RecurringMasterItemIdRangesXmlReader.Provide("RecurringMasterItemIdRanges");
												__collection.Add((RecurringMasterItemIdRanges)this.recurringMasterItemIdRangesReader.Deserialize(__subtree.ReadSubtree()));
												this.ReadEndNode(reader, "RecurringMasterItemIdRanges");
												break;
											case "ItemId":
												// Provide("ItemId") returns the reader cached under
												// the name ItemId, distinct from the one cached
												// under ConversationId, though both are kept in the
												// same field.
												this.conversationIdReader = ItemIdXmlReader.Provide("ItemId");
												__collection.Add((ItemId)this.conversationIdReader.Deserialize(__subtree.ReadSubtree()));
												this.ReadEndNode(reader, "ItemId");
												break;
											case "OccurrenceItemId":
												this.occurrenceItemIdReader = OccurrenceItemIdXmlReader.Provide("OccurrenceItemId");
												__collection.Add((OccurrenceItemId)this.occurrenceItemIdReader.Deserialize(__subtree.ReadSubtree()));
												this.ReadEndNode(reader, "OccurrenceItemId");
												break;
										}
									}
									this.CleanReader(__subtree);
								}
								obj.ItemIds = __collection.ToArray();
							}
							break;
						// Accepts the same four id kinds as ItemIds. The case order differs, but a
						// string switch matches by value, so order has no effect.
						case "GlobalItemIds":
							{
								var __subtree = reader.ReadSubtree();
								var __collection = new List<ItemIdBase>();
								while (this.ReadNextSubNode(__subtree))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (__subtree.LocalName)
										{
											case "RecurringMasterItemIdRanges":
												this.recurringMasterItemIdRangesReader = RecurringMasterItemIdRangesXmlReader.Provide("RecurringMasterItemIdRanges");
												__collection.Add((RecurringMasterItemIdRanges)this.recurringMasterItemIdRangesReader.Deserialize(__subtree.ReadSubtree()));
												this.ReadEndNode(reader, "RecurringMasterItemIdRanges");
												break;
											case "ItemId":
												this.conversationIdReader = ItemIdXmlReader.Provide("ItemId");
												__collection.Add((ItemId)this.conversationIdReader.Deserialize(__subtree.ReadSubtree()));
												this.ReadEndNode(reader, "ItemId");
												break;
											case "OccurrenceItemId":
												this.occurrenceItemIdReader = OccurrenceItemIdXmlReader.Provide("OccurrenceItemId");
												__collection.Add((OccurrenceItemId)this.occurrenceItemIdReader.Deserialize(__subtree.ReadSubtree()));
												this.ReadEndNode(reader, "OccurrenceItemId");
												break;
											case "RecurringMasterItemId":
												this.recurringMasterItemIdReader = RecurringMasterItemIdXmlReader.Provide("RecurringMasterItemId");
												__collection.Add((RecurringMasterItemId)this.recurringMasterItemIdReader.Deserialize(__subtree.ReadSubtree()));
												this.ReadEndNode(reader, "RecurringMasterItemId");
												break;
										}
									}
									this.CleanReader(__subtree);
								}
								obj.GlobalItemIds = __collection.ToArray();
							}
							break;
						// Converted like LastDeliveryTime with the same culture rules; there is no
						// Global counterpart in this switch.
						case "LastModifiedTime":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();
								string __value = reader.Value;
								obj.LastModifiedTime = System.Convert.ToDateTime(__value);
								obj.LastModifiedTimeSpecified = true;
							}
							break;
						// The text is decoded as Base64: "AQID" gives the three bytes 1, 2 and 3.
						// Malformed Base64 throws FormatException. Byte arrays have no Specified
						// flag; null means absent.
						case "InstanceKey":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();
								string __value = reader.Value;
								obj.InstanceKey = System.Convert.FromBase64String(__value);
							}
							break;
						// Stored as raw text like ConversationTopic, with no conversion and no
						// flag.
						case "Preview":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();
								string __value = reader.Value;
								obj.Preview = __value;
							}
							break;
						// NextPredictedAction and GroupingAction both go through
						// ConversationAction.FromString, each with its own Specified flag.
						case "NextPredictedAction":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();
								string __value = reader.Value;
								obj.NextPredictedAction = ConversationAction.FromString(__value);
								obj.NextPredictedActionSpecified = true;
							}
							break;
						case "GroupingAction":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();
								string __value = reader.Value;
								obj.GroupingAction = ConversationAction.FromString(__value);
								obj.GroupingActionSpecified = true;
							}
							break;
						// MailboxScope.FromString maps the text; the flag is set only when the
						// element has content.
						case "MailboxScope":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();
								string __value = reader.Value;
								obj.MailboxScope = MailboxScope.FromString(__value);
								obj.MailboxScopeSpecified = true;
							}
							break;
						// IconIndex and GlobalIconIndex share IconIndex.FromString but are stored
						// separately.
						case "IconIndex":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();
								string __value = reader.Value;
								obj.IconIndex = IconIndex.FromString(__value);
								obj.IconIndexSpecified = true;
							}
							break;
						case "GlobalIconIndex":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();
								string __value = reader.Value;
								obj.GlobalIconIndex = IconIndex.FromString(__value);
								obj.GlobalIconIndexSpecified = true;
							}
							break;
						// Accepts the same four id kinds as ItemIds into a fresh list; an element
						// with no recognised children yields an empty array.
						case "DraftItemIds":
							{
								var __subtree = reader.ReadSubtree();
								var __collection = new List<ItemIdBase>();
								while (this.ReadNextSubNode(__subtree))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (__subtree.LocalName)
										{
											case "RecurringMasterItemIdRanges":
												this.recurringMasterItemIdRangesReader = RecurringMasterItemIdRangesXmlReader.Provide("RecurringMasterItemIdRanges");
												__collection.Add((RecurringMasterItemIdRanges)this.recurringMasterItemIdRangesReader.Deserialize(__subtree.ReadSubtree()));
												this.ReadEndNode(reader, "RecurringMasterItemIdRanges");
												break;
											case "OccurrenceItemId":
												this.occurrenceItemIdReader = OccurrenceItemIdXmlReader.Provide("OccurrenceItemId");
												__collection.Add((OccurrenceItemId)this.occurrenceItemIdReader.Deserialize(__subtree.ReadSubtree()));
												this.ReadEndNode(reader, "OccurrenceItemId");
												break;
											case "ItemId":
												this.conversationIdReader = ItemIdXmlReader.Provide("ItemId");
												__collection.Add((ItemId)this.conversationIdReader.Deserialize(__subtree.ReadSubtree()));
												this.ReadEndNode(reader, "ItemId");
												break;
											case "RecurringMasterItemId":
												this.recurringMasterItemIdReader = RecurringMasterItemIdXmlReader.Provide("RecurringMasterItemId");
												__collection.Add((RecurringMasterItemId)this.recurringMasterItemIdReader.Deserialize(__subtree.ReadSubtree()));
												this.ReadEndNode(reader, "RecurringMasterItemId");
												break;
										}
									}
									this.CleanReader(__subtree);
								}
								obj.DraftItemIds = __collection.ToArray();
							}
							break;
						// Converted with Convert.ToBoolean under the same rules as HasAttachments.
						case "HasIrm":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();
								string __value = reader.Value;
								obj.HasIrm = System.Convert.ToBoolean(__value);
								obj.HasIrmSpecified = true;
							}
							break;
						case "GlobalHasIrm":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();
								string __value = reader.Value;
								obj.GlobalHasIrm = System.Convert.ToBoolean(__value);
								obj.GlobalHasIrmSpecified = true;
							}
							break;
					}
				}
				// Checked after every node, matched or not, so any cleanup happens before
				// ReadNextNode moves on.
				if (this.CleanReaderAfterNode)
				{
					this.CleanReader(reader);
				}
			} while (this.ReadNextNode(reader));
		}
	}
}
