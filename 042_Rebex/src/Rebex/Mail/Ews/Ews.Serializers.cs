using System;
using System.Xml;

#pragma warning disable CS0169
#pragma warning disable CS0219

namespace Rebex.Mail.Ews {

	/// <summary>
	/// Deserializer for ReminderItemAction
	/// </summary>
	internal class ReminderItemActionSerializer : EwsXmlSerializer<EReminderItemAction> {
		
		private ItemIdSerializer itemIdSerializer;
		/// <summary>
		/// Gets singleton instance for type ReminderItemActionSerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <returns>Singleton object instance.</returns>
		public static ReminderItemActionSerializer GetInstance(string elementName) {
			// Serializers are cached per element name, so each name gets one shared instance. The
			// first caller creates and registers it, and later callers reuse it.
			ReminderItemActionSerializer ewsInstance = EwsSerializerCache.Get<ReminderItemActionSerializer>(elementName);
			if (ewsInstance == null) {
				ewsInstance = new ReminderItemActionSerializer(elementName);
				EwsSerializerCache.Add(ewsInstance);
			}
			return ewsInstance;
		}
		/// <summary>
		/// Initializes a new instance of ReminderItemActionSerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		public ReminderItemActionSerializer(string elementName) : base(elementName) {
		}
		/// <summary>
		/// Deserializes object from XML to .NET.
		/// </summary>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="o">Object to fill with deserialized values.</param>
		public override void Deserialize(XmlReader reader, EReminderItemAction o) {
			// A nil element carries no content, so its node is skipped before the member loop
			// runs.
			if (IsXsiNil(reader)) {
				SkipNode(reader);
			}
			// The loop visits each child node and attribute in turn. Names the switch does not
			// list are ignored, so unknown members neither fail nor get stored.
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						case "ActionType":
							// An empty element has no text node. Stopping here leaves ActionType
							// at its prior value instead of reading the next sibling as its
							// content.
							if (reader.IsEmptyElement) { break; }
							// Read moves from the start tag to the text node. reader.Value then
							// holds the element text.
							reader.Read();
							{
								string aStr = reader.Value;
								// ActionType has no Specified flag, so an absent element and the
								// enum's default value cannot be told apart afterwards.
								o.ActionType = ReminderActionTypeConverter.Parse(aStr);
							}
							break;
						case "ItemId":
							// The nested serializer is looked up on each occurrence. The field
							// only holds the last one used.
							itemIdSerializer = ItemIdSerializer.GetInstance("ItemId");
							// ReadSubtree hands the child serializer a reader bounded by the
							// ItemId element. ReadEndElement then realigns the outer reader past
							// that element.
							o.ItemId = itemIdSerializer.NestedDeserialize(reader.ReadSubtree());
							ReadEndElement(reader, "ItemId");
							break;
						case "NewReminderTime":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								// The reminder time is kept as raw text, with no date parsing done
								// here.
								o.NewReminderTime = aStr;
							}
							break;
					}
				}
				if (SkipCurrentNode) {
					SkipNode(reader);
				}
			} while (ReadNextNode(reader));
		}
	}
	/// <summary>
	/// Deserializer for SuggestionsViewOptions
	/// </summary>
	internal class SuggestionsViewOptionsSerializer : EwsXmlSerializer<ESuggestionsViewOptions> {
		
		private TimeWindowSerializer timeWindowSerializer;
		/// <summary>
		/// Gets singleton instance for type SuggestionsViewOptionsSerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <returns>Singleton object instance.</returns>
		public static SuggestionsViewOptionsSerializer GetInstance(string elementName) {
			SuggestionsViewOptionsSerializer ewsInstance = EwsSerializerCache.Get<SuggestionsViewOptionsSerializer>(elementName);
			if (ewsInstance == null) {
				ewsInstance = new SuggestionsViewOptionsSerializer(elementName);
				EwsSerializerCache.Add(ewsInstance);
			}
			return ewsInstance;
		}
		/// <summary>
		/// Initializes a new instance of SuggestionsViewOptionsSerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		public SuggestionsViewOptionsSerializer(string elementName) : base(elementName) {
		}
		/// <summary>
		/// Deserializes object from XML to .NET.
		/// </summary>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="o">Object to fill with deserialized values.</param>
		public override void Deserialize(XmlReader reader, ESuggestionsViewOptions o) {
			if (IsXsiNil(reader)) {
				SkipNode(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						// For each integer option, Convert.ToInt32 throws FormatException on
						// non-numeric text and OverflowException outside the Int32 range. Because
						// the Specified flag is set only after a successful parse, a throw leaves
						// it false.
						case "GoodThreshold":
							// An empty element leaves both the value and its Specified flag unset.
							// The option then reads as not supplied.
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								o.GoodThreshold = System.Convert.ToInt32(aStr);
								// The Specified flag marks that the value came from XML. Without
								// it, a parsed 0 would look the same as an absent element.
								o.GoodThresholdSpecified = true;
							}
							break;
						case "MaximumResultsByDay":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								o.MaximumResultsByDay = System.Convert.ToInt32(aStr);
								o.MaximumResultsByDaySpecified = true;
							}
							break;
						case "MaximumNonWorkHourResultsByDay":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								o.MaximumNonWorkHourResultsByDay = System.Convert.ToInt32(aStr);
								o.MaximumNonWorkHourResultsByDaySpecified = true;
							}
							break;
						// A value such as "30" becomes 30, giving a 30-minute meeting duration.
						case "MeetingDurationInMinutes":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								o.MeetingDurationInMinutes = System.Convert.ToInt32(aStr);
								o.MeetingDurationInMinutesSpecified = true;
							}
							break;
						case "MinimumSuggestionQuality":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								o.MinimumSuggestionQuality = SuggestionQualityConverter.Parse(aStr);
								o.MinimumSuggestionQualitySpecified = true;
							}
							break;
						case "DetailedSuggestionsWindow":
							// The nested serializer is fetched under the element name it reads.
							// The time window is parsed from a reader bounded to that element.
							timeWindowSerializer = TimeWindowSerializer.GetInstance("DetailedSuggestionsWindow");
							o.DetailedSuggestionsWindow = timeWindowSerializer.NestedDeserialize(reader.ReadSubtree());
							ReadEndElement(reader, "DetailedSuggestionsWindow");
							break;
						case "CurrentMeetingTime":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								// Convert.ToDateTime parses with the current culture's rules. The
								// resulting value depends on the thread culture as well as the
								// text.
								o.CurrentMeetingTime = System.Convert.ToDateTime(aStr);
								o.CurrentMeetingTimeSpecified = true;
							}
							break;
						case "GlobalObjectId":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								// GlobalObjectId is stored as the raw text, with no decoding.
								o.GlobalObjectId = aStr;
							}
							break;
					}
				}
				if (SkipCurrentNode) {
					SkipNode(reader);
				}
			} while (ReadNextNode(reader));
		}
	}
	/// <summary>
	/// Deserializer for FreeBusyViewOptions
	/// </summary>
	internal class FreeBusyViewOptionsSerializer : EwsXmlSerializer<EFreeBusyViewOptions> {
		
		private TimeWindowSerializer timeWindowSerializer;
		/// <summary>
		/// Gets singleton instance for type FreeBusyViewOptionsSerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <returns>Singleton object instance.</returns>
		public static FreeBusyViewOptionsSerializer GetInstance(string elementName) {
			FreeBusyViewOptionsSerializer ewsInstance = EwsSerializerCache.Get<FreeBusyViewOptionsSerializer>(elementName);
			if (ewsInstance == null) {
				ewsInstance = new FreeBusyViewOptionsSerializer(elementName);
				EwsSerializerCache.Add(ewsInstance);
			}
			return ewsInstance;
		}
		/// <summary>
		/// Initializes a new instance of FreeBusyViewOptionsSerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		public FreeBusyViewOptionsSerializer(string elementName) : base(elementName) {
		}
		/// <summary>
		/// Deserializes object from XML to .NET.
		/// </summary>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="o">Object to fill with deserialized values.</param>
		public override void Deserialize(XmlReader reader, EFreeBusyViewOptions o) {
			if (IsXsiNil(reader)) {
				SkipNode(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						// The time window is read by a nested serializer from a reader bounded to
						// the TimeWindow element. ReadEndElement then returns the outer reader to
						// this level.
						case "TimeWindow":
							timeWindowSerializer = TimeWindowSerializer.GetInstance("TimeWindow");
							o.TimeWindow = timeWindowSerializer.NestedDeserialize(reader.ReadSubtree());
							ReadEndElement(reader, "TimeWindow");
							break;
						case "MergedFreeBusyIntervalInMinutes":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								// A value such as "30" sets a 30-minute merge interval. Text
								// outside the Int32 range throws OverflowException before the
								// Specified flag is set.
								o.MergedFreeBusyIntervalInMinutes = System.Convert.ToInt32(aStr);
								o.MergedFreeBusyIntervalInMinutesSpecified = true;
							}
							break;
						case "RequestedView":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								// The converter maps the text to an enum value. The Specified flag
								// is set only after the converter returns.
								o.RequestedView = FreeBusyViewTypeConverter.Parse(aStr);
								o.RequestedViewSpecified = true;
							}
							break;
					}
				}
				if (SkipCurrentNode) {
					SkipNode(reader);
				}
			} while (ReadNextNode(reader));
		}
	}
	/// <summary>
	/// Deserializer for EmailAddress
	/// </summary>
	internal class EmailAddressSerializer : EwsXmlSerializer<EEmailAddress> {
		/// <summary>
		/// Gets singleton instance for type EmailAddressSerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <returns>Singleton object instance.</returns>
		public static EmailAddressSerializer GetInstance(string elementName) {
			EmailAddressSerializer ewsInstance = EwsSerializerCache.Get<EmailAddressSerializer>(elementName);
			if (ewsInstance == null) {
				ewsInstance = new EmailAddressSerializer(elementName);
				EwsSerializerCache.Add(ewsInstance);
			}
			return ewsInstance;
		}
		/// <summary>
		/// Initializes a new instance of EmailAddressSerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		public EmailAddressSerializer(string elementName) : base(elementName) {
		}
		/// <summary>
		/// Deserializes object from XML to .NET.
		/// </summary>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="o">Object to fill with deserialized values.</param>
		public override void Deserialize(XmlReader reader, EEmailAddress o) {
			// A nil address is skipped. Name, Address and RoutingType then stay at their prior
			// values.
			if (IsXsiNil(reader)) {
				SkipNode(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						case "Name":
							// An empty element is treated as absent, so the string stays as it
							// was, possibly null, rather than becoming an empty string.
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								o.Name = aStr;
							}
							break;
						case "Address":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								o.Address = aStr;
							}
							break;
						case "RoutingType":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								o.RoutingType = aStr;
							}
							break;
					}
				}
				if (SkipCurrentNode) {
					SkipNode(reader);
				}
			} while (ReadNextNode(reader));
		}
	}
	/// <summary>
	/// Deserializer for MailboxData
	/// </summary>
	internal class MailboxDataSerializer : EwsXmlSerializer<EMailboxData> {
		
		private EmailAddressSerializer emailSerializer;
		/// <summary>
		/// Gets singleton instance for type MailboxDataSerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <returns>Singleton object instance.</returns>
		public static MailboxDataSerializer GetInstance(string elementName) {
			MailboxDataSerializer ewsInstance = EwsSerializerCache.Get<MailboxDataSerializer>(elementName);
			if (ewsInstance == null) {
				ewsInstance = new MailboxDataSerializer(elementName);
				EwsSerializerCache.Add(ewsInstance);
			}
			return ewsInstance;
		}
		/// <summary>
		/// Initializes a new instance of MailboxDataSerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		public MailboxDataSerializer(string elementName) : base(elementName) {
		}
		/// <summary>
		/// Deserializes object from XML to .NET.
		/// </summary>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="o">Object to fill with deserialized values.</param>
		public override void Deserialize(XmlReader reader, EMailboxData o) {
			if (IsXsiNil(reader)) {
				SkipNode(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						case "Email":
							// The email address is read by a nested serializer bounded to the
							// Email element.
							emailSerializer = EmailAddressSerializer.GetInstance("Email");
							o.Email = emailSerializer.NestedDeserialize(reader.ReadSubtree());
							ReadEndElement(reader, "Email");
							break;
						case "AttendeeType":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								// AttendeeType has no Specified flag, so after parsing it cannot
								// be told apart from the enum default.
								o.AttendeeType = MeetingAttendeeTypeConverter.Parse(aStr);
							}
							break;
						case "ExcludeConflicts":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								// Convert.ToBoolean accepts only "true" or "false", ignoring case
								// and surrounding whitespace. Any other text throws
								// FormatException, and ExcludeConflicts stays unspecified.
								o.ExcludeConflicts = System.Convert.ToBoolean(aStr);
								o.ExcludeConflictsSpecified = true;
							}
							break;
					}
				}
				if (SkipCurrentNode) {
					SkipNode(reader);
				}
			} while (ReadNextNode(reader));
		}
	}
	/// <summary>
	/// Deserializer for StreamingSubscriptionRequest
	/// </summary>
	internal class StreamingSubscriptionRequestDetailSerializer : EwsXmlSerializer<EStreamingSubscriptionRequestDetail> {
		private DistinguishedFolderIdSerializer distinguishedFolderIdSerializer;
		private FolderIdSerializer folderIdSerializer;
		/// <summary>
		/// Gets singleton instance for type StreamingSubscriptionRequestDetailSerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <returns>Singleton object instance.</returns>
		public static StreamingSubscriptionRequestDetailSerializer GetInstance(string elementName) {
			StreamingSubscriptionRequestDetailSerializer ewsInstance = EwsSerializerCache.Get<StreamingSubscriptionRequestDetailSerializer>(elementName);
			if (ewsInstance == null) {
				ewsInstance = new StreamingSubscriptionRequestDetailSerializer(elementName);
				EwsSerializerCache.Add(ewsInstance);
			}
			return ewsInstance;
		}
		/// <summary>
		/// Initializes a new instance of StreamingSubscriptionRequestDetailSerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		public StreamingSubscriptionRequestDetailSerializer(string elementName) : base(elementName) {
		}
		/// <summary>
		/// Deserializes object from XML to .NET.
		/// </summary>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="o">Object to fill with deserialized values.</param>
		public override void Deserialize(XmlReader reader, EStreamingSubscriptionRequestDetail o) {
			if (IsXsiNil(reader)) {
				SkipNode(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						case "FolderIds":
							// ReadSubtree limits the nested reader to the FolderIds element, so
							// the loop below cannot run past its closing tag into sibling
							// elements.
							XmlReader folderIdsSubreader = reader.ReadSubtree();
							// The list starts empty, so FolderIds becomes a zero-length array
							// rather than null when the element has no children. Child names other
							// than the two below are skipped and add nothing.
							System.Collections.Generic.List<BaseFolderId> folderIdsTemp = new System.Collections.Generic.List<BaseFolderId>();
							while (ReadSubtreeNode(folderIdsSubreader)) {
								if (reader.NodeType == XmlNodeType.Element) {
									switch (folderIdsSubreader.LocalName) {
										case "DistinguishedFolderId":
											distinguishedFolderIdSerializer = DistinguishedFolderIdSerializer.GetInstance("DistinguishedFolderId");
											// Each folder id keeps document order. Distinguished
											// and ordinary ids can interleave in one array, typed
											// as their common base.
											folderIdsTemp.Add((BaseFolderId) distinguishedFolderIdSerializer.NestedDeserialize(folderIdsSubreader.ReadSubtree()));
											ReadEndElement(reader, "DistinguishedFolderId");
											break;
										case "FolderId":
											folderIdSerializer = FolderIdSerializer.GetInstance("FolderId");
											folderIdsTemp.Add((BaseFolderId) folderIdSerializer.NestedDeserialize(folderIdsSubreader.ReadSubtree()));
											ReadEndElement(reader, "FolderId");
											break;
									}
								}
								SkipNode(folderIdsSubreader);
							}
							// The array replaces any earlier value, so a second FolderIds element
							// overwrites the first rather than appending to it.
							o.FolderIds = folderIdsTemp.ToArray();
							break;
						case "EventTypes":
							XmlReader eventTypesSubreader = reader.ReadSubtree();
							// Each EventType child adds one entry. Duplicates are kept as they
							// appear, and an empty EventTypes element yields a zero-length array.
							System.Collections.Generic.List<ENotificationEventType> eventTypesTemp = new System.Collections.Generic.List<ENotificationEventType>();
							while (ReadSubtreeNode(eventTypesSubreader)) {
								if (reader.NodeType == XmlNodeType.Element && eventTypesSubreader.LocalName == "EventType") {
									// Reading once moves from the EventType start tag to its text
									// node, whose Value is the name passed to the converter.
									eventTypesSubreader.Read();
									{
										string aStr = eventTypesSubreader.Value;
										eventTypesTemp.Add(NotificationEventTypeConverter.Parse(aStr));
									}
								}
								SkipNode(eventTypesSubreader);
							}
							// As with FolderIds, a repeated EventTypes element replaces the
							// earlier array.
							o.EventTypes = eventTypesTemp.ToArray();
							break;
						case "SubscribeToAllFolders":
							// The content is read as an xsd boolean straight from the current
							// node. Specified is set only if that read succeeds.
							o.SubscribeToAllFolders = reader.ReadContentAsBoolean();
							o.SubscribeToAllFoldersSpecified = true;
							break;
					}
				}
				if (SkipCurrentNode) {
					SkipNode(reader);
				}
			} while (ReadNextNode(reader));
		}
	}
	/// <summary>
	/// Deserializer for members shared by pull and push subscription requests
	/// </summary>
	internal class SubscriptionRequestDetailSerializer : EwsXmlSerializerBase {
		private DistinguishedFolderIdSerializer distinguishedFolderIdSerializer;
		private FolderIdSerializer folderIdSerializer;
		/// <summary>
		/// Gets singleton instance for type SubscriptionRequestDetailSerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <returns>Singleton object instance.</returns>
		public static SubscriptionRequestDetailSerializer GetInstance(string elementName) {
			SubscriptionRequestDetailSerializer ewsInstance = EwsSerializerCache.Get<SubscriptionRequestDetailSerializer>(elementName);
			if (ewsInstance == null) {
				ewsInstance = new SubscriptionRequestDetailSerializer(elementName);
				EwsSerializerCache.Add(ewsInstance);
			}
			return ewsInstance;
		}
		/// <summary>
		/// Initializes a new instance of SubscriptionRequestDetailSerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		public SubscriptionRequestDetailSerializer(string elementName) : base(elementName) {
		}
		/// <summary>
		/// Deserializes shared subscription values from XML to .NET.
		/// </summary>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="o">Object to fill with deserialized values.</param>
		public void DeserializeDetail(XmlReader reader, ESubscriptionRequestDetail o) {
			if (IsXsiNil(reader)) {
				SkipNode(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						case "FolderIds":
							// The subtree reader confines the loop to FolderIds. Children other
							// than DistinguishedFolderId and FolderId are skipped without adding
							// an entry.
							XmlReader folderIdsSubreader = reader.ReadSubtree();
							System.Collections.Generic.List<BaseFolderId> folderIdsTemp = new System.Collections.Generic.List<BaseFolderId>();
							while (ReadSubtreeNode(folderIdsSubreader)) {
								if (reader.NodeType == XmlNodeType.Element) {
									switch (folderIdsSubreader.LocalName) {
										case "DistinguishedFolderId":
											distinguishedFolderIdSerializer = DistinguishedFolderIdSerializer.GetInstance("DistinguishedFolderId");
											folderIdsTemp.Add((BaseFolderId) distinguishedFolderIdSerializer.NestedDeserialize(folderIdsSubreader.ReadSubtree()));
											ReadEndElement(reader, "DistinguishedFolderId");
											break;
										case "FolderId":
											folderIdSerializer = FolderIdSerializer.GetInstance("FolderId");
											folderIdsTemp.Add((BaseFolderId) folderIdSerializer.NestedDeserialize(folderIdsSubreader.ReadSubtree()));
											ReadEndElement(reader, "FolderId");
											break;
									}
								}
								SkipNode(folderIdsSubreader);
							}
							// The result is never null once the element is seen. With no
							// recognised children it is an empty array.
							o.FolderIds = folderIdsTemp.ToArray();
							break;
						case "EventTypes":
							XmlReader eventTypesSubreader = reader.ReadSubtree();
							System.Collections.Generic.List<ENotificationEventType> eventTypesTemp = new System.Collections.Generic.List<ENotificationEventType>();
							while (ReadSubtreeNode(eventTypesSubreader)) {
								if (reader.NodeType == XmlNodeType.Element && eventTypesSubreader.LocalName == "EventType") {
									eventTypesSubreader.Read();
									{
										// A separate name from aStr keeps this value distinct from
										// the one used in the Watermark branch of the same switch.
										string aStr2 = eventTypesSubreader.Value;
										eventTypesTemp.Add(NotificationEventTypeConverter.Parse(aStr2));
									}
								}
								SkipNode(eventTypesSubreader);
							}
							// Event types keep document order and duplicates. A repeated
							// EventTypes element replaces the earlier array.
							o.EventTypes = eventTypesTemp.ToArray();
							break;
						// The watermark is stored verbatim as text, with no parsing or validation.
						// An empty element leaves it unset.
						case "Watermark":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								o.Watermark = aStr;
							}
							break;
						case "SubscribeToAllFolders":
							o.SubscribeToAllFolders = reader.ReadContentAsBoolean();
							o.SubscribeToAllFoldersSpecified = true;
							break;
					}
				}
				if (SkipCurrentNode) {
					SkipNode(reader);
				}
			} while (ReadNextNode(reader));
		}
	}
	/// <summary>
	/// Deserializer for PullSubscriptionRequest
	/// </summary>
	internal class PullSubscriptionRequestDetailSerializer : EwsXmlSerializer<EPullSubscriptionRequestDetail> {
		private SubscriptionRequestDetailSerializer subscriptionRequestDetailSerializer;
		/// <summary>
		/// Gets singleton instance for type PullSubscriptionRequestDetailSerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <returns>Singleton object instance.</returns>
		public static PullSubscriptionRequestDetailSerializer GetInstance(string elementName) {
			PullSubscriptionRequestDetailSerializer ewsInstance = EwsSerializerCache.Get<PullSubscriptionRequestDetailSerializer>(elementName);
			if (ewsInstance == null) {
				ewsInstance = new PullSubscriptionRequestDetailSerializer(elementName);
				EwsSerializerCache.Add(ewsInstance);
			}
			return ewsInstance;
		}
		/// <summary>
		/// Initializes a new instance of PullSubscriptionRequestDetailSerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		public PullSubscriptionRequestDetailSerializer(string elementName) : base(elementName) {
			// The shared detail serializer is fetched once under a null element name, because it
			// is only ever called to read members of this element, never to open an element of its
			// own. Every pull and push serializer therefore reuses the same cached instance.
			subscriptionRequestDetailSerializer = SubscriptionRequestDetailSerializer.GetInstance(null);
		}
		/// <summary>
		/// Deserializes object from XML to .NET.
		/// </summary>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="o">Object to fill with deserialized values.</param>
		public override void Deserialize(XmlReader reader, EPullSubscriptionRequestDetail o) {
			if (IsXsiNil(reader)) {
				SkipNode(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == "Timeout") {
						if (!reader.IsEmptyElement) {
							reader.Read();
							string aStr = reader.Value;
							// Timeout has no Specified flag. An empty or missing Timeout leaves
							// the field at its default.
							o.Timeout = System.Convert.ToInt32(aStr);
						}
					} else {
						// Only Timeout belongs to the pull request itself. Every other element or
						// attribute goes to the shared detail reader, so adding a pull-only member
						// means adding a branch here before this call.
						subscriptionRequestDetailSerializer.DeserializeDetail(reader, o);
					}
				}
				if (SkipCurrentNode) {
					SkipNode(reader);
				}
			} while (ReadNextNode(reader));
		}
	}
	/// <summary>
	/// Deserializer for PushSubscriptionRequest
	/// </summary>
	internal class PushSubscriptionRequestDetailSerializer : EwsXmlSerializer<EPushSubscriptionRequestDetail> {
		private SubscriptionRequestDetailSerializer subscriptionRequestDetailSerializer;
		/// <summary>
		/// Gets singleton instance for type PushSubscriptionRequestDetailSerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <returns>Singleton object instance.</returns>
		public static PushSubscriptionRequestDetailSerializer GetInstance(string elementName) {
			PushSubscriptionRequestDetailSerializer ewsInstance = EwsSerializerCache.Get<PushSubscriptionRequestDetailSerializer>(elementName);
			if (ewsInstance == null) {
				ewsInstance = new PushSubscriptionRequestDetailSerializer(elementName);
				EwsSerializerCache.Add(ewsInstance);
			}
			return ewsInstance;
		}
		/// <summary>
		/// Initializes a new instance of PushSubscriptionRequestDetailSerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		public PushSubscriptionRequestDetailSerializer(string elementName) : base(elementName) {
			// As in the pull serializer, the detail serializer is cached under a null name and
			// shared. Its folder and event-type fields are reassigned on every use, so sharing it
			// keeps no data between requests.
			subscriptionRequestDetailSerializer = SubscriptionRequestDetailSerializer.GetInstance(null);
		}
		/// <summary>
		/// Deserializes object from XML to .NET.
		/// </summary>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="o">Object to fill with deserialized values.</param>
		public override void Deserialize(XmlReader reader, EPushSubscriptionRequestDetail o) {
			if (IsXsiNil(reader)) {
				SkipNode(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						case "StatusFrequency":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								// StatusFrequency has no Specified flag. Non-numeric text throws
								// FormatException from Convert.ToInt32.
								o.StatusFrequency = System.Convert.ToInt32(aStr);
							}
							break;
						case "URL":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								// The URL is stored as raw text, with no format check.
								o.URL = aStr;
							}
							break;
						case "CallerData":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								o.CallerData = aStr;
							}
							break;
						// StatusFrequency, URL and CallerData are push-only. Any other name,
						// including ones the shared reader does not know, goes to the shared
						// detail reader rather than being ignored here.
						default:
							subscriptionRequestDetailSerializer.DeserializeDetail(reader, o);
							break;
					}
				}
				if (SkipCurrentNode) {
					SkipNode(reader);
				}
			} while (ReadNextNode(reader));
		}
	}
	/// <summary>
	/// Deserializer for ClientAccessTokenRequest
	/// </summary>
	internal class ClientAccessTokenRequestSerializer : EwsXmlSerializer<EClientAccessTokenRequest> {
		/// <summary>
		/// Gets singleton instance for type ClientAccessTokenRequestSerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <returns>Singleton object instance.</returns>
		public static ClientAccessTokenRequestSerializer GetInstance(string elementName) {
			ClientAccessTokenRequestSerializer ewsInstance = EwsSerializerCache.Get<ClientAccessTokenRequestSerializer>(elementName);
			if (ewsInstance == null) {
				ewsInstance = new ClientAccessTokenRequestSerializer(elementName);
				EwsSerializerCache.Add(ewsInstance);
			}
			return ewsInstance;
		}
		/// <summary>
		/// Initializes a new instance of ClientAccessTokenRequestSerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		public ClientAccessTokenRequestSerializer(string elementName) : base(elementName) {
		}
		/// <summary>
		/// Deserializes object from XML to .NET.
		/// </summary>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="o">Object to fill with deserialized values.</param>
		public override void Deserialize(XmlReader reader, EClientAccessTokenRequest o) {
			if (IsXsiNil(reader)) {
				SkipNode(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						case "Id":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								// An empty Id element leaves Id unset rather than making it an
								// empty string.
								o.Id = aStr;
							}
							break;
						case "TokenType":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								// TokenType has no Specified flag, so an absent element leaves the
								// enum at its default.
								o.TokenType = ClientAccessTokenTypeConverter.Parse(aStr);
							}
							break;
						case "Scope":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								o.Scope = aStr;
							}
							break;
					}
				}
				if (SkipCurrentNode) {
					SkipNode(reader);
				}
			} while (ReadNextNode(reader));
		}
	}
	/// <summary>
	/// Deserializer for ItemResponseShape
	/// </summary>
	internal class ItemResponseShapeSerializer : EwsXmlSerializer<EItemResponseShape> {
		private PathToIndexedFieldSerializer pathToIndexedFieldSerializer;
		private PathToExtendedFieldSerializer pathToExtendedFieldSerializer;
		private PathToUnindexedFieldSerializer pathToUnindexedFieldSerializer;
		/// <summary>
		/// Gets singleton instance for type ItemResponseShapeSerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <returns>Singleton object instance.</returns>
		public static ItemResponseShapeSerializer GetInstance(string elementName) {
			ItemResponseShapeSerializer ewsInstance = EwsSerializerCache.Get<ItemResponseShapeSerializer>(elementName);
			if (ewsInstance == null) {
				ewsInstance = new ItemResponseShapeSerializer(elementName);
				EwsSerializerCache.Add(ewsInstance);
			}
			return ewsInstance;
		}
		/// <summary>
		/// Initializes a new instance of ItemResponseShapeSerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		public ItemResponseShapeSerializer(string elementName) : base(elementName) {
		}
		private static bool ParseBoolean(string value) {
			string text = value.Trim();
			return text == "1" || (text != "0" && System.Convert.ToBoolean(text));
		}
		/// <summary>
		/// Deserializes object from XML to .NET.
		/// </summary>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="o">Object to fill with deserialized values.</param>
		public override void Deserialize(XmlReader reader, EItemResponseShape o) {
			if (IsXsiNil(reader)) {
				SkipNode(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						case "IncludeMimeContent":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								// ParseBoolean accepts "1" or "0", and "true" or "false" ignoring
								// case. Any other text throws FormatException before the Specified
								// flag is set.
								o.IncludeMimeContent = ParseBoolean(aStr);
								o.IncludeMimeContentSpecified = true;
							}
							break;
						case "BodyType":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								// The Specified flag is set only after the converter returns, so a
								// failed parse leaves BodyType marked as absent.
								o.BodyType = BodyTypeResponseConverter.Parse(aStr);
								o.BodyTypeSpecified = true;
							}
							break;
						case "FilterHtmlContent":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								o.FilterHtmlContent = ParseBoolean(aStr);
								o.FilterHtmlContentSpecified = true;
							}
							break;
						case "AdditionalProperties":
							// The subtree reader keeps the property loop inside
							// AdditionalProperties. Each recognised path child is deserialized by
							// its own serializer and kept in document order.
							XmlReader additionalPropertiesSubreader = reader.ReadSubtree();
							// Indexed, extended and unindexed paths share the EBasePath base, so
							// one array can mix all three. Unknown child names are skipped.
							System.Collections.Generic.List<EBasePath> additionalPropertiesTemp = new System.Collections.Generic.List<EBasePath>();
							while (ReadSubtreeNode(additionalPropertiesSubreader)) {
								if (reader.NodeType == XmlNodeType.Element) {
									switch (additionalPropertiesSubreader.LocalName) {
										case "IndexedFieldURI":
											pathToIndexedFieldSerializer = PathToIndexedFieldSerializer.GetInstance("IndexedFieldURI");
											additionalPropertiesTemp.Add((EBasePath) pathToIndexedFieldSerializer.NestedDeserialize(additionalPropertiesSubreader.ReadSubtree()));
											ReadEndElement(reader, "IndexedFieldURI");
											break;
										case "ExtendedFieldURI":
											pathToExtendedFieldSerializer = PathToExtendedFieldSerializer.GetInstance("ExtendedFieldURI");
											additionalPropertiesTemp.Add((EBasePath) pathToExtendedFieldSerializer.NestedDeserialize(additionalPropertiesSubreader.ReadSubtree()));
											ReadEndElement(reader, "ExtendedFieldURI");
											break;
										case "FieldURI":
											pathToUnindexedFieldSerializer = PathToUnindexedFieldSerializer.GetInstance("FieldURI");
											additionalPropertiesTemp.Add((EBasePath) pathToUnindexedFieldSerializer.NestedDeserialize(additionalPropertiesSubreader.ReadSubtree()));
											ReadEndElement(reader, "FieldURI");
											break;
									}
								}
								SkipNode(additionalPropertiesSubreader);
							}
							// An AdditionalProperties element with no recognised children yields
							// an empty array, not null. A second occurrence replaces the first.
							o.AdditionalProperties = additionalPropertiesTemp.ToArray();
							break;
					}
				}
				if (SkipCurrentNode) {
					SkipNode(reader);
				}
			} while (ReadNextNode(reader));
		}
	}
	/// <summary>
	/// Deserializer for UnifiedGroup
	/// </summary>
	internal class UnifiedGroupSerializer : EwsXmlSerializer<EUnifiedGroup> {
		/// <summary>
		/// Gets singleton instance for type UnifiedGroupSerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <returns>Singleton object instance.</returns>
		public static UnifiedGroupSerializer GetInstance(string elementName) {
			UnifiedGroupSerializer ewsInstance = EwsSerializerCache.Get<UnifiedGroupSerializer>(elementName);
			if (ewsInstance == null) {
				ewsInstance = new UnifiedGroupSerializer(elementName);
				EwsSerializerCache.Add(ewsInstance);
			}
			return ewsInstance;
		}
		/// <summary>
		/// Initializes a new instance of UnifiedGroupSerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		public UnifiedGroupSerializer(string elementName) : base(elementName) {
		}
		/// <summary>
		/// Deserializes object from XML to .NET.
		/// </summary>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="o">Object to fill with deserialized values.</param>
		public override void Deserialize(XmlReader reader, EUnifiedGroup o) {
			// A nil group is skipped. Its string members stay at their prior values.
			if (IsXsiNil(reader)) {
				SkipNode(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						case "MailboxType":
							// Each string member treats an empty element as absent, leaving the
							// property unchanged.
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								o.MailboxType = aStr;
							}
							break;
						case "Alias":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								o.Alias = aStr;
							}
							break;
						case "DisplayName":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								o.DisplayName = aStr;
							}
							break;
						case "SmtpAddress":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								o.SmtpAddress = aStr;
							}
							break;
						case "GroupType":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								// GroupType is the only non-string member here and the only one
								// with a Specified flag. That flag is set after a successful
								// parse.
								o.GroupType = UnifiedGroupTypeConverter.Parse(aStr);
								o.GroupTypeSpecified = true;
							}
							break;
						case "Description":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								o.Description = aStr;
							}
							break;
						case "Photo":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								// Photo is stored as the raw element text, with no decoding.
								o.Photo = aStr;
							}
							break;
						case "SharePointUrl":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								o.SharePointUrl = aStr;
							}
							break;
						case "InboxUrl":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								o.InboxUrl = aStr;
							}
							break;
						case "CalendarUrl":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								o.CalendarUrl = aStr;
							}
							break;
						case "DomainController":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								o.DomainController = aStr;
							}
							break;
					}
				}
				if (SkipCurrentNode) {
					SkipNode(reader);
				}
			} while (ReadNextNode(reader));
		}
	}
	/// <summary>
	/// Deserializer for directory identity values shared by users and groups
	/// </summary>
	internal class DirectoryIdentitySerializer : EwsXmlSerializer<EDirectoryIdentity> {
		/// <summary>
		/// Gets singleton instance for type DirectoryIdentitySerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <returns>Singleton object instance.</returns>
		public static DirectoryIdentitySerializer GetInstance(string elementName) {
			DirectoryIdentitySerializer ewsInstance = EwsSerializerCache.Get<DirectoryIdentitySerializer>(elementName);
			if (ewsInstance == null) {
				ewsInstance = new DirectoryIdentitySerializer(elementName);
				EwsSerializerCache.Add(ewsInstance);
			}
			return ewsInstance;
		}
		/// <summary>
		/// Initializes a new instance of DirectoryIdentitySerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		public DirectoryIdentitySerializer(string elementName) : base(elementName) {
		}
		/// <summary>
		/// Deserializes object from XML to .NET.
		/// </summary>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="o">Object to fill with deserialized values.</param>
		public override void Deserialize(XmlReader reader, EDirectoryIdentity o) {
			if (IsXsiNil(reader)) {
				SkipNode(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						case "ExternalDirectoryObjectId":
							// An empty element leaves the identifier unset rather than empty.
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								o.ExternalDirectoryObjectId = aStr;
							}
							break;
						case "LegacyDn":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								o.LegacyDn = aStr;
							}
							break;
					}
				}
				if (SkipCurrentNode) {
					SkipNode(reader);
				}
			} while (ReadNextNode(reader));
		}
	}
	/// <summary>
	/// Deserializer for user identity
	/// </summary>
	internal class UserIdentitySerializer : EwsXmlSerializer<EUserIdentity> {
		private DirectoryIdentitySerializer directoryIdentitySerializer;
		/// <summary>
		/// Gets singleton instance for type UserIdentitySerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <returns>Singleton object instance.</returns>
		public static UserIdentitySerializer GetInstance(string elementName) {
			UserIdentitySerializer ewsInstance = EwsSerializerCache.Get<UserIdentitySerializer>(elementName);
			if (ewsInstance == null) {
				ewsInstance = new UserIdentitySerializer(elementName);
				EwsSerializerCache.Add(ewsInstance);
			}
			return ewsInstance;
		}
		/// <summary>
		/// Initializes a new instance of UserIdentitySerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		public UserIdentitySerializer(string elementName) : base(elementName) {
			// The identity values are read by a serializer cached under a null name and shared
			// with the group identity serializer. This keeps ExternalDirectoryObjectId and
			// LegacyDn parsing in one place.
			directoryIdentitySerializer = DirectoryIdentitySerializer.GetInstance(null);
		}
		/// <summary>
		/// Deserializes object from XML to .NET.
		/// </summary>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="o">Object to fill with deserialized values.</param>
		public override void Deserialize(XmlReader reader, EUserIdentity o) {
			if (IsXsiNil(reader)) {
				SkipNode(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					// Every element or attribute is passed through to the shared directory
					// identity reader. A user identity therefore accepts exactly the members that
					// DirectoryIdentitySerializer recognises, and ignores the rest.
					directoryIdentitySerializer.Deserialize(reader, o);
				}
				if (SkipCurrentNode) {
					SkipNode(reader);
				}
			} while (ReadNextNode(reader));
		}
	}
	/// <summary>
	/// Deserializer for group identity
	/// </summary>
	internal class GroupIdentitySerializer : EwsXmlSerializer<EGroupIdentity> {
		private DirectoryIdentitySerializer directoryIdentitySerializer;
		/// <summary>
		/// Gets singleton instance for type GroupIdentitySerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <returns>Singleton object instance.</returns>
		public static GroupIdentitySerializer GetInstance(string elementName) {
			GroupIdentitySerializer ewsInstance = EwsSerializerCache.Get<GroupIdentitySerializer>(elementName);
			if (ewsInstance == null) {
				ewsInstance = new GroupIdentitySerializer(elementName);
				EwsSerializerCache.Add(ewsInstance);
			}
			return ewsInstance;
		}
		/// <summary>
		/// Initializes a new instance of GroupIdentitySerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		public GroupIdentitySerializer(string elementName) : base(elementName) {
			directoryIdentitySerializer = DirectoryIdentitySerializer.GetInstance(null);
		}
		/// <summary>
		/// Deserializes object from XML to .NET.
		/// </summary>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="o">Object to fill with deserialized values.</param>
		public override void Deserialize(XmlReader reader, EGroupIdentity o) {
			if (IsXsiNil(reader)) {
				SkipNode(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					// Same delegation as the user identity. A member added to
					// DirectoryIdentitySerializer becomes readable for both users and groups
					// without any change here.
					directoryIdentitySerializer.Deserialize(reader, o);
				}
				if (SkipCurrentNode) {
					SkipNode(reader);
				}
			} while (ReadNextNode(reader));
		}
	}
	/// <summary>
	/// Deserializer for group membership
	/// </summary>
	internal class GroupMembershipSerializer : EwsXmlSerializer<EGroupMembership> {
		private GroupIdentitySerializer groupIdentitySerializer;
		private UserIdentitySerializer userIdentitySerializer;
		/// <summary>
		/// Gets singleton instance for type GroupMembershipSerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <returns>Singleton object instance.</returns>
		public static GroupMembershipSerializer GetInstance(string elementName) {
			GroupMembershipSerializer ewsInstance = EwsSerializerCache.Get<GroupMembershipSerializer>(elementName);
			if (ewsInstance == null) {
				ewsInstance = new GroupMembershipSerializer(elementName);
				EwsSerializerCache.Add(ewsInstance);
			}
			return ewsInstance;
		}
		/// <summary>
		/// Initializes a new instance of GroupMembershipSerializer
		/// </summary>
		/// <param name="elementName">Element name.</param>
		public GroupMembershipSerializer(string elementName) : base(elementName) {
		}
		/// <summary>
		/// Deserializes object from XML to .NET.
		/// </summary>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="o">Object to fill with deserialized values.</param>
		public override void Deserialize(XmlReader reader, EGroupMembership o) {
			if (IsXsiNil(reader)) {
				SkipNode(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						case "Group":
							// The group and user identities are each read from a reader bounded to
							// their element. ReadEndElement then returns the outer reader to the
							// membership level.
							groupIdentitySerializer = GroupIdentitySerializer.GetInstance("Group");
							o.Group = groupIdentitySerializer.NestedDeserialize(reader.ReadSubtree());
							ReadEndElement(reader, "Group");
							break;
						case "User":
							userIdentitySerializer = UserIdentitySerializer.GetInstance("User");
							o.User = userIdentitySerializer.NestedDeserialize(reader.ReadSubtree());
							ReadEndElement(reader, "User");
							break;
						case "IsMember":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								// Only "true" or "false", ignoring case, are accepted. Other text
								// throws FormatException and leaves IsMemberSpecified false.
								o.IsMember = System.Convert.ToBoolean(aStr);
								o.IsMemberSpecified = true;
							}
							break;
						case "JoinDate":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								// The join date is parsed with the current culture's rules.
								// JoinDateSpecified is set only after the parse succeeds.
								o.JoinDate = System.Convert.ToDateTime(aStr);
								o.JoinDateSpecified = true;
							}
							break;
						case "IsPin":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								o.IsPin = System.Convert.ToBoolean(aStr);
								o.IsPinSpecified = true;
							}
							break;
						case "JoinedBy":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							{
								string aStr = reader.Value;
								// JoinedBy is kept as raw text. An empty element leaves it unset.
								o.JoinedBy = aStr;
							}
							break;
					}
				}
				if (SkipCurrentNode) {
					SkipNode(reader);
				}
			} while (ReadNextNode(reader));
		}
	}
}
