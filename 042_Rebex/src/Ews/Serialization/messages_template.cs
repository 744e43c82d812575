using System;
using System.Xml;

namespace Ews.Serialization {
	/// <summary>
	/// Id format shared by folder and item ids.
	/// </summary>
	/// <exclude />
	internal class IdReferenceSerializer : SerializerBase {
		/// <summary>
		/// Returns the factory instance.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		/// <returns>Factory instance.</returns>
		public static IdReferenceSerializer GetInstance(string localName, string namespaces) {
			// The cache key combines namespace and element name, for example ".../types/Create". A
			// null local name yields "namespace/", the key used for the wrapper-less base
			// instances.
			string key = namespaces + "/" + localName;
			IdReferenceSerializer instance;

			instance = SerializerCache.Find<IdReferenceSerializer>(key);

			// When the lookup misses, a new instance is constructed and added, and later calls
			// with the same key get that cached instance back.
			if (instance == null) {
				instance = new IdReferenceSerializer(localName, namespaces);

				SerializerCache.Add(instance);
			}

			return instance;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="IdReferenceSerializer" /> class.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		public IdReferenceSerializer(string localName, string namespaces) : base(localName, namespaces) {
		}

		/// <summary>
		/// Writes the specified object to XmlWriter.
		/// </summary>
		/// <param id="writer">Output XmlWriter.</param>
		/// <param id="instance">Object to write.</param>
		public void WriteIdReference(XmlWriter writer, IdReference instance) {
			// A null local name means no wrapping element, so the caller's open element receives
			// the output.
			if (LocalName != null) {
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}

			// Format is always written and has no Specified guard.
			XmlValueWriter.WriteEnum(writer, (System.Enum)instance.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Attribute);

			if (LocalName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Folder id for Ews service.
	/// </summary>
	/// <exclude />
	internal class FolderIdReferenceSerializer : Serializer<FolderIdReference> {
		//--- AutoSerializable class (property) ---//
		private IdReferenceSerializer baseSerializer;

		/// <summary>
		/// Returns the factory instance.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		/// <returns>Factory instance.</returns>
		public static FolderIdReferenceSerializer GetInstance(string localName, string namespaces) {
			string key = namespaces + "/" + localName;
			FolderIdReferenceSerializer instance;

			instance = SerializerCache.Find<FolderIdReferenceSerializer>(key);

			if (instance == null) {
				instance = new FolderIdReferenceSerializer(localName, namespaces);

				SerializerCache.Add(instance);
			}

			return instance;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FolderIdReferenceSerializer" /> class.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		public FolderIdReferenceSerializer(string localName, string namespaces) : base(localName, namespaces) {
			// A null local name gives the cache key namespaces + "/" (null concatenates as empty),
			// so one wrapper-less base instance per namespace is shared by every id serializer in
			// that namespace.
			baseSerializer = IdReferenceSerializer.GetInstance((string)null, namespaces);
		}

		/// <summary>
		/// Writes the specified object to XmlWriter.
		/// </summary>
		/// <param id="writer">Output XmlWriter.</param>
		/// <param id="instance">Object to write.</param>
		public override void Write(XmlWriter writer, FolderIdReference instance) {
			if (LocalName != null) {
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}

			// The base writes the Format attribute first and FolderId follows it, so both land as
			// attributes on the same element. Moving this call below any child-element write would
			// make XmlWriter throw.
			baseSerializer.WriteIdReference(writer, instance);
			XmlValueWriter.WriteString(writer, instance.FolderId, "FolderId", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Attribute);

			if (LocalName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Item id for Ews service.
	/// </summary>
	/// <exclude />
	internal class ItemIdReferenceSerializer : Serializer<ItemIdReference> {
		//--- AutoSerializable class (property) ---//
		private FolderIdReferenceSerializer baseSerializer;

		/// <summary>
		/// Returns the factory instance.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		/// <returns>Factory instance.</returns>
		public static ItemIdReferenceSerializer GetInstance(string localName, string namespaces) {
			string key = namespaces + "/" + localName;
			ItemIdReferenceSerializer instance;

			instance = SerializerCache.Find<ItemIdReferenceSerializer>(key);

			if (instance == null) {
				instance = new ItemIdReferenceSerializer(localName, namespaces);

				SerializerCache.Add(instance);
			}

			return instance;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ItemIdReferenceSerializer" /> class.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		public ItemIdReferenceSerializer(string localName, string namespaces) : base(localName, namespaces) {
			baseSerializer = FolderIdReferenceSerializer.GetInstance((string)null, namespaces);
		}

		/// <summary>
		/// Writes the specified object to XmlWriter.
		/// </summary>
		/// <param id="writer">Output XmlWriter.</param>
		/// <param id="instance">Object to write.</param>
		public override void Write(XmlWriter writer, ItemIdReference instance) {
			if (LocalName != null) {
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}

			// The folder-id serializer is wrapper-less here, so its Format and FolderId attributes
			// sit on this element before the ItemId attribute. For example, an ItemId element
			// carries Format, FolderId and ItemId together.
			baseSerializer.Write(writer, instance);
			XmlValueWriter.WriteString(writer, instance.ItemId, "ItemId", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Attribute);

			if (LocalName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Distingushed folder id for Ews service.
	/// </summary>
	/// <exclude />
	internal class DistinguishedFolderIdReferenceSerializer : Serializer<DistinguishedFolderIdReference> {
		//--- AutoSerializable class (property) ---//
		private IdReferenceSerializer baseSerializer;

		/// <summary>
		/// Returns the factory instance.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		/// <returns>Factory instance.</returns>
		public static DistinguishedFolderIdReferenceSerializer GetInstance(string localName, string namespaces) {
			string key = namespaces + "/" + localName;
			DistinguishedFolderIdReferenceSerializer instance;

			instance = SerializerCache.Find<DistinguishedFolderIdReferenceSerializer>(key);

			if (instance == null) {
				instance = new DistinguishedFolderIdReferenceSerializer(localName, namespaces);

				SerializerCache.Add(instance);
			}

			return instance;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DistinguishedFolderIdReferenceSerializer" /> class.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		public DistinguishedFolderIdReferenceSerializer(string localName, string namespaces) : base(localName, namespaces) {
			baseSerializer = IdReferenceSerializer.GetInstance((string)null, namespaces);
		}

		/// <summary>
		/// Writes the specified object to XmlWriter.
		/// </summary>
		/// <param id="writer">Output XmlWriter.</param>
		/// <param id="instance">Object to write.</param>
		public override void Write(XmlWriter writer, DistinguishedFolderIdReference instance) {
			if (LocalName != null) {
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}

			// Format, Id, Mailbox and the optional IsArchive all go on one element as attributes,
			// with Format first because it comes from the wrapper-less base.
			baseSerializer.WriteIdReference(writer, instance);
			XmlValueWriter.WriteString(writer, instance.Id, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Attribute);
			XmlValueWriter.WriteString(writer, instance.Mailbox, "Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Attribute);

			// IsArchive is omitted unless IsArchiveSpecified is set, so a false value with the
			// flag cleared writes no attribute at all.
			if (instance.IsArchiveSpecified) {
				XmlValueWriter.WriteBoolean(writer, instance.IsArchive, "IsArchive", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Attribute);
			}

			if (LocalName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// SyncFolderItems result with its sync state and item changes.
	/// </summary>
	/// <exclude />
	internal class SyncFolderItemsResponseSerializer : Serializer<SyncFolderItemsResponse> {
		//--- AutoSerializable class (property) ---//
		private ResponseMessageSerializer baseSerializer;
		private ItemChangesSerializer changesSerializer; //Changes

		/// <summary>
		/// Returns the factory instance.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		/// <returns>Factory instance.</returns>
		public static SyncFolderItemsResponseSerializer GetInstance(string localName, string namespaces) {
			string key = namespaces + "/" + localName;
			SyncFolderItemsResponseSerializer instance;

			instance = SerializerCache.Find<SyncFolderItemsResponseSerializer>(key);

			if (instance == null) {
				instance = new SyncFolderItemsResponseSerializer(localName, namespaces);

				SerializerCache.Add(instance);
			}

			return instance;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SyncFolderItemsResponseSerializer" /> class.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		public SyncFolderItemsResponseSerializer(string localName, string namespaces) : base(localName, namespaces) {
			baseSerializer = ResponseMessageSerializer.GetInstance((string)null, namespaces);
		}

		/// <summary>
		/// Writes the specified object to XmlWriter.
		/// </summary>
		/// <param id="writer">Output XmlWriter.</param>
		/// <param id="instance">Object to write.</param>
		public override void Write(XmlWriter writer, SyncFolderItemsResponse instance) {
			if (LocalName != null) {
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}

			// The response-message fields are written first, straight into this element, because
			// the base instance has no wrapper. The sync fields then follow in the fixed order
			// SyncState, IncludesLastItemInRange, Changes.
			baseSerializer.Write(writer, instance);
			// SyncState is passed to the writer unconditionally, and presence is left to
			// XmlValueWriter when the value is null.
			XmlValueWriter.WriteString(writer, instance.SyncState, "SyncState", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);

			// The boolean goes out only when its Specified flag is set. Otherwise false and "not
			// sent" would be indistinguishable.
			if (instance.IncludesLastItemInRangeSpecified) {
				XmlValueWriter.WriteBoolean(writer, instance.IncludesLastItemInRange, "IncludesLastItemInRange", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);
			}

			// A null change set omits the Changes element entirely. An empty, non-null set still
			// writes an empty Changes element.
			if (instance.Changes != null) {
				changesSerializer = ItemChangesSerializer.GetInstance("Changes", "http://schemas.microsoft.com/exchange/services/2006/messages");
				changesSerializer.Write(writer, instance.Changes);
			}

			if (LocalName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Represent collection of message changes
	/// </summary>
	/// <exclude />
	internal class ItemChangesSerializer : Serializer<ItemChanges> {
		//--- AutoSerializable class (arraywithelementschoice) ---//
		private ItemDeleteSerializer deleteSerializer; //Delete
		private ReadFlagChangeSerializer readFlagChangeSerializer; //ReadFlagChange
		private ItemChangeSerializer createSerializer; //Create

		/// <summary>
		/// Returns the factory instance.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		/// <returns>Factory instance.</returns>
		public static ItemChangesSerializer GetInstance(string localName, string namespaces) {
			string key = namespaces + "/" + localName;
			ItemChangesSerializer instance;

			instance = SerializerCache.Find<ItemChangesSerializer>(key);

			if (instance == null) {
				instance = new ItemChangesSerializer(localName, namespaces);

				SerializerCache.Add(instance);
			}

			return instance;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ItemChangesSerializer" /> class.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		public ItemChangesSerializer(string localName, string namespaces) : base(localName, namespaces) {
		}

		/// <summary>
		/// Writes the specified object to XmlWriter.
		/// </summary>
		/// <param id="writer">Output XmlWriter.</param>
		/// <param id="instance">Object to write.</param>
		public override void Write(XmlWriter writer, ItemChanges instance) {
			if (LocalName != null) {
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}

			if (instance.Items != null) {
				// Items and ItemsElementName are parallel arrays: entry i of ItemsElementName
				// names the element for Items[i]. A length mismatch throws before anything is
				// written for the items. If ItemsElementName is null while Items is not, reading
				// its Length throws NullReferenceException.
				if (instance.Items.Length != instance.ItemsElementName.Length) {
					throw new InvalidOperationException("Element and its metadata element have different lengths.");
				}

				for (int i = 0; i < instance.Items.Length; i++) {
					// An ItemsElementName value matching no case writes nothing for that entry and
					// raises no error.
					switch (instance.ItemsElementName[i]) {
					// Create and Update share ItemChangeSerializer and differ only in element
					// name. The cache keys them separately, for example ".../types/Create" and
					// ".../types/Update".
					case ItemChangeType.Create: //Create
						// The declared name must agree with the runtime type. A Create entry
						// holding an ItemDelete throws here instead of writing a mismatched
						// element.
						if (!(instance.Items[i] is ItemChange)) {
							throw new InvalidOperationException("Element name does not match its type.");
						}

						createSerializer = ItemChangeSerializer.GetInstance("Create", "http://schemas.microsoft.com/exchange/services/2006/types");
						createSerializer.Write(writer, (ItemChange)instance.Items[i]);
						break;

					case ItemChangeType.Delete: //Delete
						if (!(instance.Items[i] is ItemDelete)) {
							throw new InvalidOperationException("Element name does not match its type.");
						}

						deleteSerializer = ItemDeleteSerializer.GetInstance("Delete", "http://schemas.microsoft.com/exchange/services/2006/types");
						deleteSerializer.Write(writer, (ItemDelete)instance.Items[i]);
						break;

					case ItemChangeType.ReadFlagChange: //ReadFlagChange
						if (!(instance.Items[i] is ReadFlagChange)) {
							throw new InvalidOperationException("Element name does not match its type.");
						}

						readFlagChangeSerializer = ReadFlagChangeSerializer.GetInstance("ReadFlagChange", "http://schemas.microsoft.com/exchange/services/2006/types");
						readFlagChangeSerializer.Write(writer, (ReadFlagChange)instance.Items[i]);
						break;

					case ItemChangeType.Update: //Update
						if (!(instance.Items[i] is ItemChange)) {
							throw new InvalidOperationException("Element name does not match its type.");
						}

						// This reuses the createSerializer field for Update. The field only holds
						// the instance for this call, so overwriting it has no effect on the
						// Create case.
						createSerializer = ItemChangeSerializer.GetInstance("Update", "http://schemas.microsoft.com/exchange/services/2006/types");
						createSerializer.Write(writer, (ItemChange)instance.Items[i]);
						break;
					}
				}
			}

			if (LocalName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Represent Message, can be reffered by element name Create.
	/// </summary>
	/// <exclude />
	internal class ItemChangeSerializer : Serializer<ItemChange> {
		//--- AutoSerializable class (choices) ---//
		private PostItemSerializer postItemSerializer; //PostItem is one of the choices
		private MeetingCancellationSerializer meetingCancellationSerializer; //MeetingCancellation is one of the choices
		private TaskSerializer taskSerializer; //Task is one of the choices
		private ContactSerializer contactSerializer; //Contact is one of the choices
		private DistributionListSerializer distributionListSerializer; //DistributionList is one of the choices
		private ItemSerializer itemSerializer; //Item is one of the choices
		private CalendarItemSerializer calendarItemSerializer; //CalendarItem is one of the choices
		private MeetingMessageSerializer meetingMessageSerializer; //MeetingMessage is one of the choices
		private MeetingRequestSerializer meetingRequestSerializer; //MeetingRequest is one of the choices
		private MeetingResponseSerializer meetingResponseSerializer; //MeetingResponse is one of the choices
		private MessageSerializer messageSerializer; //Message is one of the choices
	
		/// <summary>
		/// Returns the factory instance.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		/// <returns>Factory instance.</returns>
		public static ItemChangeSerializer GetInstance(string localName, string namespaces) {
			string key = namespaces + "/" + localName;
			ItemChangeSerializer instance;

			instance = SerializerCache.Find<ItemChangeSerializer>(key);

			if (instance == null) {
				instance = new ItemChangeSerializer(localName, namespaces);

				SerializerCache.Add(instance);
			}

			return instance;
		}

		/// <summary>
		/// Initializes a new instance of ItemChangeSerializer class.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		public ItemChangeSerializer(string localName, string namespaces) : base(localName, namespaces) {
		}

		/// <summary>
		/// Writes the specified object to XmlWriter.
		/// </summary>
		/// <param id="writer">Output XmlWriter.</param>
		/// <param id="instance">Object to write.</param>
		public override void Write(XmlWriter writer, ItemChange instance) {
			if (LocalName != null) {
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}

			if (instance.Item != null) {
				// The checks compare exact runtime types, so an instance of a subclass of any
				// listed type matches none of them and the Item writes nothing inside the wrapper.
				// Each test is independent, but an object has one runtime type, so at most one
				// branch runs.
				if (instance.Item.GetType() == typeof(EwsPostItem)) {
					postItemSerializer = PostItemSerializer.GetInstance("PostItem", "http://schemas.microsoft.com/exchange/services/2006/types");
					postItemSerializer.Write(writer, (EwsPostItem)instance.Item);
				}

				if (instance.Item.GetType() == typeof(EwsMeetingCancellation)) {
					meetingCancellationSerializer = MeetingCancellationSerializer.GetInstance("MeetingCancellation", "http://schemas.microsoft.com/exchange/services/2006/types");
					meetingCancellationSerializer.Write(writer, (EwsMeetingCancellation)instance.Item);
				}

				if (instance.Item.GetType() == typeof(EwsTask)) {
					taskSerializer = TaskSerializer.GetInstance("Task", "http://schemas.microsoft.com/exchange/services/2006/types");
					taskSerializer.Write(writer, (EwsTask)instance.Item);
				}

				if (instance.Item.GetType() == typeof(EwsContact)) {
					contactSerializer = ContactSerializer.GetInstance("Contact", "http://schemas.microsoft.com/exchange/services/2006/types");
					contactSerializer.Write(writer, (EwsContact)instance.Item);
				}

				if (instance.Item.GetType() == typeof(EwsDistributionList)) {
					distributionListSerializer = DistributionListSerializer.GetInstance("DistributionList", "http://schemas.microsoft.com/exchange/services/2006/types");
					distributionListSerializer.Write(writer, (EwsDistributionList)instance.Item);
				}

				// An exact EwsItem match is needed here. A plain "is EwsItem" test would also
				// catch messages, tasks and the other item kinds and write them twice.
				if (instance.Item.GetType() == typeof(EwsItem)) {
					itemSerializer = ItemSerializer.GetInstance("Item", "http://schemas.microsoft.com/exchange/services/2006/types");
					itemSerializer.Write(writer, instance.Item);
				}

				if (instance.Item.GetType() == typeof(EwsCalendarItem)) {
					calendarItemSerializer = CalendarItemSerializer.GetInstance("CalendarItem", "http://schemas.microsoft.com/exchange/services/2006/types");
					calendarItemSerializer.Write(writer, (EwsCalendarItem)instance.Item);
				}

				if (instance.Item.GetType() == typeof(EwsMeetingMessage)) {
					meetingMessageSerializer = MeetingMessageSerializer.GetInstance("MeetingMessage", "http://schemas.microsoft.com/exchange/services/2006/types");
					meetingMessageSerializer.Write(writer, (EwsMeetingMessage)instance.Item);
				}

				if (instance.Item.GetType() == typeof(EwsMeetingRequest)) {
					meetingRequestSerializer = MeetingRequestSerializer.GetInstance("MeetingRequest", "http://schemas.microsoft.com/exchange/services/2006/types");
					meetingRequestSerializer.Write(writer, (EwsMeetingRequest)instance.Item);
				}

				if (instance.Item.GetType() == typeof(EwsMeetingResponse)) {
					meetingResponseSerializer = MeetingResponseSerializer.GetInstance("MeetingResponse", "http://schemas.microsoft.com/exchange/services/2006/types");
					meetingResponseSerializer.Write(writer, (EwsMeetingResponse)instance.Item);
				}

				if (instance.Item.GetType() == typeof(EwsMessage)) {
					messageSerializer = MessageSerializer.GetInstance("Message", "http://schemas.microsoft.com/exchange/services/2006/types");
					messageSerializer.Write(writer, (EwsMessage)instance.Item);
				}
			}

			if (LocalName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Represent message change for deleted item, can be reffered by element name Delete.
	/// </summary>
	/// <exclude />
	internal class ItemDeleteSerializer : Serializer<ItemDelete> {
		//--- AutoSerializable class (property) ---//
		private ItemIdSerializer itemIdSerializer; //ItemId

		/// <summary>
		/// Returns the factory instance.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		/// <returns>Factory instance.</returns>
		public static ItemDeleteSerializer GetInstance(string localName, string namespaces) {
			string key = namespaces + "/" + localName;
			ItemDeleteSerializer instance;

			instance = SerializerCache.Find<ItemDeleteSerializer>(key);

			if (instance == null) {
				instance = new ItemDeleteSerializer(localName, namespaces);

				SerializerCache.Add(instance);
			}

			return instance;
		}

		/// <summary>
		/// Initializes a new instance of ItemDeleteSerializer class.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		public ItemDeleteSerializer(string localName, string namespaces) : base(localName, namespaces) {
		}

		/// <summary>
		/// Writes the specified object to XmlWriter.
		/// </summary>
		/// <param id="writer">Output XmlWriter.</param>
		/// <param id="instance">Object to write.</param>
		public override void Write(XmlWriter writer, ItemDelete instance) {
			if (LocalName != null) {
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}

			// A null ItemId leaves the Delete element empty.
			if (instance.ItemId != null) {
				itemIdSerializer = ItemIdSerializer.GetInstance("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
				itemIdSerializer.Write(writer, instance.ItemId);
			}

			if (LocalName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Represent message change for item read status, can be reffered by element name ReadFlagChange.
	/// </summary>
	/// <exclude />
	internal class ReadFlagChangeSerializer : Serializer<ReadFlagChange> {
		//--- AutoSerializable class (property) ---//
		private ItemIdSerializer itemIdSerializer; //ItemId

		/// <summary>
		/// Returns the factory instance.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		/// <returns>Factory instance.</returns>
		public static ReadFlagChangeSerializer GetInstance(string localName, string namespaces) {
			string key = namespaces + "/" + localName;
			ReadFlagChangeSerializer instance;

			instance = SerializerCache.Find<ReadFlagChangeSerializer>(key);

			if (instance == null) {
				instance = new ReadFlagChangeSerializer(localName, namespaces);

				SerializerCache.Add(instance);
			}

			return instance;
		}

		/// <summary>
		/// Initializes a new instance of ReadFlagChangeSerializer class.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		public ReadFlagChangeSerializer(string localName, string namespaces) : base(localName, namespaces) {
		}

		/// <summary>
		/// Writes the specified object to XmlWriter.
		/// </summary>
		/// <param id="writer">Output XmlWriter.</param>
		/// <param id="instance">Object to write.</param>
		public override void Write(XmlWriter writer, ReadFlagChange instance) {
			if (LocalName != null) {
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}

			if (instance.ItemId != null) {
				itemIdSerializer = ItemIdSerializer.GetInstance("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
				itemIdSerializer.Write(writer, instance.ItemId);
			}

			// IsRead is always written, even as false, because it has no Specified flag. It
			// follows ItemId, which is skipped when null.
			XmlValueWriter.WriteBoolean(writer, instance.IsRead, "IsRead", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);

			if (LocalName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// SyncFolderHierarchy result with its sync state and folder changes.
	/// </summary>
	/// <exclude />
	internal class SyncFolderHierarchyResponseSerializer : Serializer<SyncFolderHierarchyResponse> {
		//--- AutoSerializable class (property) ---//
		private ResponseMessageSerializer baseSerializer;
		private FolderChangesSerializer changesSerializer; //Changes

		/// <summary>
		/// Returns the factory instance.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		/// <returns>Factory instance.</returns>
		public static SyncFolderHierarchyResponseSerializer GetInstance(string localName, string namespaces) {
			string key = namespaces + "/" + localName;
			SyncFolderHierarchyResponseSerializer instance;

			instance = SerializerCache.Find<SyncFolderHierarchyResponseSerializer>(key);

			if (instance == null) {
				instance = new SyncFolderHierarchyResponseSerializer(localName, namespaces);

				SerializerCache.Add(instance);
			}

			return instance;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SyncFolderHierarchyResponseSerializer" /> class.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		public SyncFolderHierarchyResponseSerializer(string localName, string namespaces) : base(localName, namespaces) {
			baseSerializer = ResponseMessageSerializer.GetInstance((string)null, namespaces);
		}

		/// <summary>
		/// Writes the specified object to XmlWriter.
		/// </summary>
		/// <param id="writer">Output XmlWriter.</param>
		/// <param id="instance">Object to write.</param>
		public override void Write(XmlWriter writer, SyncFolderHierarchyResponse instance) {
			if (LocalName != null) {
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}

			// Same ordering as the item sync response: the base response fields go first into this
			// element, then SyncState, IncludesLastFolderInRange and Changes.
			baseSerializer.Write(writer, instance);
			XmlValueWriter.WriteString(writer, instance.SyncState, "SyncState", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);

			if (instance.IncludesLastFolderInRangeSpecified) {
				XmlValueWriter.WriteBoolean(writer, instance.IncludesLastFolderInRange, "IncludesLastFolderInRange", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);
			}

			if (instance.Changes != null) {
				changesSerializer = FolderChangesSerializer.GetInstance("Changes", "http://schemas.microsoft.com/exchange/services/2006/messages");
				changesSerializer.Write(writer, instance.Changes);
			}

			if (LocalName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Represent folder changes
	/// </summary>
	/// <exclude />
	internal class FolderChangesSerializer : Serializer<FolderChanges> {
		//--- AutoSerializable class (arraywithelementschoice) ---//
		private FolderChangeSerializer createSerializer; //Create
		private FolderDeleteSerializer deleteSerializer; //Delete

		/// <summary>
		/// Returns the factory instance.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		/// <returns>Factory instance.</returns>
		public static FolderChangesSerializer GetInstance(string localName, string namespaces) {
			string key = namespaces + "/" + localName;
			FolderChangesSerializer instance;

			instance = SerializerCache.Find<FolderChangesSerializer>(key);

			if (instance == null) {
				instance = new FolderChangesSerializer(localName, namespaces);

				SerializerCache.Add(instance);
			}

			return instance;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FolderChangesSerializer" /> class.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		public FolderChangesSerializer(string localName, string namespaces) : base(localName, namespaces) {
		}

		/// <summary>
		/// Writes the specified object to XmlWriter.
		/// </summary>
		/// <param id="writer">Output XmlWriter.</param>
		/// <param id="instance">Object to write.</param>
		public override void Write(XmlWriter writer, FolderChanges instance) {
			// The folder change set follows the same parallel-array rule as the item change set.
			// The lengths must match, and each name must fit its item's type or an exception is
			// thrown.
			if (LocalName != null) {
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}

			if (instance.Items != null) {
				if (instance.Items.Length != instance.ItemsElementName.Length) {
					throw new InvalidOperationException("Element and its metadata element have different lengths.");
				}

				for (int i = 0; i < instance.Items.Length; i++) {
					switch (instance.ItemsElementName[i]) {
					// Create and Update both use FolderChangeSerializer, cached under the element
					// names "Create" and "Update".
					case FolderChangeType.Create: //Create
						if (!(instance.Items[i] is FolderChange)) {
							throw new InvalidOperationException("Element name does not match its type.");
						}

						createSerializer = FolderChangeSerializer.GetInstance("Create", "http://schemas.microsoft.com/exchange/services/2006/types");
						createSerializer.Write(writer, (FolderChange)instance.Items[i]);
						break;

					case FolderChangeType.Delete: //Delete
						if (!(instance.Items[i] is FolderDelete)) {
							throw new InvalidOperationException("Element name does not match its type.");
						}

						deleteSerializer = FolderDeleteSerializer.GetInstance("Delete", "http://schemas.microsoft.com/exchange/services/2006/types");
						deleteSerializer.Write(writer, (FolderDelete)instance.Items[i]);
						break;

					case FolderChangeType.Update: //Update
						if (!(instance.Items[i] is FolderChange)) {
							throw new InvalidOperationException("Element name does not match its type.");
						}

						createSerializer = FolderChangeSerializer.GetInstance("Update", "http://schemas.microsoft.com/exchange/services/2006/types");
						createSerializer.Write(writer, (FolderChange)instance.Items[i]);
						break;
					}
				}
			}

			if (LocalName != null) {
				writer.WriteEndElement();
			}
		}

	}

	/// <summary>
	/// Represent Folder, can be reffered by element name Create.
	/// </summary>
	/// <exclude />
	internal class FolderChangeSerializer : Serializer<FolderChange> {
		//--- AutoSerializable class (choices) ---//
		private TasksFolderSerializer tasksFolderSerializer; //TasksFolder is one of the choices
		private ContactsFolderSerializer contactsFolderSerializer; //ContactsFolder is one of the choices
		private SearchFolderSerializer searchFolderSerializer; //SearchFolder is one of the choices
		private FolderSerializer folderSerializer; //Folder is one of the choices
		private CalendarFolderSerializer calendarFolderSerializer; //CalendarFolder is one of the choices
	
		/// <summary>
		/// Returns the factory instance.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		/// <returns>Factory instance.</returns>
		public static FolderChangeSerializer GetInstance(string localName, string namespaces) {
			string key = namespaces + "/" + localName;
			FolderChangeSerializer instance;

			instance = SerializerCache.Find<FolderChangeSerializer>(key);

			if (instance == null) {
				instance = new FolderChangeSerializer(localName, namespaces);

				SerializerCache.Add(instance);
			}

			return instance;
		}

		/// <summary>
		/// Initializes a new instance of FolderChangeSerializer class.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		public FolderChangeSerializer(string localName, string namespaces) : base(localName, namespaces) {
		}

		/// <summary>
		/// Writes the specified object to XmlWriter.
		/// </summary>
		/// <param id="writer">Output XmlWriter.</param>
		/// <param id="instance">Object to write.</param>
		public override void Write(XmlWriter writer, FolderChange instance) {
			if (LocalName != null) {
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}

			if (instance.Folder != null) {
				// As with items, only exact runtime types are written. A subclass of one of these
				// folder types produces an empty wrapper.
				if (instance.Folder.GetType() == typeof(EwsTasksFolder)) {
					tasksFolderSerializer = TasksFolderSerializer.GetInstance("TasksFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
					tasksFolderSerializer.Write(writer, (EwsTasksFolder)instance.Folder);
				}

				if (instance.Folder.GetType() == typeof(EwsContactsFolder)) {
					contactsFolderSerializer = ContactsFolderSerializer.GetInstance("ContactsFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
					contactsFolderSerializer.Write(writer, (EwsContactsFolder)instance.Folder);
				}

				if (instance.Folder.GetType() == typeof(EwsSearchFolder)) {
					searchFolderSerializer = SearchFolderSerializer.GetInstance("SearchFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
					searchFolderSerializer.Write(writer, (EwsSearchFolder)instance.Folder);
				}

				// The exact EwsFolder match keeps the other folder kinds, which may share this
				// base, from being written a second time as a plain Folder.
				if (instance.Folder.GetType() == typeof(EwsFolder)) {
					folderSerializer = FolderSerializer.GetInstance("Folder", "http://schemas.microsoft.com/exchange/services/2006/types");
					folderSerializer.Write(writer, (EwsFolder)instance.Folder);
				}

				if (instance.Folder.GetType() == typeof(EwsCalendarFolder)) {
					calendarFolderSerializer = CalendarFolderSerializer.GetInstance("CalendarFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
					calendarFolderSerializer.Write(writer, (EwsCalendarFolder)instance.Folder);
				}
			}

			if (LocalName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Folder abstract class
	/// </summary>
	/// <exclude />
	internal class BaseFolderSerializer : SerializerBase {
		//--- AutoSerializable class (property) ---//
		private FolderIdSerializer folderIdSerializer; //FolderId
		private ExtendedPropertySerializer extendedPropertySerializer; //ExtendedProperty
		private ManagedFolderInformationSerializer managedFolderInformationSerializer; //ManagedFolderInformation
		private EffectiveRightsSerializer effectiveRightsSerializer; //EffectiveRights
		private RetentionTagSerializer retentionTagSerializer; //PolicyTag

		/// <summary>
		/// Returns the factory instance.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		/// <returns>Factory instance.</returns>
		public static BaseFolderSerializer GetInstance(string localName, string namespaces) {
			string key = namespaces + "/" + localName;
			BaseFolderSerializer instance;

			instance = SerializerCache.Find<BaseFolderSerializer>(key);

			if (instance == null) {
				instance = new BaseFolderSerializer(localName, namespaces);

				SerializerCache.Add(instance);
			}

			return instance;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BaseFolderSerializer" /> class.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		public BaseFolderSerializer(string localName, string namespaces) : base(localName, namespaces) {
		}

		/// <summary>
		/// Writes the specified object to XmlWriter.
		/// </summary>
		/// <param id="writer">Output XmlWriter.</param>
		/// <param id="instance">Object to write.</param>
		public void WriteBaseFolder(XmlWriter writer, EwsBaseFolder instance) {
			// This writes the shared folder properties in a fixed sequence: FolderId,
			// ParentFolderId, FolderClass, DisplayName, the counts, extended properties, managed
			// info, rights, distinguished id, then the tags. Derived folder serializers append
			// their own elements after this call, so the order here comes before theirs.
			if (LocalName != null) {
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}

			if (instance.FolderId != null) {
				folderIdSerializer = FolderIdSerializer.GetInstance("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
				folderIdSerializer.Write(writer, instance.FolderId);
			}

			if (instance.ParentFolderId != null) {
				// The same serializer type writes both FolderId and ParentFolderId. Only the
				// element name differs, and each gets its own cache entry.
				folderIdSerializer = FolderIdSerializer.GetInstance("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
				folderIdSerializer.Write(writer, instance.ParentFolderId);
			}

			XmlValueWriter.WriteString(writer, instance.FolderClass, "FolderClass", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
			XmlValueWriter.WriteString(writer, instance.DisplayName, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);

			// Each count is written only when its Specified flag is set, so a count of 0 is still
			// sent if flagged.
			if (instance.TotalCountSpecified) {
				XmlValueWriter.WriteInt32(writer, instance.TotalCount, "TotalCount", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
			}

			if (instance.ChildFolderCountSpecified) {
				XmlValueWriter.WriteInt32(writer, instance.ChildFolderCount, "ChildFolderCount", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
			}

			if (instance.ExtendedProperties != null) {
				foreach (EwsExtendedProperty property in instance.ExtendedProperties) {
					// Only entries whose runtime type is exactly EwsExtendedProperty are written.
					// Subclass instances are skipped without error. A null entry would throw on
					// GetType().
					if (property.GetType() == typeof(EwsExtendedProperty)) {
						extendedPropertySerializer = ExtendedPropertySerializer.GetInstance("ExtendedProperty", "http://schemas.microsoft.com/exchange/services/2006/types");
						extendedPropertySerializer.Write(writer, property);
					}
				}
			}

			if (instance.ManagedFolderInformation != null) {
				managedFolderInformationSerializer = ManagedFolderInformationSerializer.GetInstance("ManagedFolderInformation", "http://schemas.microsoft.com/exchange/services/2006/types");
				managedFolderInformationSerializer.Write(writer, instance.ManagedFolderInformation);
			}

			if (instance.EffectiveRights != null) {
				effectiveRightsSerializer = EffectiveRightsSerializer.GetInstance("EffectiveRights", "http://schemas.microsoft.com/exchange/services/2006/types");
				effectiveRightsSerializer.Write(writer, instance.EffectiveRights);
			}

			if (instance.DistinguishedFolderIdSpecified) {
				XmlValueWriter.WriteEnum(writer, (System.Enum)instance.DistinguishedFolderId, "DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
			}

			// PolicyTag and ArchiveTag share RetentionTagSerializer under different element names.
			if (instance.PolicyTag != null) {
				retentionTagSerializer = RetentionTagSerializer.GetInstance("PolicyTag", "http://schemas.microsoft.com/exchange/services/2006/types");
				retentionTagSerializer.Write(writer, instance.PolicyTag);
			}

			if (instance.ArchiveTag != null) {
				retentionTagSerializer = RetentionTagSerializer.GetInstance("ArchiveTag", "http://schemas.microsoft.com/exchange/services/2006/types");
				retentionTagSerializer.Write(writer, instance.ArchiveTag);
			}

			if (LocalName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// CalendarFolder element for Ews service.
	/// </summary>
	/// <exclude />
	internal class CalendarFolderSerializer : Serializer<EwsCalendarFolder> {
		//--- AutoSerializable class (property) ---//
		private BaseFolderSerializer baseSerializer;
		private PermissionSetSerializer permissionSetSerializer; //PermissionSet

		/// <summary>
		/// Returns the factory instance.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		/// <returns>Factory instance.</returns>
		public static CalendarFolderSerializer GetInstance(string localName, string namespaces) {
			string key = namespaces + "/" + localName;
			CalendarFolderSerializer instance;

			instance = SerializerCache.Find<CalendarFolderSerializer>(key);

			if (instance == null) {
				instance = new CalendarFolderSerializer(localName, namespaces);

				SerializerCache.Add(instance);
			}

			return instance;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CalendarFolderSerializer" /> class.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		public CalendarFolderSerializer(string localName, string namespaces) : base(localName, namespaces) {
			baseSerializer = BaseFolderSerializer.GetInstance((string)null, namespaces);
		}

		/// <summary>
		/// Writes the specified object to XmlWriter.
		/// </summary>
		/// <param id="writer">Output XmlWriter.</param>
		/// <param id="instance">Object to write.</param>
		public override void Write(XmlWriter writer, EwsCalendarFolder instance) {
			if (LocalName != null) {
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}

			// The base folder properties are written as children of this CalendarFolder element
			// before SharingEffectiveRights and PermissionSet, keeping the calendar-specific
			// elements last.
			baseSerializer.WriteBaseFolder(writer, instance);

			if (instance.SharingEffectiveRightsSpecified) {
				XmlValueWriter.WriteEnum(writer, (System.Enum)instance.SharingEffectiveRights, "SharingEffectiveRights", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
			}

			if (instance.PermissionSet != null) {
				permissionSetSerializer = PermissionSetSerializer.GetInstance("PermissionSet", "http://schemas.microsoft.com/exchange/services/2006/types");
				permissionSetSerializer.Write(writer, instance.PermissionSet);
			}

			if (LocalName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// PermissionSet element for Ews service.
	/// </summary>
	/// <exclude />
	internal class PermissionSetSerializer : Serializer<CalendarPermissionSet> {
		//--- AutoSerializable class (property) ---//
		private CalendarPermissionSerializer calendarPermissionSerializer; //CalendarPermission

		/// <summary>
		/// Returns the factory instance.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		/// <returns>Factory instance.</returns>
		public static PermissionSetSerializer GetInstance(string localName, string namespaces) {
			string key = namespaces + "/" + localName;
			PermissionSetSerializer instance;

			instance = SerializerCache.Find<PermissionSetSerializer>(key);

			if (instance == null) {
				instance = new PermissionSetSerializer(localName, namespaces);

				SerializerCache.Add(instance);
			}

			return instance;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PermissionSetSerializer" /> class.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		public PermissionSetSerializer(string localName, string namespaces) : base(localName, namespaces) {
		}

		/// <summary>
		/// Writes the specified object to XmlWriter.
		/// </summary>
		/// <param id="writer">Output XmlWriter.</param>
		/// <param id="instance">Object to write.</param>
		public override void Write(XmlWriter writer, CalendarPermissionSet instance) {
			if (LocalName != null) {
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}

			if (instance.CalendarPermissions != null) {
				// The wrapper uses the hard-coded prefix "t" rather than XmlNamespaces.GetPrefix,
				// unlike the outer element. A null list omits it, while an empty list writes an
				// empty CalendarPermissions element.
				writer.WriteStartElement("t", "CalendarPermissions", "http://schemas.microsoft.com/exchange/services/2006/types");

				foreach (CalendarPermission permission in instance.CalendarPermissions) {
					// Every permission in the list is written, with no type filter. A null entry
					// reaches the serializer as null.
					calendarPermissionSerializer = CalendarPermissionSerializer.GetInstance("CalendarPermission", "http://schemas.microsoft.com/exchange/services/2006/types");
					calendarPermissionSerializer.Write(writer, permission);
				}

				writer.WriteEndElement();
			}

			if (instance.UnknownEntries != null) {
				// Each string becomes its own UnknownEntry child inside the UnknownEntries
				// wrapper, and an empty list yields an empty wrapper.
				writer.WriteStartElement("t", "UnknownEntries", "http://schemas.microsoft.com/exchange/services/2006/types");

				foreach (string entry in instance.UnknownEntries) {
					XmlValueWriter.WriteString(writer, entry, "UnknownEntry", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
				}

				writer.WriteEndElement();
			}

			if (LocalName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Base permission data element for Ews service.
	/// </summary>
	/// <exclude />
	internal class BasePermissionSerializer : SerializerBase {
		//--- AutoSerializable class (property) ---//
		private UserIdSerializer userIdSerializer; //UserId

		/// <summary>
		/// Returns the factory instance.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		/// <returns>Factory instance.</returns>
		public static BasePermissionSerializer GetInstance(string localName, string namespaces) {
			string key = namespaces + "/" + localName;
			BasePermissionSerializer instance;

			instance = SerializerCache.Find<BasePermissionSerializer>(key);

			if (instance == null) {
				instance = new BasePermissionSerializer(localName, namespaces);

				SerializerCache.Add(instance);
			}

			return instance;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BasePermissionSerializer" /> class.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		public BasePermissionSerializer(string localName, string namespaces) : base(localName, namespaces) {
		}

		/// <summary>
		/// Writes the specified object to XmlWriter.
		/// </summary>
		/// <param id="writer">Output XmlWriter.</param>
		/// <param id="instance">Object to write.</param>
		public void WriteBasePermission(XmlWriter writer, BasePermission instance) {
			// Called with a null local name from the permission serializers, so these elements
			// become direct children of the caller's element and precede ReadItems and the level
			// element.
			if (LocalName != null) {
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}

			// Each optional permission flag is written only when its Specified counterpart is set,
			// so an unset flag and a false flag produce different XML.
			if (instance.UserId != null) {
				userIdSerializer = UserIdSerializer.GetInstance("UserId", "http://schemas.microsoft.com/exchange/services/2006/types");
				userIdSerializer.Write(writer, instance.UserId);
			}

			if (instance.CanCreateItemsSpecified) {
				XmlValueWriter.WriteBoolean(writer, instance.CanCreateItems, "CanCreateItems", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
			}

			if (instance.CanCreateSubFoldersSpecified) {
				XmlValueWriter.WriteBoolean(writer, instance.CanCreateSubFolders, "CanCreateSubFolders", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
			}

			if (instance.IsFolderOwnerSpecified) {
				XmlValueWriter.WriteBoolean(writer, instance.IsFolderOwner, "IsFolderOwner", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
			}

			if (instance.IsFolderVisibleSpecified) {
				XmlValueWriter.WriteBoolean(writer, instance.IsFolderVisible, "IsFolderVisible", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
			}

			if (instance.IsFolderContactSpecified) {
				XmlValueWriter.WriteBoolean(writer, instance.IsFolderContact, "IsFolderContact", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
			}

			if (instance.EditItemsSpecified) {
				XmlValueWriter.WriteEnum(writer, (System.Enum)instance.EditItems, "EditItems", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
			}

			if (instance.DeleteItemsSpecified) {
				XmlValueWriter.WriteEnum(writer, (System.Enum)instance.DeleteItems, "DeleteItems", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
			}

			if (LocalName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// CalendarPermission element for Ews service.
	/// </summary>
	/// <exclude />
	internal class CalendarPermissionSerializer : Serializer<CalendarPermission> {
		//--- AutoSerializable class (property) ---//
		private BasePermissionSerializer baseSerializer;

		/// <summary>
		/// Returns the factory instance.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		/// <returns>Factory instance.</returns>
		public static CalendarPermissionSerializer GetInstance(string localName, string namespaces) {
			string key = namespaces + "/" + localName;
			CalendarPermissionSerializer instance;

			instance = SerializerCache.Find<CalendarPermissionSerializer>(key);

			if (instance == null) {
				instance = new CalendarPermissionSerializer(localName, namespaces);

				SerializerCache.Add(instance);
			}

			return instance;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CalendarPermissionSerializer" /> class.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		public CalendarPermissionSerializer(string localName, string namespaces) : base(localName, namespaces) {
			baseSerializer = BasePermissionSerializer.GetInstance((string)null, namespaces);
		}

		/// <summary>
		/// Writes the specified object to XmlWriter.
		/// </summary>
		/// <param id="writer">Output XmlWriter.</param>
		/// <param id="instance">Object to write.</param>
		public override void Write(XmlWriter writer, CalendarPermission instance) {
			if (LocalName != null) {
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}

			// The shared permission elements come first, followed by ReadItems and then
			// CalendarPermissionLevel.
			baseSerializer.WriteBasePermission(writer, instance);

			if (instance.ReadItemsSpecified) {
				XmlValueWriter.WriteEnum(writer, (System.Enum)instance.ReadItems, "ReadItems", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
			}

			// CalendarPermissionLevel has no Specified flag and is always written, even when left
			// at its default enum value.
			XmlValueWriter.WriteEnum(writer, (System.Enum)instance.CalendarPermissionLevel, "CalendarPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);

			if (LocalName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// UserPermission element for Ews service.
	/// </summary>
	/// <exclude />
	internal class PermissionSerializer : Serializer<UserPermission> {
		//--- AutoSerializable class (property) ---//
		private BasePermissionSerializer baseSerializer;

		/// <summary>
		/// Returns the factory instance.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		/// <returns>Factory instance.</returns>
		public static PermissionSerializer GetInstance(string localName, string namespaces) {
			string key = namespaces + "/" + localName;
			PermissionSerializer instance;

			instance = SerializerCache.Find<PermissionSerializer>(key);

			if (instance == null) {
				instance = new PermissionSerializer(localName, namespaces);

				SerializerCache.Add(instance);
			}

			return instance;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PermissionSerializer" /> class.
		/// </summary>
		/// <param id="localName">Name of the element the instance reads and writes.</param>
		/// <param id="namespaces">Namespaces URIs.</param>
		public PermissionSerializer(string localName, string namespaces) : base(localName, namespaces) {
			baseSerializer = BasePermissionSerializer.GetInstance((string)null, namespaces);
		}

		/// <summary>
		/// Writes the specified object to XmlWriter.
		/// </summary>
		/// <param id="writer">Output XmlWriter.</param>
		/// <param id="instance">Object to write.</param>
		public override void Write(XmlWriter writer, UserPermission instance) {
			if (LocalName != null) {
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}

			// The same layout as a calendar permission, except that the closing element is
			// PermissionLevel.
			baseSerializer.WriteBasePermission(writer, instance);

			if (instance.ReadItemsSpecified) {
				XmlValueWriter.WriteEnum(writer, (System.Enum)instance.ReadItems, "ReadItems", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
			}

			// PermissionLevel is always written and has no Specified guard.
			XmlValueWriter.WriteEnum(writer, (System.Enum)instance.PermissionLevel, "PermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);

			if (LocalName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
