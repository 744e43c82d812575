/*
 * Reads XML request elements into request objects, with one deserializer class per request type,
 * each deriving from ObjectDeserializer<T>. Each class's DeserializeImpl walks the reader's nodes
 * in a loop and switches on the local name. Simple values are read from the node after the start
 * tag and converted, nested objects are handed to a child deserializer over a ReadSubtree reader,
 * and repeated items are collected from a container element into an array. Any name a class does
 * not handle goes to a base request deserializer, created with a null name in the constructor,
 * which fills inherited fields on the same target object. Instances come from static Create
 * methods that reuse an entry from DeserializerCache before building a new one.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Xml;
	using System.Xml.Schema;
	using Rebex;
	using Rebex.Exchange;

	#region CLASS: GetDelegateRequestDeserializer
	#pragma warning disable 1591

	/// <summary>
	/// Fills a GetDelegateRequest. UserIds becomes an array of UserId objects and
	/// IncludePermissions becomes a boolean. Every other name is passed to
	/// BaseDelegateRequestDeserializer rather than the BaseRequestDeserializer that the other
	/// classes here use.
	/// </summary>
	internal class GetDelegateRequestDeserializer : ObjectDeserializer<GetDelegateRequest>
	{

        #region METHODS
		
		/// <summary>
		/// Handles the inherited part of the request. It is built once in the constructor and
		/// shared by every DeserializeImpl call on this instance.
		/// </summary>
		private BaseDelegateRequestDeserializer map_BaseType;
		/// <summary>
		/// Assigned from UserIdDeserializer.Create when a UserId item is met, not in the
		/// constructor, so it stays null until the first UserId is read.
		/// </summary>
		private UserIdDeserializer map_UserId;

		/// <summary>
		/// Only the base-type deserializer is created here; child deserializers are fetched per
		/// element inside DeserializeImpl.
		/// </summary>
		public GetDelegateRequestDeserializer(string name) : base(name)
		{
			map_BaseType = BaseDelegateRequestDeserializer.Create(null);
		}

		public static GetDelegateRequestDeserializer Create(string name)
		{
			// DeserializerCache.Find is asked first for an instance of this type and name. A new
			// instance is constructed only when Find yields null, so a cache hit also skips the
			// constructor and its Create(null) call.
			GetDelegateRequestDeserializer deserializer = DeserializerCache.Find<GetDelegateRequestDeserializer>(name);
			if (deserializer == null)
			{
				deserializer = new GetDelegateRequestDeserializer(name);
				// The new instance is registered with the cache before it is returned to the
				// caller.
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
		}

		/// <summary>
		/// Walks the current object's nodes in document order and writes each recognised value into
		/// the caller's object. Properties whose elements are absent keep whatever values the
		/// object already had.
		/// </summary>
		public override void DeserializeImpl(XmlReader reader, GetDelegateRequest into)
		{

			if (IsAtObjectStart(reader)) Trim(reader);
			// The do/while runs the body on the current node once before TryReadNextElement is
			// consulted, so the first node is dispatched even if no further element follows.
			do
			{
				// Text, comments and end tags skip the switch but still reach the IsEndingTag
				// check at the bottom of the loop.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "UserIds":
							{
								// ReadSubtree returns a reader limited to the UserIds element and
								// its descendants, so the item loop cannot read past the
								// container.
								XmlReader subreader = reader.ReadSubtree();
								System.Collections.Generic.List<UserId> items = new System.Collections.Generic.List<UserId>();

								// Each TryReadFirstElement success gives one candidate item. Names
								// other than UserId fall through the inner switch and are dropped,
								// but Trim still runs on the sub-reader.
								while (TryReadFirstElement(subreader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (subreader.LocalName)
										{
											case "UserId":
												{
													// Each item is read from its own ReadSubtree reader
													// by the cached UserId deserializer, and items keep
													// document order: three UserId children give a
													// three-element array in the same order.
													map_UserId = UserIdDeserializer.Create("UserId"); items.Add(map_UserId.Deserialize(subreader.ReadSubtree())); CheckForEnd(reader, "UserId");
												}break;
										}
									}
									Trim(subreader);
								}
								// The array is assigned even when no items were found, so an empty
								// UserIds container yields a zero-length array rather than leaving
								// the property untouched.
								into.UserIds = items.ToArray();
							}break;case "IncludePermissions":
							{
								// ReadContentAsBoolean parses XML Schema boolean text: true and 1
								// give true, false and 0 give false, and any other text makes
								// XmlReader throw.
								into.IncludePermissions = reader.ReadContentAsBoolean();
							}break;
						default:
							{
								// Unknown names are forwarded with the same reader and the same
								// target, so inherited request fields land on this object.
								map_BaseType.DeserializeImpl(reader, into);
								
							}break;
					}
				}
				// Runs after every node, whether or not it was dispatched, before
				// TryReadNextElement decides whether the loop continues.
				if (IsEndingTag) Trim(reader);
			} while (TryReadNextElement(reader));
		}

        #endregion
	}

	#pragma warning restore 1591
	#endregion //CLASS

	#region CLASS: ConvertIdRequestDeserializer
	#pragma warning disable 1591

	/// <summary>
	/// Fills a ConvertIdRequest. SourceIds is a mixed list of three id kinds, DestinationFormat is
	/// parsed from text, and all other names go to BaseRequestDeserializer.
	/// </summary>
	internal class ConvertIdRequestDeserializer : ObjectDeserializer<ConvertIdRequest>
	{

        #region METHODS
		
		private BaseRequestDeserializer map_BaseType;
		/// <summary>
		/// The three child deserializer fields are assigned lazily, each the first time its element
		/// name appears inside SourceIds.
		/// </summary>
		private AlternateIdDeserializer map_AlternateId;
		private AlternatePublicFolderIdDeserializer map_AlternatePublicFolderId;
		private AlternatePublicFolderItemIdDeserializer map_AlternatePublicFolderItemId;

		public ConvertIdRequestDeserializer(string name) : base(name)
		{
			map_BaseType = BaseRequestDeserializer.Create(null);
		}

		public static ConvertIdRequestDeserializer Create(string name)
		{
			ConvertIdRequestDeserializer deserializer = DeserializerCache.Find<ConvertIdRequestDeserializer>(name);
			if (deserializer == null)
			{
				deserializer = new ConvertIdRequestDeserializer(name);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
		}

		public override void DeserializeImpl(XmlReader reader, ConvertIdRequest into)
		{

			if (IsAtObjectStart(reader)) Trim(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "SourceIds":
							{
								XmlReader subreader = reader.ReadSubtree();
								// The list is typed by the common base AlternateIdBase so that all
								// three id kinds share one array in document order. For example,
								// AlternateId, AlternatePublicFolderId, AlternateId gives three
								// entries in that order.
								System.Collections.Generic.List<AlternateIdBase> items = new System.Collections.Generic.List<AlternateIdBase>();

								while (TryReadFirstElement(subreader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (subreader.LocalName)
										{
											case "AlternateId":
												{
													// The cast to AlternateIdBase lets the concrete
													// result of each child deserializer join the shared
													// list.
													map_AlternateId = AlternateIdDeserializer.Create("AlternateId"); items.Add((AlternateIdBase)map_AlternateId.Deserialize(subreader.ReadSubtree())); CheckForEnd(reader, "AlternateId");
													
												}break;
											case "AlternatePublicFolderId":
												{
													map_AlternatePublicFolderId = AlternatePublicFolderIdDeserializer.Create("AlternatePublicFolderId"); items.Add((AlternateIdBase)map_AlternatePublicFolderId.Deserialize(subreader.ReadSubtree())); CheckForEnd(reader, "AlternatePublicFolderId");
													
												}break;
											case "AlternatePublicFolderItemId":
												{
													map_AlternatePublicFolderItemId = AlternatePublicFolderItemIdDeserializer.Create("AlternatePublicFolderItemId"); items.Add((AlternateIdBase)map_AlternatePublicFolderItemId.Deserialize(subreader.ReadSubtree())); CheckForEnd(reader, "AlternatePublicFolderItemId");
													
												}break;
										}
									}
									Trim(subreader);
								}
								// Entries with any other name are dropped, so the array length
								// counts only the three recognised kinds.
								into.SourceIds = items.ToArray();
							}break;case "DestinationFormat":
							{
								// The text is read as a string first and only then mapped to the
								// format value by IdFormatParser.Parse.
								string value = reader.ReadContentAsString();
								into.DestinationFormat = IdFormatParser.Parse(value);
							}break;
						default:
							{
								// Inherited fields of ConvertIdRequest are filled through
								// BaseRequestDeserializer on the same reader position.
								map_BaseType.DeserializeImpl(reader, into);
								
							}break;
					}
				}

				if (IsEndingTag) Trim(reader);

			} while (TryReadNextElement(reader));
		}

        #endregion
	}

	#pragma warning restore 1591
	#endregion //CLASS

	#region CLASS: SetUserOofSettingsRequestDeserializer
	#pragma warning disable 1591

	/// <summary>
	/// Fills a SetUserOofSettingsRequest from two nested objects, Mailbox and UserOofSettings, and
	/// forwards every other name to BaseRequestDeserializer.
	/// </summary>
	internal class SetUserOofSettingsRequestDeserializer : ObjectDeserializer<SetUserOofSettingsRequest>
	{

        #region METHODS
		
		private BaseRequestDeserializer map_BaseType;
		/// <summary>
		/// Mailbox is read here as an email address object by EmailAddressDeserializer.
		/// FolderNamesRequestDeserializer and MailboxRequestDeserializer read the same element name
		/// with MailboxDeserializer instead.
		/// </summary>
		private EmailAddressDeserializer map_Mailbox;
		private UserOofSettingsDeserializer map_UserOofSettings;

		public SetUserOofSettingsRequestDeserializer(string name) : base(name)
		{
			map_BaseType = BaseRequestDeserializer.Create(null);
		}

		public static SetUserOofSettingsRequestDeserializer Create(string name)
		{
			SetUserOofSettingsRequestDeserializer deserializer = DeserializerCache.Find<SetUserOofSettingsRequestDeserializer>(name);
			if (deserializer == null)
			{
				deserializer = new SetUserOofSettingsRequestDeserializer(name);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
		}

		public override void DeserializeImpl(XmlReader reader, SetUserOofSettingsRequest into)
		{
			if (IsAtObjectStart(reader)) Trim(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Mailbox":
							{
								// The child deserializer sees only the Mailbox subtree through
								// ReadSubtree, and CheckForEnd then runs on the outer reader with
								// the element name. A second Mailbox element replaces the first.
								map_Mailbox = EmailAddressDeserializer.Create("Mailbox"); into.Mailbox = map_Mailbox.Deserialize(reader.ReadSubtree()); CheckForEnd(reader, "Mailbox");
								
							}break;
						case "UserOofSettings":
							{
								// Follows the same order as Mailbox: a nested reader for the child
								// first, then CheckForEnd on the outer reader.
								map_UserOofSettings = UserOofSettingsDeserializer.Create("UserOofSettings"); into.UserOofSettings = map_UserOofSettings.Deserialize(reader.ReadSubtree()); CheckForEnd(reader, "UserOofSettings");
							}break;
						default:
							{
								map_BaseType.DeserializeImpl(reader, into);
							}break;
					}

				}
				if (IsEndingTag) Trim(reader);
			} while (TryReadNextElement(reader));
		}

        #endregion
	}

	#pragma warning restore 1591
	#endregion //CLASS

	#region CLASS: GetUserOofSettingsRequestDeserializer
	#pragma warning disable 1591

	/// <summary>
	/// Fills a GetUserOofSettingsRequest. Only Mailbox is handled here, parsed with the same
	/// EmailAddressDeserializer as the set request.
	/// </summary>
	internal class GetUserOofSettingsRequestDeserializer : ObjectDeserializer<GetUserOofSettingsRequest>
	{

        #region METHODS
		
		private BaseRequestDeserializer map_BaseType;
		private EmailAddressDeserializer map_Mailbox;

		public GetUserOofSettingsRequestDeserializer(string name) : base(name)
		{
			map_BaseType = BaseRequestDeserializer.Create(null);
		}

		public static GetUserOofSettingsRequestDeserializer Create(string name)
		{
			GetUserOofSettingsRequestDeserializer deserializer = DeserializerCache.Find<GetUserOofSettingsRequestDeserializer>(name);
			if (deserializer == null)
			{
				deserializer = new GetUserOofSettingsRequestDeserializer(name);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
		}

		public override void DeserializeImpl(XmlReader reader, GetUserOofSettingsRequest into)
		{
			if (IsAtObjectStart(reader)) Trim(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Mailbox":
							{
								// The result replaces any Mailbox already on the target; an absent
								// element leaves it as it was.
								map_Mailbox = EmailAddressDeserializer.Create("Mailbox"); into.Mailbox = map_Mailbox.Deserialize(reader.ReadSubtree()); CheckForEnd(reader, "Mailbox");
							}break;
						default:
							{
								map_BaseType.DeserializeImpl(reader, into);
							}break;
					}
				}
				if (IsEndingTag) Trim(reader);
			} while (TryReadNextElement(reader));
		}

        #endregion
	}

	#pragma warning restore 1591
	#endregion //CLASS

	#region CLASS: GetUserAvailabilityRequestDeserializer
	#pragma warning disable 1591

	/// <summary>
	/// Fills a GetUserAvailabilityRequest from four parts, each parsed by its own child
	/// deserializer: a TimeZone object, a MailboxDataArray of MailboxData items, and two
	/// view-option objects.
	/// </summary>
	internal class GetUserAvailabilityRequestDeserializer : ObjectDeserializer<GetUserAvailabilityRequest>
	{

        #region METHODS
		
		private BaseRequestDeserializer map_BaseType;
		private TimeZoneDeserializer map_TimeZone;
		private MailboxDataDeserializer map_MailboxData;
		private FreeBusyViewOptionsDeserializer map_FreeBusyViewOptions;
		/// <summary>
		/// Like the other child fields, this stays null until its element is first met.
		/// </summary>
		private SuggestionsViewOptionsDeserializer map_SuggestionsViewOptions;

		public GetUserAvailabilityRequestDeserializer(string name) : base(name)
		{
			map_BaseType = BaseRequestDeserializer.Create(null);
		}

		public static GetUserAvailabilityRequestDeserializer Create(string name)
		{
			GetUserAvailabilityRequestDeserializer deserializer = DeserializerCache.Find<GetUserAvailabilityRequestDeserializer>(name);
			if (deserializer == null)
			{
				deserializer = new GetUserAvailabilityRequestDeserializer(name);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
		}

		public override void DeserializeImpl(XmlReader reader, GetUserAvailabilityRequest into)
		{
			if (IsAtObjectStart(reader)) Trim(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "TimeZone":
							{
								// TimeZone is parsed from its own subtree; its contents are left
								// entirely to TimeZoneDeserializer.
								map_TimeZone = TimeZoneDeserializer.Create("TimeZone"); into.TimeZone = map_TimeZone.Deserialize(reader.ReadSubtree()); CheckForEnd(reader, "TimeZone");
							}break;
						case "MailboxDataArray":
							{
								// The container gets its own bounded sub-reader, so the
								// MailboxData items are read without disturbing the outer loop's
								// position beyond this element.
								XmlReader subreader = reader.ReadSubtree();
								System.Collections.Generic.List<MailboxData> items = new System.Collections.Generic.List<MailboxData>();

								while (TryReadFirstElement(subreader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (subreader.LocalName)
										{
											case "MailboxData":
												{
													// Each MailboxData child is parsed from its own
													// subtree and appended in document order.
													map_MailboxData = MailboxDataDeserializer.Create("MailboxData"); items.Add(map_MailboxData.Deserialize(subreader.ReadSubtree())); CheckForEnd(reader, "MailboxData");
												}break;
										}
									}
									Trim(subreader);
								}
								// A MailboxDataArray with no MailboxData children still produces a
								// zero-length array.
								into.MailboxDataArray = items.ToArray();
							}break;
						case "FreeBusyViewOptions":
							{
								// The two view-option objects are independent: either, both or
								// neither may appear, and absent ones leave the target's
								// properties unchanged.
								map_FreeBusyViewOptions = FreeBusyViewOptionsDeserializer.Create("FreeBusyViewOptions"); into.FreeBusyViewOptions = map_FreeBusyViewOptions.Deserialize(reader.ReadSubtree()); CheckForEnd(reader, "FreeBusyViewOptions");
							}break;
						case "SuggestionsViewOptions":
							{
								map_SuggestionsViewOptions = SuggestionsViewOptionsDeserializer.Create("SuggestionsViewOptions"); into.SuggestionsViewOptions = map_SuggestionsViewOptions.Deserialize(reader.ReadSubtree()); CheckForEnd(reader, "SuggestionsViewOptions");
							}break;
						default:
							{
								map_BaseType.DeserializeImpl(reader, into);
							}break;
					}
				}
				if (IsEndingTag) Trim(reader);
			} while (TryReadNextElement(reader));
		}
        #endregion
	}


	#pragma warning restore 1591
	#endregion //CLASS

	#region CLASS: SyncFolderItemsRequestDeserializer
	#pragma warning disable 1591

	/// <summary>
	/// Fills a SyncFolderItemsRequest from two nested objects, a sync state string, a list of
	/// ItemIds to ignore, an integer limit and a parsed scope.
	/// </summary>
	internal class SyncFolderItemsRequestDeserializer : ObjectDeserializer<SyncFolderItemsRequest>
	{

        #region METHODS
		
		private BaseRequestDeserializer map_BaseType;
		private ItemShapeDeserializer map_ItemShape;
		/// <summary>
		/// SyncFolderId is read with TargetFolderIdDeserializer, the same type
		/// SyncFolderHierarchyRequestDeserializer uses for its SyncFolderId.
		/// </summary>
		private TargetFolderIdDeserializer map_SyncFolderId;
		private ItemIdDeserializer map_ItemId;

		public SyncFolderItemsRequestDeserializer(string name) : base(name)
		{
			map_BaseType = BaseRequestDeserializer.Create(null);
		}

		public static SyncFolderItemsRequestDeserializer Create(string name)
		{
			SyncFolderItemsRequestDeserializer deserializer = DeserializerCache.Find<SyncFolderItemsRequestDeserializer>(name);
			if (deserializer == null)
			{
				deserializer = new SyncFolderItemsRequestDeserializer(name);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
		}

		public override void DeserializeImpl(XmlReader reader, SyncFolderItemsRequest into)
		{
			if (IsAtObjectStart(reader)) Trim(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ItemShape":
							{
								map_ItemShape = ItemShapeDeserializer.Create("ItemShape"); into.ItemShape = map_ItemShape.Deserialize(reader.ReadSubtree()); CheckForEnd(reader, "ItemShape");
							}break;
						case "SyncFolderId":
							{
								map_SyncFolderId = TargetFolderIdDeserializer.Create("SyncFolderId"); into.SyncFolderId = map_SyncFolderId.Deserialize(reader.ReadSubtree()); CheckForEnd(reader, "SyncFolderId");
							}break;
						case "SyncState":
							{
								// A self-closing <SyncState/> breaks out before any Read, leaving
								// SyncState unchanged. Otherwise Read moves to the node after the
								// start tag and its Value becomes the state string; for example,
								// <SyncState>abc</SyncState> gives abc.
								if (reader.IsEmptyElement) break;
								reader.Read();
								String value = reader.Value;
								into.SyncState = value;
							}break;
						case "Ignore":
							{
								// Ignore is a container whose ItemId children are collected the
								// same way as other lists in this file.
								XmlReader subreader = reader.ReadSubtree();
								System.Collections.Generic.List<ItemId> items = new System.Collections.Generic.List<ItemId>();

								while (TryReadFirstElement(subreader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (subreader.LocalName)
										{
											case "ItemId":
												{
													map_ItemId = ItemIdDeserializer.Create("ItemId"); items.Add(map_ItemId.Deserialize(subreader.ReadSubtree())); CheckForEnd(reader, "ItemId");
												}break;
										}
									}
									Trim(subreader);
								}
								// An empty Ignore element assigns a zero-length array, so the
								// property is set even though nothing is ignored.
								into.Ignore = items.ToArray();
							}break;
						case "MaxChangesReturned":
							{
								if (reader.IsEmptyElement) break;
								reader.Read();
								string value = reader.Value;
								// Convert.ToInt32 parses the text with the current culture.
								// <MaxChangesReturned>512</MaxChangesReturned> gives 512,
								// non-numeric text throws FormatException, and values outside the
								// Int32 range throw OverflowException.
								into.MaxChangesReturned = Convert.ToInt32(value);
							}break;
						case "SyncScope":
							{
								if (reader.IsEmptyElement) break;
								reader.Read();
								string value = reader.Value;
								// The raw text goes to SyncFolderItemsScopeParser.Parse, which
								// maps it to the scope value.
								into.SyncScope = SyncFolderItemsScopeParser.Parse(value);
								// The flag is set only after Parse returns. A self-closing element
								// or an exception from Parse therefore leaves SyncScopeSpecified
								// unchanged.
								into.SyncScopeSpecified = true;
							}break;
						default:
							{
								map_BaseType.DeserializeImpl(reader, into);
							}break;
					}
				}

				if (IsEndingTag) Trim(reader);
			} while (TryReadNextElement(reader));
		}

        #endregion
	}

	#pragma warning restore 1591
	#endregion //CLASS

	#region CLASS: SyncFolderHierarchyRequestDeserializer
	#pragma warning disable 1591

	/// <summary>
	/// Fills a SyncFolderHierarchyRequest from a FolderShape object, a target folder id and a sync
	/// state string. All other names go to BaseRequestDeserializer.
	/// </summary>
	internal class SyncFolderHierarchyRequestDeserializer : ObjectDeserializer<SyncFolderHierarchyRequest>
	{

        #region METHODS
		
		private BaseRequestDeserializer map_BaseType;
		private FolderShapeDeserializer map_FolderShape;
		private TargetFolderIdDeserializer map_SyncFolderId;

		public SyncFolderHierarchyRequestDeserializer(string name) : base(name)
		{
			map_BaseType = BaseRequestDeserializer.Create(null);
		}

		public static SyncFolderHierarchyRequestDeserializer Create(string name)
		{
			SyncFolderHierarchyRequestDeserializer deserializer = DeserializerCache.Find<SyncFolderHierarchyRequestDeserializer>(name);
			if (deserializer == null)
			{
				deserializer = new SyncFolderHierarchyRequestDeserializer(name);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
		}

		public override void DeserializeImpl(XmlReader reader, SyncFolderHierarchyRequest into)
		{
			if (IsAtObjectStart(reader)) Trim(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "FolderShape":
							{
								// FolderShape is parsed from its own subtree by
								// FolderShapeDeserializer, which is fetched from the cache under
								// that name.
								map_FolderShape = FolderShapeDeserializer.Create("FolderShape"); into.FolderShape = map_FolderShape.Deserialize(reader.ReadSubtree()); CheckForEnd(reader, "FolderShape");
							}break;
						case "SyncFolderId":
							{
								map_SyncFolderId = TargetFolderIdDeserializer.Create("SyncFolderId"); into.SyncFolderId = map_SyncFolderId.Deserialize(reader.ReadSubtree()); CheckForEnd(reader, "SyncFolderId");
							}break;
						case "SyncState":
							{
								// Same rule as the items request: <SyncState/> keeps the existing
								// value, and otherwise the node after the start tag supplies the
								// string.
								if (reader.IsEmptyElement) break;
								reader.Read();
								String value = reader.Value;
								into.SyncState = value;
							}break;
						default:
							{
								map_BaseType.DeserializeImpl(reader, into);
							}break;
					}
				}

				if (IsEndingTag) Trim(reader);
			} while (TryReadNextElement(reader));
		}

        #endregion
	}

	#pragma warning restore 1591
	#endregion //CLASS

	#region CLASS: GetStreamingEventsRequestDeserializer
	#pragma warning disable 1591

	/// <summary>
	/// Fills a GetStreamingEventsRequest from a list of subscription id strings and an integer
	/// ConnectionTimeout.
	/// </summary>
	internal class GetStreamingEventsRequestDeserializer : ObjectDeserializer<GetStreamingEventsRequest>
	{

        #region METHODS

		/// <summary>
		/// This is the only field; the request has no nested objects, so no child deserializers are
		/// kept.
		/// </summary>
		private BaseRequestDeserializer map_BaseType;

		public GetStreamingEventsRequestDeserializer(string name) : base(name)
		{
			map_BaseType = BaseRequestDeserializer.Create(null);
		}

		public static GetStreamingEventsRequestDeserializer Create(string name)
		{
			GetStreamingEventsRequestDeserializer deserializer = DeserializerCache.Find<GetStreamingEventsRequestDeserializer>(name);
			if (deserializer == null)
			{
				deserializer = new GetStreamingEventsRequestDeserializer(name);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
		}

		public override void DeserializeImpl(XmlReader reader, GetStreamingEventsRequest into)
		{
			if (IsAtObjectStart(reader)) Trim(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "SubscriptionIds":
							{
								XmlReader subreader = reader.ReadSubtree();
								// Items are plain strings, so no child deserializer is involved in
								// this list.
								System.Collections.Generic.List<String> items = new System.Collections.Generic.List<String>();

								while (TryReadFirstElement(subreader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (subreader.LocalName)
										{
											case "SubscriptionId":
												{
													// Read moves the sub-reader to the node after the
													// item's start tag, and that node's Value is stored
													// as is, without trimming or parsing.
													subreader.Read();
													String item = subreader.Value;
													items.Add(item);
												}break;
										}
									}
									Trim(subreader);
								}
								// Unrecognised children are skipped, so only SubscriptionId
								// elements contribute strings to the array.
								into.SubscriptionIds = items.ToArray();
							}break;
						case "ConnectionTimeout":
							{
								if (reader.IsEmptyElement) break;
								reader.Read();
								string value = reader.Value;
								// Uses the same Int32 conversion as MaxChangesReturned, so 30
								// gives 30. No unit conversion happens here.
								into.ConnectionTimeout = Convert.ToInt32(value);
							}break;
						default:
							{
								map_BaseType.DeserializeImpl(reader, into);
							}break;
					}
				}

				if (IsEndingTag) Trim(reader);

			} while (TryReadNextElement(reader));
		}

        #endregion
	}

	#pragma warning restore 1591
	#endregion //CLASS

	#region CLASS: GetEventsRequestDeserializer
	#pragma warning disable 1591

	/// <summary>
	/// Fills a GetEventsRequest from two plain strings, SubscriptionId and Watermark. Both use the
	/// self-closing check, so &lt;Watermark/&gt; leaves Watermark unchanged rather than setting it
	/// to an empty string.
	/// </summary>
	internal class GetEventsRequestDeserializer : ObjectDeserializer<GetEventsRequest>
	{

        #region METHODS

		private BaseRequestDeserializer map_BaseType;

		public GetEventsRequestDeserializer(string name) : base(name)
		{
			map_BaseType = BaseRequestDeserializer.Create(null);
		}

		public static GetEventsRequestDeserializer Create(string name)
		{
			GetEventsRequestDeserializer deserializer = DeserializerCache.Find<GetEventsRequestDeserializer>(name);
			if (deserializer == null)
			{
				deserializer = new GetEventsRequestDeserializer(name);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
		}

		public override void DeserializeImpl(XmlReader reader, GetEventsRequest into)
		{
			if (IsAtObjectStart(reader)) Trim(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "SubscriptionId":
							{
								// The value is the Value of the node after the start tag, taken
								// without conversion.
								if (reader.IsEmptyElement) break;
								reader.Read();
								String value = reader.Value;
								into.SubscriptionId = value;
							}break;
						case "Watermark":
							{
								if (reader.IsEmptyElement) break;
								reader.Read();
								String value = reader.Value;
								into.Watermark = value;
							}break;
						default:
							{
								map_BaseType.DeserializeImpl(reader, into);
							}break;
					}
				}
				if (IsEndingTag) Trim(reader);
			} while (TryReadNextElement(reader));
		}

        #endregion
	}

	#pragma warning restore 1591
	#endregion //CLASS

	#region CLASS: UnsubscribeRequestDeserializer
	#pragma warning disable 1591

	/// <summary>
	/// Fills an UnsubscribeRequest whose only own field is the SubscriptionId string; everything
	/// else is left to BaseRequestDeserializer.
	/// </summary>
	internal class UnsubscribeRequestDeserializer : ObjectDeserializer<UnsubscribeRequest>
	{

        #region METHODS
		
		private BaseRequestDeserializer map_BaseType;

		public UnsubscribeRequestDeserializer(string name) : base(name)
		{
			map_BaseType = BaseRequestDeserializer.Create(null);
		}

		public static UnsubscribeRequestDeserializer Create(string name)
		{
			UnsubscribeRequestDeserializer deserializer = DeserializerCache.Find<UnsubscribeRequestDeserializer>(name);
			if (deserializer == null)
			{
				deserializer = new UnsubscribeRequestDeserializer(name);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
		}

		public override void DeserializeImpl(XmlReader reader, UnsubscribeRequest into)
		{
			if (IsAtObjectStart(reader)) Trim(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "SubscriptionId":
							{
								// A self-closing element exits before Read, so SubscriptionId
								// keeps its previous value.
								if (reader.IsEmptyElement) break;
								reader.Read();
								String value = reader.Value;
								into.SubscriptionId = value;
							}break;
						default:
							{
								map_BaseType.DeserializeImpl(reader, into);
							}break;
					}
				}

				if (IsEndingTag) Trim(reader);
			} while (TryReadNextElement(reader));
		}

        #endregion
	}

	#pragma warning restore 1591
	#endregion //CLASS

	#region CLASS: SubscribeRequestDeserializer
	#pragma warning disable 1591

	/// <summary>
	/// Fills a SubscribeRequest from exactly one of three subscription kinds, each parsed by its
	/// own child deserializer.
	/// </summary>
	internal class SubscribeRequestDeserializer : ObjectDeserializer<SubscribeRequest>
	{

        #region METHODS
		
		private BaseRequestDeserializer map_BaseType;
		/// <summary>
		/// The three kind-specific fields are filled lazily, and only for the element names that
		/// actually appear.
		/// </summary>
		private PushSubscriptionRequestDeserializer map_PushSubscriptionRequest;
		private PullSubscriptionRequestDeserializer map_PullSubscriptionRequest;
		private StreamingSubscriptionRequestDeserializer map_StreamingSubscriptionRequest;

		public SubscribeRequestDeserializer(string name) : base(name)
		{
			map_BaseType = BaseRequestDeserializer.Create(null);
		}

		public static SubscribeRequestDeserializer Create(string name)
		{
			SubscribeRequestDeserializer deserializer = DeserializerCache.Find<SubscribeRequestDeserializer>(name);
			if (deserializer == null)
			{
				deserializer = new SubscribeRequestDeserializer(name);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
		}

		public override void DeserializeImpl(XmlReader reader, SubscribeRequest into)
		{
			if (IsAtObjectStart(reader)) Trim(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// All three kinds write the single SubscriptionRequest property, so
						// whichever appears last in the XML is kept. For example, Pull followed by
						// Streaming leaves the streaming request.
						case "PushSubscriptionRequest":
							{
								map_PushSubscriptionRequest = PushSubscriptionRequestDeserializer.Create("PushSubscriptionRequest"); into.SubscriptionRequest = map_PushSubscriptionRequest.Deserialize(reader.ReadSubtree()); CheckForEnd(reader, "PushSubscriptionRequest");
							}break;
						case "PullSubscriptionRequest":
							{
								map_PullSubscriptionRequest = PullSubscriptionRequestDeserializer.Create("PullSubscriptionRequest"); into.SubscriptionRequest = map_PullSubscriptionRequest.Deserialize(reader.ReadSubtree()); CheckForEnd(reader, "PullSubscriptionRequest");
							}break;
						case "StreamingSubscriptionRequest":
							{
								map_StreamingSubscriptionRequest = StreamingSubscriptionRequestDeserializer.Create("StreamingSubscriptionRequest"); into.SubscriptionRequest = map_StreamingSubscriptionRequest.Deserialize(reader.ReadSubtree()); CheckForEnd(reader, "StreamingSubscriptionRequest");
							}break;
						default:
							{
								map_BaseType.DeserializeImpl(reader, into);
							}break;
					}
				}

				if (IsEndingTag) Trim(reader);
			} while (TryReadNextElement(reader));
		}

        #endregion
	}

	#pragma warning restore 1591
	#endregion //CLASS

	#region CLASS: FolderNamesRequestDeserializer
	#pragma warning disable 1591

	/// <summary>
	/// Fills a FolderNamesRequest from a list of folder name strings and a Mailbox object.
	/// </summary>
	internal class FolderNamesRequestDeserializer : ObjectDeserializer<FolderNamesRequest>
	{

        #region METHODS
		
		private BaseRequestDeserializer map_BaseType;
		/// <summary>
		/// Reads Mailbox with MailboxDeserializer, unlike the out-of-office requests, which use
		/// EmailAddressDeserializer.
		/// </summary>
		private MailboxDeserializer map_Mailbox;

		public FolderNamesRequestDeserializer(string name) : base(name)
		{
			map_BaseType = BaseRequestDeserializer.Create(null);
		}

		public static FolderNamesRequestDeserializer Create(string name)
		{
			FolderNamesRequestDeserializer deserializer = DeserializerCache.Find<FolderNamesRequestDeserializer>(name);
			if (deserializer == null)
			{
				deserializer = new FolderNamesRequestDeserializer(name);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
		}

		public override void DeserializeImpl(XmlReader reader, FolderNamesRequest into)
		{
			if (IsAtObjectStart(reader)) Trim(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "FolderNames":
							{
								XmlReader subreader = reader.ReadSubtree();
								System.Collections.Generic.List<String> items = new System.Collections.Generic.List<String>();

								while (TryReadFirstElement(subreader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (subreader.LocalName)
										{
											case "FolderName":
												{
													// Each FolderName's text, taken from the node after
													// its start tag, is appended in document order.
													subreader.Read();
													String item = subreader.Value;
													items.Add(item);
												}break;
										}
									}
									Trim(subreader);
								}
								// Assigned even for an empty container, giving a zero-length
								// array.
								into.FolderNames = items.ToArray();
							}break;
						case "Mailbox":
							{
								map_Mailbox = MailboxDeserializer.Create("Mailbox"); into.Mailbox = map_Mailbox.Deserialize(reader.ReadSubtree()); CheckForEnd(reader, "Mailbox");
								
							}break;
						default:
							{
								map_BaseType.DeserializeImpl(reader, into);
							}break;
					}
				}
				if (IsEndingTag) Trim(reader);
			} while (TryReadNextElement(reader));
		}

        #endregion
	}

	#pragma warning restore 1591
	#endregion //CLASS

	#region CLASS: GetServerTimeZonesRequestDeserializer
	#pragma warning disable 1591

	/// <summary>
	/// Fills a GetServerTimeZonesRequest from a list of id strings and an optional boolean with a
	/// matching Specified flag.
	/// </summary>
	internal class GetServerTimeZonesRequestDeserializer : ObjectDeserializer<GetServerTimeZonesRequest>
	{

        #region METHODS
		
		private BaseRequestDeserializer map_BaseType;

		public GetServerTimeZonesRequestDeserializer(string name) : base(name)
		{
			map_BaseType = BaseRequestDeserializer.Create(null);
		}

		public static GetServerTimeZonesRequestDeserializer Create(string name)
		{
			GetServerTimeZonesRequestDeserializer deserializer = DeserializerCache.Find<GetServerTimeZonesRequestDeserializer>(name);
			if (deserializer == null)
			{
				deserializer = new GetServerTimeZonesRequestDeserializer(name);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
		}

		public override void DeserializeImpl(XmlReader reader, GetServerTimeZonesRequest into)
		{
			if (IsAtObjectStart(reader)) Trim(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Ids":
							{
								XmlReader subreader = reader.ReadSubtree();
								System.Collections.Generic.List<String> items = new System.Collections.Generic.List<String>();

								while (TryReadFirstElement(subreader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (subreader.LocalName)
										{
											case "Id":
												{
													// Each Id item contributes the Value of the node
													// after its start tag, unparsed.
													subreader.Read();
													String item = subreader.Value;
													items.Add(item);
												}break;
										}
									}
									Trim(subreader);
								}
								into.Ids = items.ToArray();
							}break;
						case "ReturnFullTimeZoneData":
							{
								into.ReturnFullTimeZoneData = reader.ReadContentAsBoolean();
								// The flag is set only after the boolean parses, so a parsed false
								// still marks the value as present, while an absent element leaves
								// the flag unchanged.
								into.ReturnFullTimeZoneDataSpecified = true;
							}break;
						default:
							{
								map_BaseType.DeserializeImpl(reader, into);
							}break;
					}
				}
				if (IsEndingTag) Trim(reader);
			} while (TryReadNextElement(reader));
		}

        #endregion
	}

	#pragma warning restore 1591
	#endregion //CLASS

	#region CLASS: MailboxRequestDeserializer
	#pragma warning disable 1591

	/// <summary>
	/// Fills a MailboxRequest, whose only own field is a Mailbox object read by
	/// MailboxDeserializer.
	/// </summary>
	internal class MailboxRequestDeserializer : ObjectDeserializer<MailboxRequest>
	{

        #region METHODS
		
		private BaseRequestDeserializer map_BaseType;
		private MailboxDeserializer map_Mailbox;

		public MailboxRequestDeserializer(string name) : base(name)
		{
			map_BaseType = BaseRequestDeserializer.Create(null);
		}

		public static MailboxRequestDeserializer Create(string name)
		{
			MailboxRequestDeserializer deserializer = DeserializerCache.Find<MailboxRequestDeserializer>(name);
			if (deserializer == null)
			{
				deserializer = new MailboxRequestDeserializer(name);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
		}

		public override void DeserializeImpl(XmlReader reader, MailboxRequest into)
		{

			if (IsAtObjectStart(reader)) Trim(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Mailbox":
							{
								// The nested reader limits MailboxDeserializer to the Mailbox
								// subtree before CheckForEnd runs on the outer reader.
								map_Mailbox = MailboxDeserializer.Create("Mailbox"); into.Mailbox = map_Mailbox.Deserialize(reader.ReadSubtree()); CheckForEnd(reader, "Mailbox");
								
							}break;
						default:
							{
								map_BaseType.DeserializeImpl(reader, into);
							}break;
					}
				}
				if (IsEndingTag) Trim(reader);
			} while (TryReadNextElement(reader));
		}

        #endregion
	}

	#pragma warning restore 1591
	#endregion //CLASS

	#region CLASS: GetUMPromptRequestDeserializer
	#pragma warning disable 1591

	/// <summary>
	/// Fills a GetUMPromptRequest from two plain strings, ConfigurationObject and PromptName.
	/// </summary>
	internal class GetUMPromptRequestDeserializer : ObjectDeserializer<GetUMPromptRequest>
	{
        #region METHODS

		private BaseRequestDeserializer map_BaseType;

		public GetUMPromptRequestDeserializer(string name) : base(name)
		{
			map_BaseType = BaseRequestDeserializer.Create(null);
		}

		public static GetUMPromptRequestDeserializer Create(string name)
		{
			GetUMPromptRequestDeserializer deserializer = DeserializerCache.Find<GetUMPromptRequestDeserializer>(name);
			if (deserializer == null)
			{
				deserializer = new GetUMPromptRequestDeserializer(name);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
		}

		public override void DeserializeImpl(XmlReader reader, GetUMPromptRequest into)
		{
			if (IsAtObjectStart(reader)) Trim(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ConfigurationObject":
							{
								// For each string field, a self-closing element keeps the old
								// value, and otherwise the next node's Value is stored directly.
								if (reader.IsEmptyElement) break;
								reader.Read();
								String value = reader.Value;
								into.ConfigurationObject = value;
							}break;
						case "PromptName":
							{
								if (reader.IsEmptyElement) break;
								reader.Read();
								String value = reader.Value;
								into.PromptName = value;
							}break;
						default:
							{
								map_BaseType.DeserializeImpl(reader, into);
							}break;
					}
				}
				if (IsEndingTag) Trim(reader);
			} while (TryReadNextElement(reader));
		}

        #endregion
	}

	#pragma warning restore 1591
	#endregion //CLASS

	#region CLASS: GetUMPromptNamesRequestDeserializer
	#pragma warning disable 1591

	/// <summary>
	/// Fills a GetUMPromptNamesRequest from a ConfigurationObject string and an integer
	/// HoursElapsedSinceLastModified.
	/// </summary>
	internal class GetUMPromptNamesRequestDeserializer : ObjectDeserializer<GetUMPromptNamesRequest>
	{

        #region METHODS

		private BaseRequestDeserializer map_BaseType;

		public GetUMPromptNamesRequestDeserializer(string name) : base(name)
		{
			map_BaseType = BaseRequestDeserializer.Create(null);
		}

		public static GetUMPromptNamesRequestDeserializer Create(string name)
		{
			GetUMPromptNamesRequestDeserializer deserializer = DeserializerCache.Find<GetUMPromptNamesRequestDeserializer>(name);
			if (deserializer == null)
			{
				deserializer = new GetUMPromptNamesRequestDeserializer(name);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
		}

		public override void DeserializeImpl(XmlReader reader, GetUMPromptNamesRequest into)
		{
			if (IsAtObjectStart(reader)) Trim(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ConfigurationObject":
							{
								if (reader.IsEmptyElement) break;
								reader.Read();
								String value = reader.Value;
								into.ConfigurationObject = value;
							}break;
						case "HoursElapsedSinceLastModified":
							{
								if (reader.IsEmptyElement) break;
								reader.Read();
								string value = reader.Value;
								// Converted with Convert.ToInt32, so text 24 gives 24. Non-numeric
								// text throws FormatException and leaves the property unchanged.
								into.HoursElapsedSinceLastModified = Convert.ToInt32(value);
							}break;
						default:
							{
								map_BaseType.DeserializeImpl(reader, into);
							}break;
					}
				}

				if (IsEndingTag) Trim(reader);

			} while (TryReadNextElement(reader));
		}

        #endregion
	}

	#pragma warning restore 1591
	#endregion //CLASS

	#region CLASS: CreateUMPromptRequestDeserializer
	#pragma warning disable 1591

	/// <summary>
	/// Fills a CreateUMPromptRequest from two strings and a byte array decoded from base64 text.
	/// </summary>
	internal class CreateUMPromptRequestDeserializer : ObjectDeserializer<CreateUMPromptRequest>
	{

        #region METHODS

		private BaseRequestDeserializer map_BaseType;

		public CreateUMPromptRequestDeserializer(string name) : base(name)
		{
			map_BaseType = BaseRequestDeserializer.Create(null);
		}

		public static CreateUMPromptRequestDeserializer Create(string name)
		{
			CreateUMPromptRequestDeserializer deserializer = DeserializerCache.Find<CreateUMPromptRequestDeserializer>(name);
			if (deserializer == null)
			{
				deserializer = new CreateUMPromptRequestDeserializer(name);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
		}

		public override void DeserializeImpl(XmlReader reader, CreateUMPromptRequest into)
		{
			if (IsAtObjectStart(reader)) Trim(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ConfigurationObject":
							{
								if (reader.IsEmptyElement) break;
								reader.Read();
								String value = reader.Value;
								into.ConfigurationObject = value;
							}break;
						case "PromptName":
							{
								if (reader.IsEmptyElement) break;
								reader.Read();
								String value = reader.Value;
								into.PromptName = value;
							}break;
						case "AudioData":
							{
								if (reader.IsEmptyElement) break;
								reader.Read();
								string value = reader.Value;
								// Convert.FromBase64String turns the text into bytes; for example,
								// AAEC gives the three bytes 0, 1 and 2. Malformed base64 throws
								// FormatException before AudioData is assigned.
								into.AudioData = Convert.FromBase64String(value);
							}break;
						default:
							{
								map_BaseType.DeserializeImpl(reader, into);
							}break;
					}
				}

				if (IsEndingTag) Trim(reader);
			} while (TryReadNextElement(reader));
		}

        #endregion
	}


	#pragma warning restore 1591
	#endregion //CLASS

	#region CLASS: DeleteUMPromptsRequestDeserializer
	#pragma warning disable 1591

	/// <summary>
	/// Fills a DeleteUMPromptsRequest from a ConfigurationObject string and a list of prompt names.
	/// </summary>
	internal class DeleteUMPromptsRequestDeserializer : ObjectDeserializer<DeleteUMPromptsRequest>
	{

        #region METHODS

		private BaseRequestDeserializer map_BaseType;

		public DeleteUMPromptsRequestDeserializer(string name) : base(name)
		{
			map_BaseType = BaseRequestDeserializer.Create(null);
		}

		public static DeleteUMPromptsRequestDeserializer Create(string name)
		{
			DeleteUMPromptsRequestDeserializer deserializer = DeserializerCache.Find<DeleteUMPromptsRequestDeserializer>(name);
			if (deserializer == null)
			{
				deserializer = new DeleteUMPromptsRequestDeserializer(name);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
		}

		public override void DeserializeImpl(XmlReader reader, DeleteUMPromptsRequest into)
		{
			if (IsAtObjectStart(reader)) Trim(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ConfigurationObject":
							{
								if (reader.IsEmptyElement) break;
								reader.Read();
								String value = reader.Value;
								into.ConfigurationObject = value;
							}break;
						case "PromptNames":
							{
								XmlReader subreader = reader.ReadSubtree();
								System.Collections.Generic.List<String> items = new System.Collections.Generic.List<String>();

								while (TryReadFirstElement(subreader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (subreader.LocalName)
										{
											// Items are matched by the element name String, and
											// each item's text becomes one prompt name.
											case "String":
												{
													subreader.Read();
													String item = subreader.Value;
													items.Add(item);
												}break;
										}
									}
									Trim(subreader);
								}
								// An empty PromptNames container produces a zero-length array, so
								// the property is always replaced when the container appears.
								into.PromptNames = items.ToArray();
							}break;
						default:
							{
								map_BaseType.DeserializeImpl(reader, into);
							}break;
					}
				}
				if (IsEndingTag) Trim(reader);
			} while (TryReadNextElement(reader));
		}

        #endregion
	}

	#pragma warning restore 1591
	#endregion //CLASS
}
