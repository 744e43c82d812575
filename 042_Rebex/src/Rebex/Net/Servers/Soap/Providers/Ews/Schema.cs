/*
 * Reads SOAP request elements from an XmlReader into request objects, with one serializer class
 * per request type, all built on the same pattern. A caller gets a serializer through its static
 * Create method. Create reuses an instance already registered in the shared Instance registry for
 * that type and element name, and otherwise builds and registers a new one. ReadXml then walks the
 * elements and attributes under the current element and matches each by local name. A match either
 * parses a scalar, hands a subtree to a nested serializer obtained the same way, or gathers
 * repeated children into an array. Any name that is not matched goes to a base-type serializer
 * built in the constructor, which fills the fields the request shares with its base type.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Xml.Schema;
using Rebex.Reflection;

namespace Rebex.Net.Servers.Soap.Providers.Ews {
#pragma warning disable 1591

	namespace Schema {
		/// <summary>
		/// Fills a GetDelegateRequestInfo from UserIds children and an IncludePermissions value.
		/// Other names go to a content serializer, not the BaseRequest serializer that the other
		/// classes here use.
		/// </summary>
		internal class GetDelegateRequestXmlSchemaSerializer : XmlSchemaSerializer<GetDelegateRequestInfo> {
			/// <summary>
			/// Built once in the constructor with a null element name. It is used only through
			/// ReadContentXml, on whatever node the loop is already positioned on.
			/// </summary>
			private GetDelegateRequestContentXmlSchemaSerializer _typeSerializer;
			/// <summary>
			/// The constructor does not set this. It is assigned each time a UserId child is met,
			/// so it stays null until the first one is read.
			/// </summary>
			private UserIdXmlSchemaSerializer _userIdSerializer;
			/// <summary>
			/// On a registry hit, the existing instance is returned, so a second Create with the
			/// same name gives back the first object. Only on a miss is a new serializer
			/// constructed and added with Instance.Add.
			/// </summary>
			public static GetDelegateRequestXmlSchemaSerializer Create(string elementName) {
				var cached = Instance.Get<GetDelegateRequestXmlSchemaSerializer>(elementName);
				if (cached != null)
					return cached;
				var value = new GetDelegateRequestXmlSchemaSerializer(elementName);
				Instance.Add(value);
				return value;
			}

			public GetDelegateRequestXmlSchemaSerializer(string elementName) : base(elementName) {
				_typeSerializer = GetDelegateRequestContentXmlSchemaSerializer.Create(null);
			}

			/// <summary>
			/// Fills the caller's value in place instead of returning a new object. HasContent
			/// decides whether to step off the start tag before the loop. Because the loop is a
			/// do-while, the node reached after that step is examined before ReadUntilElement moves
			/// on.
			/// </summary>
			public override void ReadXml(XmlReader reader, GetDelegateRequestInfo value) {
				bool hasContent = HasContent(reader);
				if (hasContent) MoveNext(reader);

				do {
					// Attributes pass this filter as well as elements, so an attribute and a child
					// element with the same local name are handled by the same case.
					if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
						switch (reader.LocalName) {
							case "UserIds": {
									// The subtree reader is bounded to the UserIds element, so the
									// inner loop stops at its end tag and cannot run into the
									// siblings that follow.
									var subReader = reader.ReadSubtree();
									var userIdsTemp = new List<UserId>();
									// Children with any name other than UserId are stepped over.
									// The array is assigned even when nothing matched, so an empty
									// UserIds gives an empty array instead of leaving the property
									// unset. Two UserId children give a two-element array in
									// document order.
									while (ReadUntilChildElement(subReader)) {
										if (reader.NodeType == XmlNodeType.Element) {
											if (subReader.LocalName == "UserId") {
												_userIdSerializer = UserIdXmlSchemaSerializer.Create("UserId");
												// Each child is given its own bounded subtree, so
												// the nested serializer cannot read past the UserId
												// element. It returns a new UserId rather than
												// filling an existing one.
												userIdsTemp.Add(_userIdSerializer.ReadXml(subReader.ReadSubtree()));
												// Runs on the outer reader, with the child's name,
												// after the child's subtree has been consumed and
												// before the inner loop advances the subtree reader.
												ReadEndElement(reader, "UserId");
											}
										}
										MoveNext(subReader);
									}
									value.UserIds = userIdsTemp.ToArray();
								}
								break;
							case "IncludePermissions":
								// Reads the value at the current position with XML Schema boolean
								// rules: "true" or "1" give true, and "false" or "0" give false.
								// Any other text throws a FormatException.
								value.IncludePermissions = reader.ReadContentAsBoolean();
								break;
							default:
								// Fields that this class does not name, such as those declared on
								// the request's base type, are read by the base-type serializer on
								// the same node.
								_typeSerializer.ReadContentXml(reader, value);
								break;
						}
					}
					// MoveAfterElement is a base-class flag. When it is set, the reader is stepped
					// once more before ReadUntilElement looks for the next element or attribute.
					// The loop ends when that search returns false.
					if (MoveAfterElement) MoveNext(reader);
				} while (ReadUntilElement(reader));
			}
		}

		/// <summary>
		/// Fills a ConvertIdRequest: SourceIds becomes a mixed array of alternate ids, and
		/// DestinationFormat is parsed into an enum value. Other names go to the BaseRequest
		/// serializer.
		/// </summary>
		internal class ConvertIdRequestXmlSchemaSerializer : XmlSchemaSerializer<ConvertIdRequest> {
			private BaseRequestXmlSchemaSerializer _typeSerializer;
			/// <summary>
			/// Like the other nested serializers in this class, this is assigned only when its
			/// child kind first appears in SourceIds, and is null until then.
			/// </summary>
			private AlternateIdXmlSchemaSerializer _alternateIdSerializer;
			private AlternatePublicFolderIdXmlSchemaSerializer _alternatePublicFolderIdSerializer;
			private AlternatePublicFolderItemIdXmlSchemaSerializer _alternatePublicFolderItemIdSerializer;
			public static ConvertIdRequestXmlSchemaSerializer Create(string elementName) {
				var cached = Instance.Get<ConvertIdRequestXmlSchemaSerializer>(elementName);
				if (cached != null)
					return cached;
				var value = new ConvertIdRequestXmlSchemaSerializer(elementName);
				Instance.Add(value);
				return value;
			}

			public ConvertIdRequestXmlSchemaSerializer(string elementName) : base(elementName) {
				_typeSerializer = BaseRequestXmlSchemaSerializer.Create(null);
			}

			public override void ReadXml(XmlReader reader, ConvertIdRequest value) {
				bool hasContent = HasContent(reader);
				if (hasContent) MoveNext(reader);

				do {
					if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
						switch (reader.LocalName) {
							case "SourceIds": {
									var subReader = reader.ReadSubtree();
									var sourceIdsTemp = new List<AlternateIdBase>();
									while (ReadUntilChildElement(subReader)) {
										if (reader.NodeType == XmlNodeType.Element) {
											// All three child kinds go into one list typed as
											// AlternateIdBase, so their mixed order in the
											// document is kept. A child with any other name
											// matches no case and is dropped.
											switch (subReader.LocalName) {
												case "AlternateId":
													_alternateIdSerializer = AlternateIdXmlSchemaSerializer.Create("AlternateId");
													sourceIdsTemp.Add(_alternateIdSerializer.ReadXml(subReader.ReadSubtree()));
													ReadEndElement(reader, "AlternateId");
													break;
												case "AlternatePublicFolderId":
													_alternatePublicFolderIdSerializer = AlternatePublicFolderIdXmlSchemaSerializer.Create("AlternatePublicFolderId");
													sourceIdsTemp.Add(_alternatePublicFolderIdSerializer.ReadXml(subReader.ReadSubtree()));
													ReadEndElement(reader, "AlternatePublicFolderId");
													break;
												case "AlternatePublicFolderItemId":
													_alternatePublicFolderItemIdSerializer = AlternatePublicFolderItemIdXmlSchemaSerializer.Create("AlternatePublicFolderItemId");
													sourceIdsTemp.Add(_alternatePublicFolderItemIdSerializer.ReadXml(subReader.ReadSubtree()));
													ReadEndElement(reader, "AlternatePublicFolderItemId");
													break;
											}
										}
										MoveNext(subReader);
									}
									// An empty SourceIds wrapper still produces an empty array
									// here, not an unset property.
									value.SourceIds = sourceIdsTemp.ToArray();
								}
								break;
							case "DestinationFormat":
								// Reads the whole content at the current position as one string.
								// IdFormatConverter.Parse then turns that text into the
								// DestinationFormat value.
								var destinationFormatValue = reader.ReadContentAsString();
								value.DestinationFormat = IdFormatConverter.Parse(destinationFormatValue);
								break;
							default:
								_typeSerializer.ReadContentXml(reader, value);
								break;
						}
					}
					if (MoveAfterElement) MoveNext(reader);
				} while (ReadUntilElement(reader));
			}
		}

		/// <summary>
		/// Fills a SetUserOofSettingsRequest with a Mailbox address and a UserOofSettings block,
		/// each read by its own nested serializer.
		/// </summary>
		internal class SetUserOofSettingsRequestXmlSchemaSerializer : XmlSchemaSerializer<SetUserOofSettingsRequest> {
			private BaseRequestXmlSchemaSerializer _typeSerializer;
			private EmailAddressXmlSchemaSerializer _mailboxSerializer;
			private UserOofSettingsXmlSchemaSerializer _userOofSettingsSerializer;
			public static SetUserOofSettingsRequestXmlSchemaSerializer Create(string elementName) {
				var cached = Instance.Get<SetUserOofSettingsRequestXmlSchemaSerializer>(elementName);
				if (cached != null)
					return cached;
				var value = new SetUserOofSettingsRequestXmlSchemaSerializer(elementName);
				Instance.Add(value);
				return value;
			}

			public SetUserOofSettingsRequestXmlSchemaSerializer(string elementName) : base(elementName) {
				_typeSerializer = BaseRequestXmlSchemaSerializer.Create(null);
			}

			public override void ReadXml(XmlReader reader, SetUserOofSettingsRequest value) {
				bool hasContent = HasContent(reader);
				if (hasContent) MoveNext(reader);

				do {
					if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
						switch (reader.LocalName) {
							case "Mailbox":
								_mailboxSerializer = EmailAddressXmlSchemaSerializer.Create("Mailbox");
								// The nested serializer returns a new object built from the
								// bounded subtree. If the request holds more than one Mailbox
								// element, the last one read replaces the earlier ones.
								value.Mailbox = _mailboxSerializer.ReadXml(reader.ReadSubtree());
								ReadEndElement(reader, "Mailbox");
								break;
							case "UserOofSettings":
								_userOofSettingsSerializer = UserOofSettingsXmlSchemaSerializer.Create("UserOofSettings");
								value.UserOofSettings = _userOofSettingsSerializer.ReadXml(reader.ReadSubtree());
								ReadEndElement(reader, "UserOofSettings");
								break;
							default:
								_typeSerializer.ReadContentXml(reader, value);
								break;
						}
					}
					if (MoveAfterElement) MoveNext(reader);
				} while (ReadUntilElement(reader));
			}
		}

		/// <summary>
		/// Reads only the Mailbox address of a GetUserOofSettingsRequest, using the same nested
		/// serializer and end-element step as the setter request above.
		/// </summary>
		internal class GetUserOofSettingsRequestXmlSchemaSerializer : XmlSchemaSerializer<GetUserOofSettingsRequest> {
			private BaseRequestXmlSchemaSerializer _typeSerializer;
			private EmailAddressXmlSchemaSerializer _mailboxSerializer;
			public static GetUserOofSettingsRequestXmlSchemaSerializer Create(string elementName) {
				var cached = Instance.Get<GetUserOofSettingsRequestXmlSchemaSerializer>(elementName);
				if (cached != null)
					return cached;
				var value = new GetUserOofSettingsRequestXmlSchemaSerializer(elementName);
				Instance.Add(value);
				return value;
			}

			public GetUserOofSettingsRequestXmlSchemaSerializer(string elementName) : base(elementName) {
				_typeSerializer = BaseRequestXmlSchemaSerializer.Create(null);
			}

			public override void ReadXml(XmlReader reader, GetUserOofSettingsRequest value) {
				bool hasContent = HasContent(reader);
				if (hasContent) MoveNext(reader);

				do {
					if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
						switch (reader.LocalName) {
							case "Mailbox":
								_mailboxSerializer = EmailAddressXmlSchemaSerializer.Create("Mailbox");
								value.Mailbox = _mailboxSerializer.ReadXml(reader.ReadSubtree());
								ReadEndElement(reader, "Mailbox");
								break;
							default:
								_typeSerializer.ReadContentXml(reader, value);
								break;
						}
					}
					if (MoveAfterElement) MoveNext(reader);
				} while (ReadUntilElement(reader));
			}
		}

		/// <summary>
		/// Fills a GetUserAvailabilityRequest with a time zone, a list of mailbox entries and two
		/// optional view-option blocks.
		/// </summary>
		internal class GetUserAvailabilityRequestXmlSchemaSerializer : XmlSchemaSerializer<GetUserAvailabilityRequest> {
			private BaseRequestXmlSchemaSerializer _typeSerializer;
			private SerializableTimeZoneXmlSchemaSerializer _timeZoneSerializer;
			private MailboxDataXmlSchemaSerializer _mailboxDataSerializer;
			private FreeBusyViewOptionsXmlSchemaSerializer _freeBusyViewOptionsSerializer;
			private SuggestionsViewOptionsXmlSchemaSerializer _suggestionsViewOptionsSerializer;
			public static GetUserAvailabilityRequestXmlSchemaSerializer Create(string elementName) {
				var cached = Instance.Get<GetUserAvailabilityRequestXmlSchemaSerializer>(elementName);
				if (cached != null)
					return cached;
				var value = new GetUserAvailabilityRequestXmlSchemaSerializer(elementName);
				Instance.Add(value);
				return value;
			}

			public GetUserAvailabilityRequestXmlSchemaSerializer(string elementName) : base(elementName) {
				_typeSerializer = BaseRequestXmlSchemaSerializer.Create(null);
			}

			public override void ReadXml(XmlReader reader, GetUserAvailabilityRequest value) {
				bool hasContent = HasContent(reader);
				if (hasContent) MoveNext(reader);

				do {
					if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
						switch (reader.LocalName) {
							case "TimeZone":
								_timeZoneSerializer = SerializableTimeZoneXmlSchemaSerializer.Create("TimeZone");
								value.TimeZone = _timeZoneSerializer.ReadXml(reader.ReadSubtree());
								ReadEndElement(reader, "TimeZone");
								break;
							// Mirrors the UserIds loop: each MailboxData child becomes one array
							// entry in document order, and any other child name is skipped.
							case "MailboxDataArray": {
									var subReader = reader.ReadSubtree();
									var mailboxDataArrayTemp = new List<MailboxData>();
									while (ReadUntilChildElement(subReader)) {
										if (reader.NodeType == XmlNodeType.Element) {
											if (subReader.LocalName == "MailboxData") {
												_mailboxDataSerializer = MailboxDataXmlSchemaSerializer.Create("MailboxData");
												mailboxDataArrayTemp.Add(_mailboxDataSerializer.ReadXml(subReader.ReadSubtree()));
												ReadEndElement(reader, "MailboxData");
											}
										}
										MoveNext(subReader);
									}
									// With no MailboxData children this is an empty array, not
									// null.
									value.MailboxDataArray = mailboxDataArrayTemp.ToArray();
								}
								break;
							case "FreeBusyViewOptions":
								_freeBusyViewOptionsSerializer = FreeBusyViewOptionsXmlSchemaSerializer.Create("FreeBusyViewOptions");
								value.FreeBusyViewOptions = _freeBusyViewOptionsSerializer.ReadXml(reader.ReadSubtree());
								ReadEndElement(reader, "FreeBusyViewOptions");
								break;
							// Has no Specified flag. Whether SuggestionsViewOptions was present
							// can be seen only from whether the property was set.
							case "SuggestionsViewOptions":
								_suggestionsViewOptionsSerializer = SuggestionsViewOptionsXmlSchemaSerializer.Create("SuggestionsViewOptions");
								value.SuggestionsViewOptions = _suggestionsViewOptionsSerializer.ReadXml(reader.ReadSubtree());
								ReadEndElement(reader, "SuggestionsViewOptions");
								break;
							default:
								_typeSerializer.ReadContentXml(reader, value);
								break;
						}
					}
					if (MoveAfterElement) MoveNext(reader);
				} while (ReadUntilElement(reader));
			}
		}

		/// <summary>
		/// Fills a SyncFolderItemsRequest with a shape, a folder id, an opaque state string,
		/// ignored item ids, a change limit and a scope.
		/// </summary>
		internal class SyncFolderItemsRequestXmlSchemaSerializer : XmlSchemaSerializer<SyncFolderItemsRequest> {
			private BaseRequestXmlSchemaSerializer _typeSerializer;
			private ItemResponseShapeXmlSchemaSerializer _itemShapeSerializer;
			private TargetFolderIdXmlSchemaSerializer _syncFolderIdSerializer;
			private ItemIdXmlSchemaSerializer _itemIdSerializer;
			public static SyncFolderItemsRequestXmlSchemaSerializer Create(string elementName) {
				var cached = Instance.Get<SyncFolderItemsRequestXmlSchemaSerializer>(elementName);
				if (cached != null)
					return cached;
				var value = new SyncFolderItemsRequestXmlSchemaSerializer(elementName);
				Instance.Add(value);
				return value;
			}

			public SyncFolderItemsRequestXmlSchemaSerializer(string elementName) : base(elementName) {
				_typeSerializer = BaseRequestXmlSchemaSerializer.Create(null);
			}

			public override void ReadXml(XmlReader reader, SyncFolderItemsRequest value) {
				bool hasContent = HasContent(reader);
				if (hasContent) MoveNext(reader);

				do {
					if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
						switch (reader.LocalName) {
							case "ItemShape":
								_itemShapeSerializer = ItemResponseShapeXmlSchemaSerializer.Create("ItemShape");
								value.ItemShape = _itemShapeSerializer.ReadXml(reader.ReadSubtree());
								ReadEndElement(reader, "ItemShape");
								break;
							case "SyncFolderId":
								_syncFolderIdSerializer = TargetFolderIdXmlSchemaSerializer.Create("SyncFolderId");
								value.SyncFolderId = _syncFolderIdSerializer.ReadXml(reader.ReadSubtree());
								ReadEndElement(reader, "SyncFolderId");
								break;
							case "SyncState":
								// An empty SyncState element leaves SyncState untouched, so it
								// keeps its earlier value instead of becoming an empty string.
								if (reader.IsEmptyElement) break;
								// Read moves from the start tag onto its text child. That child's
								// Value is taken as the raw state token and stored without
								// parsing.
								reader.Read();
								var syncStateValue = reader.Value;
								value.SyncState = syncStateValue;
								break;
							case "Ignore": {
									var subReader = reader.ReadSubtree();
									var ignoreTemp = new List<ItemId>();
									while (ReadUntilChildElement(subReader)) {
										if (reader.NodeType == XmlNodeType.Element) {
											if (subReader.LocalName == "ItemId") {
												_itemIdSerializer = ItemIdXmlSchemaSerializer.Create("ItemId");
												ignoreTemp.Add(_itemIdSerializer.ReadXml(subReader.ReadSubtree()));
												ReadEndElement(reader, "ItemId");
											}
										}
										MoveNext(subReader);
									}
									// As with the other list elements, an Ignore wrapper with no
									// ItemId children gives an empty array.
									value.Ignore = ignoreTemp.ToArray();
								}
								break;
							case "MaxChangesReturned":
								if (reader.IsEmptyElement) break;
								reader.Read();
								var maxChangesReturnedValue = reader.Value;
								// For example, text "100" gives 100. Non-numeric text throws a
								// FormatException, and a number outside the Int32 range throws an
								// OverflowException.
								value.MaxChangesReturned = Convert.ToInt32(maxChangesReturnedValue);
								break;
							case "SyncScope":
								if (reader.IsEmptyElement) break;
								reader.Read();
								var syncScopeValue = reader.Value;
								// SyncFolderItemsScopeConverter.Parse turns the text into the
								// SyncScope value.
								value.SyncScope = SyncFolderItemsScopeConverter.Parse(syncScopeValue);
								// The flag is set only after a non-empty SyncScope has been
								// parsed. When the element is absent or empty, both SyncScope and
								// the flag keep their prior values.
								value.SyncScopeSpecified = true;
								break;
							default:
								_typeSerializer.ReadContentXml(reader, value);
								break;
						}
					}
					if (MoveAfterElement) MoveNext(reader);
				} while (ReadUntilElement(reader));
			}
		}

		/// <summary>
		/// Fills a SyncFolderHierarchyRequest with a folder shape, a folder id and a sync state. It
		/// reads them the same way as the item-sync serializer above, but has no list or numeric
		/// fields.
		/// </summary>
		internal class SyncFolderHierarchyRequestXmlSchemaSerializer : XmlSchemaSerializer<SyncFolderHierarchyRequest> {
			private BaseRequestXmlSchemaSerializer _typeSerializer;
			private FolderResponseShapeXmlSchemaSerializer _folderShapeSerializer;
			private TargetFolderIdXmlSchemaSerializer _syncFolderIdSerializer;
			public static SyncFolderHierarchyRequestXmlSchemaSerializer Create(string elementName) {
				var cached = Instance.Get<SyncFolderHierarchyRequestXmlSchemaSerializer>(elementName);
				if (cached != null)
					return cached;
				var value = new SyncFolderHierarchyRequestXmlSchemaSerializer(elementName);
				Instance.Add(value);
				return value;
			}

			public SyncFolderHierarchyRequestXmlSchemaSerializer(string elementName) : base(elementName) {
				_typeSerializer = BaseRequestXmlSchemaSerializer.Create(null);
			}

			public override void ReadXml(XmlReader reader, SyncFolderHierarchyRequest value) {
				bool hasContent = HasContent(reader);
				if (hasContent) MoveNext(reader);

				do {
					if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
						switch (reader.LocalName) {
							case "FolderShape":
								_folderShapeSerializer = FolderResponseShapeXmlSchemaSerializer.Create("FolderShape");
								value.FolderShape = _folderShapeSerializer.ReadXml(reader.ReadSubtree());
								ReadEndElement(reader, "FolderShape");
								break;
							case "SyncFolderId":
								_syncFolderIdSerializer = TargetFolderIdXmlSchemaSerializer.Create("SyncFolderId");
								value.SyncFolderId = _syncFolderIdSerializer.ReadXml(reader.ReadSubtree());
								ReadEndElement(reader, "SyncFolderId");
								break;
							case "SyncState":
								// An empty element is skipped, so SyncState keeps whatever it held
								// before.
								if (reader.IsEmptyElement) break;
								reader.Read();
								var syncStateValue = reader.Value;
								value.SyncState = syncStateValue;
								break;
							default:
								_typeSerializer.ReadContentXml(reader, value);
								break;
						}
					}
					if (MoveAfterElement) MoveNext(reader);
				} while (ReadUntilElement(reader));
			}
		}

		/// <summary>
		/// Fills a GetStreamingEventsRequest with a list of subscription id strings and a numeric
		/// connection timeout.
		/// </summary>
		internal class GetStreamingEventsRequestXmlSchemaSerializer : XmlSchemaSerializer<GetStreamingEventsRequest> {
			private BaseRequestXmlSchemaSerializer _typeSerializer;
			public static GetStreamingEventsRequestXmlSchemaSerializer Create(string elementName) {
				var cached = Instance.Get<GetStreamingEventsRequestXmlSchemaSerializer>(elementName);
				if (cached != null)
					return cached;
				var value = new GetStreamingEventsRequestXmlSchemaSerializer(elementName);
				Instance.Add(value);
				return value;
			}

			public GetStreamingEventsRequestXmlSchemaSerializer(string elementName) : base(elementName) {
				_typeSerializer = BaseRequestXmlSchemaSerializer.Create(null);
			}

			public override void ReadXml(XmlReader reader, GetStreamingEventsRequest value) {
				bool hasContent = HasContent(reader);
				if (hasContent) MoveNext(reader);

				do {
					if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
						switch (reader.LocalName) {
							case "SubscriptionIds": {
									var subReader = reader.ReadSubtree();
									var subscriptionIdsTemp = new List<string>();
									// Each SubscriptionId child adds one string, in document
									// order. Other child names are stepped over, and with no
									// matches the property becomes an empty array.
									while (ReadUntilChildElement(subReader)) {
										if (reader.NodeType == XmlNodeType.Element) {
											if (subReader.LocalName == "SubscriptionId") {
												// Steps the subtree reader from the SubscriptionId
												// start tag onto its content, whose Value is added
												// as the id text.
												subReader.Read();
												var subscriptionIdValue = subReader.Value;
												subscriptionIdsTemp.Add(subscriptionIdValue);
											}
										}
										MoveNext(subReader);
									}
									value.SubscriptionIds = subscriptionIdsTemp.ToArray();
								}
								break;
							case "ConnectionTimeout":
								if (reader.IsEmptyElement) break;
								reader.Read();
								var connectionTimeoutValue = reader.Value;
								// Parsed as an Int32 in the same way as MaxChangesReturned: text
								// "60" gives 60, and non-numeric or out-of-range text throws.
								value.ConnectionTimeout = Convert.ToInt32(connectionTimeoutValue);
								break;
							default:
								_typeSerializer.ReadContentXml(reader, value);
								break;
						}
					}
					if (MoveAfterElement) MoveNext(reader);
				} while (ReadUntilElement(reader));
			}
		}

		/// <summary>
		/// Fills a GetEventsRequest with a subscription id and a watermark, both kept as raw
		/// strings.
		/// </summary>
		internal class GetEventsRequestXmlSchemaSerializer : XmlSchemaSerializer<GetEventsRequest> {
			private BaseRequestXmlSchemaSerializer _typeSerializer;
			public static GetEventsRequestXmlSchemaSerializer Create(string elementName) {
				var cached = Instance.Get<GetEventsRequestXmlSchemaSerializer>(elementName);
				if (cached != null)
					return cached;
				var value = new GetEventsRequestXmlSchemaSerializer(elementName);
				Instance.Add(value);
				return value;
			}

			public GetEventsRequestXmlSchemaSerializer(string elementName) : base(elementName) {
				_typeSerializer = BaseRequestXmlSchemaSerializer.Create(null);
			}

			public override void ReadXml(XmlReader reader, GetEventsRequest value) {
				bool hasContent = HasContent(reader);
				if (hasContent) MoveNext(reader);

				do {
					if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
						switch (reader.LocalName) {
							case "SubscriptionId":
								if (reader.IsEmptyElement) break;
								reader.Read();
								var subscriptionIdValue = reader.Value;
								value.SubscriptionId = subscriptionIdValue;
								break;
							case "Watermark":
								// An empty Watermark element leaves the property unchanged.
								// Otherwise the text is stored as given, with no parsing.
								if (reader.IsEmptyElement) break;
								reader.Read();
								var watermarkValue = reader.Value;
								value.Watermark = watermarkValue;
								break;
							default:
								_typeSerializer.ReadContentXml(reader, value);
								break;
						}
					}
					if (MoveAfterElement) MoveNext(reader);
				} while (ReadUntilElement(reader));
			}
		}

		/// <summary>
		/// Fills an UnsubscribeRequest with its single subscription id string. Every other name
		/// goes to the BaseRequest serializer.
		/// </summary>
		internal class UnsubscribeRequestXmlSchemaSerializer : XmlSchemaSerializer<UnsubscribeRequest> {
			private BaseRequestXmlSchemaSerializer _typeSerializer;
			public static UnsubscribeRequestXmlSchemaSerializer Create(string elementName) {
				var cached = Instance.Get<UnsubscribeRequestXmlSchemaSerializer>(elementName);
				if (cached != null)
					return cached;
				var value = new UnsubscribeRequestXmlSchemaSerializer(elementName);
				Instance.Add(value);
				return value;
			}

			public UnsubscribeRequestXmlSchemaSerializer(string elementName) : base(elementName) {
				_typeSerializer = BaseRequestXmlSchemaSerializer.Create(null);
			}

			public override void ReadXml(XmlReader reader, UnsubscribeRequest value) {
				bool hasContent = HasContent(reader);
				if (hasContent) MoveNext(reader);

				do {
					if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
						switch (reader.LocalName) {
							case "SubscriptionId":
								if (reader.IsEmptyElement) break;
								reader.Read();
								var subscriptionIdValue = reader.Value;
								value.SubscriptionId = subscriptionIdValue;
								break;
							default:
								_typeSerializer.ReadContentXml(reader, value);
								break;
						}
					}
					if (MoveAfterElement) MoveNext(reader);
				} while (ReadUntilElement(reader));
			}
		}

		/// <summary>
		/// Fills a SubscribeRequest with exactly one of three subscription request kinds, chosen by
		/// element name and stored in a single shared property.
		/// </summary>
		internal class SubscribeRequestXmlSchemaSerializer : XmlSchemaSerializer<SubscribeRequest> {
			private BaseRequestXmlSchemaSerializer _typeSerializer;
			private PushSubscriptionRequestXmlSchemaSerializer _pushSubscriptionRequestSerializer;
			private PullSubscriptionRequestXmlSchemaSerializer _pullSubscriptionRequestSerializer;
			private StreamingSubscriptionRequestXmlSchemaSerializer _streamingSubscriptionRequestSerializer;
			public static SubscribeRequestXmlSchemaSerializer Create(string elementName) {
				var cached = Instance.Get<SubscribeRequestXmlSchemaSerializer>(elementName);
				if (cached != null)
					return cached;
				var value = new SubscribeRequestXmlSchemaSerializer(elementName);
				Instance.Add(value);
				return value;
			}

			public SubscribeRequestXmlSchemaSerializer(string elementName) : base(elementName) {
				_typeSerializer = BaseRequestXmlSchemaSerializer.Create(null);
			}

			public override void ReadXml(XmlReader reader, SubscribeRequest value) {
				bool hasContent = HasContent(reader);
				if (hasContent) MoveNext(reader);

				do {
					if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
						switch (reader.LocalName) {
							// All three cases write the same SubscriptionRequest property. If more
							// than one kind appears, the last one in document order replaces the
							// earlier ones.
							case "PushSubscriptionRequest":
								_pushSubscriptionRequestSerializer = PushSubscriptionRequestXmlSchemaSerializer.Create("PushSubscriptionRequest");
								value.SubscriptionRequest = _pushSubscriptionRequestSerializer.ReadXml(reader.ReadSubtree());
								ReadEndElement(reader, "PushSubscriptionRequest");
								break;
							case "PullSubscriptionRequest":
								_pullSubscriptionRequestSerializer = PullSubscriptionRequestXmlSchemaSerializer.Create("PullSubscriptionRequest");
								value.SubscriptionRequest = _pullSubscriptionRequestSerializer.ReadXml(reader.ReadSubtree());
								ReadEndElement(reader, "PullSubscriptionRequest");
								break;
							case "StreamingSubscriptionRequest":
								_streamingSubscriptionRequestSerializer = StreamingSubscriptionRequestXmlSchemaSerializer.Create("StreamingSubscriptionRequest");
								value.SubscriptionRequest = _streamingSubscriptionRequestSerializer.ReadXml(reader.ReadSubtree());
								ReadEndElement(reader, "StreamingSubscriptionRequest");
								break;
							default:
								_typeSerializer.ReadContentXml(reader, value);
								break;
						}
					}
					if (MoveAfterElement) MoveNext(reader);
				} while (ReadUntilElement(reader));
			}
		}
	}

#pragma warning restore 1591

}
