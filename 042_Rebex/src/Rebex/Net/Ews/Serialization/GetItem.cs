/*
 * Turns Exchange Web Services XML into item IDs, read-flag changes, folder hierarchy sync
 * responses, folder change lists, calendar folders and permissions. Each reader is fetched through
 * GetInstance, which reuses a reader cached under its type and element name and builds one only on
 * a miss. Every ReadContent runs the same loop: StartReading, a switch on the local name of each
 * element or attribute, then MoveToNextNode. A nested element goes to its own reader through
 * ReadSubtree, and SkipToEndElement then moves the outer reader past it. Names a reader does not
 * match go to a shared base reader obtained with a null element name, where one is held, and are
 * otherwise ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Rebex.Net;

namespace Rebex.Net.Ews.Serialization
{
	/// <summary>
	/// Reads an element that holds an item ID.
	/// </summary>
	internal class ItemIdElementReader : XmlElementReader<ItemIdElement>
	{
		/// <summary>
		/// Holds the most recent nested reader fetched from the cache. It is reassigned each time
		/// an ItemId element is met, so it keeps no state between reads.
		/// </summary>
		private ItemIdReader itemIdReader;

		/// <summary>
		/// A cache lookup comes first, and a new reader is built and registered only when none
		/// exists for this name. For example, asking for "ItemId" twice gives the reader registered
		/// on the first call.
		/// </summary>
		public static ItemIdElementReader GetInstance(string elementName)
		{
			ItemIdElementReader instance = XmlElementReaderCache.Get<ItemIdElementReader>(elementName);
			if (instance == null)
			{
				instance = new ItemIdElementReader(elementName);
				XmlElementReaderCache.Add(instance);
			}
			return instance;
		}

		public ItemIdElementReader(string elementName) : base(elementName)
		{
		}

		public override void ReadContent(XmlReader reader, ItemIdElement target)
		{
			// When StartReading returns true, the reader is still on the wrapper node, so it is
			// stepped once to reach the first child before the loop.
			if (StartReading(reader))
			{
				Advance(reader);
			}
			do
			{
				// Attributes whose local name matches are dispatched the same way as child
				// elements.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "ItemId")
					{
						itemIdReader = ItemIdReader.GetInstance("ItemId");
						// ReadSubtree gives the nested reader a view bounded by the ItemId
						// element. SkipToEndElement then brings the outer reader to that element's
						// end, so the loop resumes at the following sibling and not inside the ID.
						target.ItemId = itemIdReader.Deserialize(reader.ReadSubtree());
						SkipToEndElement(reader, "ItemId");
					}
				}
				// AdvanceAfterNode decides whether this pass still has to step the reader. Any
				// step already taken by a nested read or by SkipToEndElement is left to that flag.
				if (AdvanceAfterNode)
				{
					Advance(reader);
				}
			}
			while (MoveToNextNode(reader));
		}
	}


	/// <summary>
	/// Reads a read flag change.
	/// </summary>
	internal class ReadFlagChangeReader : XmlElementReader<ReadFlagChange>
	{
		private ItemIdReader itemIdReader;

		public static ReadFlagChangeReader GetInstance(string elementName)
		{
			ReadFlagChangeReader instance = XmlElementReaderCache.Get<ReadFlagChangeReader>(elementName);
			if (instance == null)
			{
				instance = new ReadFlagChangeReader(elementName);
				XmlElementReaderCache.Add(instance);
			}
			return instance;
		}

		public ReadFlagChangeReader(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// Fills the item ID and read state of one change. An element with any other name is
		/// skipped.
		/// </summary>
		public override void ReadContent(XmlReader reader, ReadFlagChange target)
		{
			if (StartReading(reader))
			{
				Advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					if (name == "ItemId")
					{
						itemIdReader = ItemIdReader.GetInstance("ItemId");
						target.ItemId = itemIdReader.Deserialize(reader.ReadSubtree());
						SkipToEndElement(reader, "ItemId");
					}
					else if (name == "IsRead")
					{
						// An empty element such as <IsRead/> has no text node, so IsRead keeps its
						// previous value. Otherwise Read moves onto the text and Convert.ToBoolean
						// parses it. That call accepts "true" or "false" in any case and throws
						// FormatException for other text, such as "1".
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							target.IsRead = Convert.ToBoolean(reader.Value);
						}
					}
				}
				if (AdvanceAfterNode)
				{
					Advance(reader);
				}
			}
			while (MoveToNextNode(reader));
		}
	}


	/// <summary>
	/// Reads a folder hierarchy synchronization response.
	/// </summary>
	internal class SyncFolderHierarchyResponseReader : XmlElementReader<SyncFolderHierarchyResponse>
	{
		/// <summary>
		/// Built once in the constructor with a null element name. It reads the common
		/// response-message fields into the same target object.
		/// </summary>
		private readonly ResponseMessageReader baseReader;
		private FolderChangesReader changesReader;

		public static SyncFolderHierarchyResponseReader GetInstance(string elementName)
		{
			SyncFolderHierarchyResponseReader instance = XmlElementReaderCache.Get<SyncFolderHierarchyResponseReader>(elementName);
			if (instance == null)
			{
				instance = new SyncFolderHierarchyResponseReader(elementName);
				XmlElementReaderCache.Add(instance);
			}
			return instance;
		}

		public SyncFolderHierarchyResponseReader(string elementName) : base(elementName)
		{
			// The base reader is fetched here and not per call, so every element this reader does
			// not name shares one instance.
			baseReader = ResponseMessageReader.GetInstance(null);
		}

		public override void ReadContent(XmlReader reader, SyncFolderHierarchyResponse target)
		{
			if (StartReading(reader))
			{
				Advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					if (name == "SyncState")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// The sync state is kept as the raw text, with no parsing.
							target.SyncState = reader.Value;
						}
					}
					else if (name == "IncludesLastFolderInRange")
					{
						// IncludesLastFolderInRangeSpecified is set only when the element has
						// text. A present but empty element leaves the flag false and the value at
						// its default.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							target.IncludesLastFolderInRange = Convert.ToBoolean(reader.Value);
							target.IncludesLastFolderInRangeSpecified = true;
						}
					}
					else if (name == "Changes")
					{
						changesReader = FolderChangesReader.GetInstance("Changes");
						target.Changes = changesReader.Deserialize(reader.ReadSubtree());
						SkipToEndElement(reader, "Changes");
					}
					else
					{
						// Any element not named above is passed to the response-message reader
						// along with the same target, which lets one loop fill both the general
						// and the sync-specific fields.
						baseReader.ReadContent(reader, target);
					}
				}
				if (AdvanceAfterNode)
				{
					Advance(reader);
				}
			}
			while (MoveToNextNode(reader));
		}
	}


	/// <summary>
	/// Reads the list of folder changes.
	/// </summary>
	internal class FolderChangesReader : XmlElementReader<FolderChanges>
	{
		private FolderChangeReader changeReader;
		private FolderDeleteReader deleteReader;

		public static FolderChangesReader GetInstance(string elementName)
		{
			FolderChangesReader instance = XmlElementReaderCache.Get<FolderChangesReader>(elementName);
			if (instance == null)
			{
				instance = new FolderChangesReader(elementName);
				XmlElementReaderCache.Add(instance);
			}
			return instance;
		}

		public FolderChangesReader(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// Builds two parallel arrays: Items holds each change, and ItemsElementName holds at the
		/// same index whether that change was a create, update or delete. For example,
		/// &lt;Create/&gt; followed by &lt;Delete/&gt; gives Items of length two and
		/// ItemsElementName of [Create, Delete].
		/// </summary>
		public override void ReadContent(XmlReader reader, FolderChanges target)
		{
			if (StartReading(reader))
			{
				Advance(reader);
			}
			// Starting from the arrays already on the target means a second read appends to
			// earlier changes and does not replace them.
			List<object> items;
			if (target.Items == null)
			{
				items = new List<object>();
			}
			else
			{
				items = new List<object>(target.Items);
			}
			List<FolderChangeType> kinds;
			if (target.ItemsElementName == null)
			{
				kinds = new List<FolderChangeType>();
			}
			else
			{
				kinds = new List<FolderChangeType>(target.ItemsElementName);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					if (name == "Create")
					{
						// Create and Update use the same reader type but different element names,
						// so each name gets its own cached instance.
						changeReader = FolderChangeReader.GetInstance("Create");
						items.Add(changeReader.Deserialize(reader.ReadSubtree()));
						SkipToEndElement(reader, "Create");
						// The kind is added right after its item, which keeps both lists the same
						// length and index-aligned.
						kinds.Add(FolderChangeType.Create);
					}
					else if (name == "Update")
					{
						changeReader = FolderChangeReader.GetInstance("Update");
						items.Add(changeReader.Deserialize(reader.ReadSubtree()));
						SkipToEndElement(reader, "Update");
						kinds.Add(FolderChangeType.Update);
					}
					else if (name == "Delete")
					{
						deleteReader = FolderDeleteReader.GetInstance("Delete");
						items.Add(deleteReader.Deserialize(reader.ReadSubtree()));
						SkipToEndElement(reader, "Delete");
						kinds.Add(FolderChangeType.Delete);
					}
				}
				if (AdvanceAfterNode)
				{
					Advance(reader);
				}
			}
			while (MoveToNextNode(reader));
			// The arrays are written only after the loop ends, so the target keeps its old arrays
			// until every change has been read.
			target.Items = items.ToArray();
			target.ItemsElementName = kinds.ToArray();
		}
	}


	/// <summary>
	/// Reads a created or updated folder change.
	/// </summary>
	internal class FolderChangeReader : XmlElementReader<FolderChange>
	{
		private TasksFolderReader tasksFolderReader;
		private ContactsFolderReader contactsFolderReader;
		private SearchFolderReader searchFolderReader;
		private FolderReader folderReader;
		private CalendarFolderReader calendarFolderReader;

		public static FolderChangeReader GetInstance(string elementName)
		{
			FolderChangeReader instance = XmlElementReaderCache.Get<FolderChangeReader>(elementName);
			if (instance == null)
			{
				instance = new FolderChangeReader(elementName);
				XmlElementReaderCache.Add(instance);
			}
			return instance;
		}

		public FolderChangeReader(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// Sets Folder from whichever folder-type element is present. If several appear, the last
		/// one read wins.
		/// </summary>
		public override void ReadContent(XmlReader reader, FolderChange target)
		{
			if (StartReading(reader))
			{
				Advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					if (name == "TasksFolder")
					{
						tasksFolderReader = TasksFolderReader.GetInstance("TasksFolder");
						target.Folder = tasksFolderReader.Deserialize(reader.ReadSubtree());
						SkipToEndElement(reader, "TasksFolder");
					}
					else if (name == "ContactsFolder")
					{
						contactsFolderReader = ContactsFolderReader.GetInstance("ContactsFolder");
						target.Folder = contactsFolderReader.Deserialize(reader.ReadSubtree());
						SkipToEndElement(reader, "ContactsFolder");
					}
					else if (name == "SearchFolder")
					{
						searchFolderReader = SearchFolderReader.GetInstance("SearchFolder");
						target.Folder = searchFolderReader.Deserialize(reader.ReadSubtree());
						SkipToEndElement(reader, "SearchFolder");
					}
					else if (name == "Folder")
					{
						folderReader = FolderReader.GetInstance("Folder");
						target.Folder = folderReader.Deserialize(reader.ReadSubtree());
						SkipToEndElement(reader, "Folder");
					}
					else if (name == "CalendarFolder")
					{
						calendarFolderReader = CalendarFolderReader.GetInstance("CalendarFolder");
						target.Folder = calendarFolderReader.Deserialize(reader.ReadSubtree());
						SkipToEndElement(reader, "CalendarFolder");
					}
				}
				if (AdvanceAfterNode)
				{
					Advance(reader);
				}
			}
			while (MoveToNextNode(reader));
		}
	}


	/// <summary>
	/// Reads the properties common to all folder types.
	/// </summary>
	internal class BaseFolderReader : XmlElementReader
	{
		/// <summary>
		/// Like the other reader fields, these hold the nested reader last fetched from the cache
		/// and are reassigned on each matching element.
		/// </summary>
		private FolderIdReader folderIdReader;
		private ExtendedPropertyReader extendedPropertyReader;
		private ManagedFolderInformationReader managedFolderInformationReader;
		private EffectiveRightsReader effectiveRightsReader;
		private RetentionTagReader retentionTagReader;

		public static BaseFolderReader GetInstance(string elementName)
		{
			BaseFolderReader instance = XmlElementReaderCache.Get<BaseFolderReader>(elementName);
			if (instance == null)
			{
				instance = new BaseFolderReader(elementName);
				XmlElementReaderCache.Add(instance);
			}
			return instance;
		}

		public BaseFolderReader(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// Called by type-specific folder readers for element names they do not handle itself, so
		/// the shared folder properties live in one place.
		/// </summary>
		public void ReadFolderContent(XmlReader reader, BaseFolder target)
		{
			if (StartReading(reader))
			{
				Advance(reader);
			}
			// Existing extended properties are copied first. Repeated calls on the same target
			// therefore add to the list instead of losing earlier entries.
			List<ExtendedProperty> extendedProperties;
			if (target.ExtendedProperties == null)
			{
				extendedProperties = new List<ExtendedProperty>();
			}
			else
			{
				extendedProperties = new List<ExtendedProperty>(target.ExtendedProperties);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "FolderId":
							// FolderId and ParentFolderId use the same reader type under different
							// element names, which gives two separately cached readers.
							folderIdReader = FolderIdReader.GetInstance("FolderId");
							target.FolderId = folderIdReader.Deserialize(reader.ReadSubtree());
							SkipToEndElement(reader, "FolderId");
							break;
						case "ParentFolderId":
							folderIdReader = FolderIdReader.GetInstance("ParentFolderId");
							target.ParentFolderId = folderIdReader.Deserialize(reader.ReadSubtree());
							SkipToEndElement(reader, "ParentFolderId");
							break;
						case "FolderClass":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								target.FolderClass = reader.Value;
							}
							break;
						case "DisplayName":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								target.DisplayName = reader.Value;
							}
							break;
						case "TotalCount":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// Convert.ToInt32 throws FormatException for non-numeric text.
								// TotalCountSpecified is set only after a successful parse.
								target.TotalCount = Convert.ToInt32(reader.Value);
								target.TotalCountSpecified = true;
							}
							break;
						case "ChildFolderCount":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								target.ChildFolderCount = Convert.ToInt32(reader.Value);
								target.ChildFolderCountSpecified = true;
							}
							break;
						case "ExtendedProperty":
							extendedPropertyReader = ExtendedPropertyReader.GetInstance("ExtendedProperty");
							extendedProperties.Add(extendedPropertyReader.Deserialize(reader.ReadSubtree()));
							SkipToEndElement(reader, "ExtendedProperty");
							break;
						case "ManagedFolderInformation":
							managedFolderInformationReader = ManagedFolderInformationReader.GetInstance("ManagedFolderInformation");
							target.ManagedFolderInformation = managedFolderInformationReader.Deserialize(reader.ReadSubtree());
							SkipToEndElement(reader, "ManagedFolderInformation");
							break;
						case "EffectiveRights":
							effectiveRightsReader = EffectiveRightsReader.GetInstance("EffectiveRights");
							target.EffectiveRights = effectiveRightsReader.Deserialize(reader.ReadSubtree());
							SkipToEndElement(reader, "EffectiveRights");
							break;
						case "DistinguishedFolderId":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// The text is mapped by DistinguishedFolderIdParser, and the
								// Specified flag marks that a value was present.
								target.DistinguishedFolderId = DistinguishedFolderIdParser.Parse(reader.Value);
								target.DistinguishedFolderIdSpecified = true;
							}
							break;
						case "PolicyTag":
							// PolicyTag and ArchiveTag share the retention tag reader type but are
							// looked up under their own names.
							retentionTagReader = RetentionTagReader.GetInstance("PolicyTag");
							target.PolicyTag = retentionTagReader.Deserialize(reader.ReadSubtree());
							SkipToEndElement(reader, "PolicyTag");
							break;
						case "ArchiveTag":
							retentionTagReader = RetentionTagReader.GetInstance("ArchiveTag");
							target.ArchiveTag = retentionTagReader.Deserialize(reader.ReadSubtree());
							SkipToEndElement(reader, "ArchiveTag");
							break;
					}
				}
				if (AdvanceAfterNode)
				{
					Advance(reader);
				}
			}
			while (MoveToNextNode(reader));
			// The collected list replaces the target's array only after the loop ends.
			target.ExtendedProperties = extendedProperties.ToArray();
		}
	}


	/// <summary>
	/// Reads a calendar folder.
	/// </summary>
	internal class CalendarFolderReader : XmlElementReader<CalendarFolder>
	{
		/// <summary>
		/// Fetched once with a null element name and used for every element that is not
		/// calendar-specific.
		/// </summary>
		private readonly BaseFolderReader baseFolderReader;
		private CalendarPermissionSetReader permissionSetReader;

		public static CalendarFolderReader GetInstance(string elementName)
		{
			CalendarFolderReader instance = XmlElementReaderCache.Get<CalendarFolderReader>(elementName);
			if (instance == null)
			{
				instance = new CalendarFolderReader(elementName);
				XmlElementReaderCache.Add(instance);
			}
			return instance;
		}

		public CalendarFolderReader(string elementName) : base(elementName)
		{
			baseFolderReader = BaseFolderReader.GetInstance(null);
		}

		public override void ReadContent(XmlReader reader, CalendarFolder target)
		{
			if (StartReading(reader))
			{
				Advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					if (name == "SharingEffectiveRights")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// The rights text is mapped through SharingEffectiveRightsParser, and
							// the flag records that the element carried a value.
							target.SharingEffectiveRights = SharingEffectiveRightsParser.Parse(reader.Value);
							target.SharingEffectiveRightsSpecified = true;
						}
					}
					else if (name == "PermissionSet")
					{
						permissionSetReader = CalendarPermissionSetReader.GetInstance("PermissionSet");
						target.PermissionSet = permissionSetReader.Deserialize(reader.ReadSubtree());
						SkipToEndElement(reader, "PermissionSet");
					}
					else
					{
						// The same target goes to the base folder reader, so IDs, names, counts
						// and tags land on this calendar folder.
						baseFolderReader.ReadFolderContent(reader, target);
					}
				}
				if (AdvanceAfterNode)
				{
					Advance(reader);
				}
			}
			while (MoveToNextNode(reader));
		}
	}


	/// <summary>
	/// Reads a calendar folder permission set.
	/// </summary>
	internal class CalendarPermissionSetReader : XmlElementReader<CalendarPermissionSet>
	{
		private CalendarPermissionReader calendarPermissionReader;

		public static CalendarPermissionSetReader GetInstance(string elementName)
		{
			CalendarPermissionSetReader instance = XmlElementReaderCache.Get<CalendarPermissionSetReader>(elementName);
			if (instance == null)
			{
				instance = new CalendarPermissionSetReader(elementName);
				XmlElementReaderCache.Add(instance);
			}
			return instance;
		}

		public CalendarPermissionSetReader(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// Both lists are built fresh on each read and replace the target's arrays, unlike
		/// FolderChanges, which appends to what is already there.
		/// </summary>
		public override void ReadContent(XmlReader reader, CalendarPermissionSet target)
		{
			if (StartReading(reader))
			{
				Advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					if (name == "CalendarPermissions")
					{
						// A subtree reader bounds the walk to the CalendarPermissions children.
						// ReadChild then steps through them until that element ends.
						XmlReader permissionsReader = reader.ReadSubtree();
						List<CalendarPermission> permissions = new List<CalendarPermission>();
						while (ReadChild(permissionsReader))
						{
							if (reader.NodeType == XmlNodeType.Element && permissionsReader.LocalName == "CalendarPermission")
							{
								calendarPermissionReader = CalendarPermissionReader.GetInstance("CalendarPermission");
								// Each CalendarPermission is deserialized from its own subtree and
								// added in document order.
								permissions.Add(calendarPermissionReader.Deserialize(permissionsReader.ReadSubtree()));
								SkipToEndElement(reader, "CalendarPermission");
							}
							Advance(permissionsReader);
						}
						target.CalendarPermissions = permissions.ToArray();
					}
					else if (name == "UnknownEntries")
					{
						// The UnknownEntries children are walked the same way as the permissions
						// above, within a subtree of their own.
						XmlReader entriesReader = reader.ReadSubtree();
						List<string> entries = new List<string>();
						while (ReadChild(entriesReader))
						{
							if (reader.NodeType == XmlNodeType.Element && entriesReader.LocalName == "UnknownEntry")
							{
								// Moving onto the entry's text node lets its Value be stored as
								// the entry string.
								entriesReader.Read();
								entries.Add(entriesReader.Value);
							}
							Advance(entriesReader);
						}
						target.UnknownEntries = entries.ToArray();
					}
				}
				if (AdvanceAfterNode)
				{
					Advance(reader);
				}
			}
			while (MoveToNextNode(reader));
		}
	}

	/// <summary>
	/// Reads the properties common to all permission types.
	/// </summary>
	internal class BasePermissionReader : XmlElementReader
	{
		/// <summary>
		/// Holds the user ID reader last fetched from the cache for the UserId element.
		/// </summary>
		private UserIdReader userIdReader;

		public static BasePermissionReader GetInstance(string elementName)
		{
			BasePermissionReader instance = XmlElementReaderCache.Get<BasePermissionReader>(elementName);
			if (instance == null)
			{
				instance = new BasePermissionReader(elementName);
				XmlElementReaderCache.Add(instance);
			}
			return instance;
		}

		public BasePermissionReader(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// Fills the fields shared by every permission kind. Each flag's Specified partner is set
		/// only when its element has text, so a missing or empty element leaves that property
		/// unset.
		/// </summary>
		public void ReadPermissionContent(XmlReader reader, BasePermission target)
		{
			if (StartReading(reader))
			{
				Advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "UserId":
							userIdReader = UserIdReader.GetInstance("UserId");
							target.UserId = userIdReader.Deserialize(reader.ReadSubtree());
							SkipToEndElement(reader, "UserId");
							break;
						case "CanCreateItems":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								target.CanCreateItems = Convert.ToBoolean(reader.Value);
								target.CanCreateItemsSpecified = true;
							}
							break;
						case "CanCreateSubFolders":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								target.CanCreateSubFolders = Convert.ToBoolean(reader.Value);
								target.CanCreateSubFoldersSpecified = true;
							}
							break;
						case "IsFolderOwner":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								target.IsFolderOwner = Convert.ToBoolean(reader.Value);
								target.IsFolderOwnerSpecified = true;
							}
							break;
						case "IsFolderVisible":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								target.IsFolderVisible = Convert.ToBoolean(reader.Value);
								target.IsFolderVisibleSpecified = true;
							}
							break;
						case "IsFolderContact":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								target.IsFolderContact = Convert.ToBoolean(reader.Value);
								target.IsFolderContactSpecified = true;
							}
							break;
						case "EditItems":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// EditItems and DeleteItems are mapped by PermissionActionParser
								// and not by Convert, since they are actions rather than booleans.
								target.EditItems = PermissionActionParser.Parse(reader.Value);
								target.EditItemsSpecified = true;
							}
							break;
						case "DeleteItems":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								target.DeleteItems = PermissionActionParser.Parse(reader.Value);
								target.DeleteItemsSpecified = true;
							}
							break;
					}
				}
				if (AdvanceAfterNode)
				{
					Advance(reader);
				}
			}
			while (MoveToNextNode(reader));
		}
	}
}
