/*
 * Readers that fill folder and item request objects from an XmlReader, plus three readers that
 * copy plain text content into a value object. Every reader is obtained through a static
 * GetInstance, which looks it up in ReaderCache by root element name and creates and registers one
 * on a miss, so callers share one instance per name. Each Read walks the input in a do-while loop
 * bounded by the base class's initialBreak and finalBreak. Most of them switch on the local name
 * of element or attribute nodes and hand nested elements to child readers through ReadSubtree,
 * calling closeElement afterwards. Repeated children inside a container element are gathered into
 * a List and stored on the instance as an array. Names a switch does not know go to the shared
 * UnsupportedElementReader, and the copy and move readers pass every node to the shared
 * MoveCopyFolderReader.
 */
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Mail.Exchange
{
	/// <summary>
	/// Fills a GetItemType with its ItemShape and an ItemIds array. That array can mix four kinds
	/// of item identifier, kept in document order.
	/// </summary>
	internal class GetItemReader : ReaderBase<GetItemType>
	{
		/// <summary>
		/// Shared fallback reader, fetched once in the constructor with a null root name. It
		/// receives every node on this level whose local name no case below matches.
		/// </summary>
		private UnsupportedElementReader Unsupported;
		/// <summary>
		/// Child-reader fields are reassigned from GetInstance each time their element appears.
		/// Because GetInstance returns the cached reader for that name, each field simply holds the
		/// last reader used.
		/// </summary>
		private ItemShapeReader ItemShape;
		private OccurrenceItemIdReader OccurrenceItemId;
		private RecurringMasterItemIdReader RecurringMasterItemId;
		private RecurringMasterItemIdRangesReader RecurringMasterItemIdRanges;
		private ItemIdReader ItemId;

		/// <summary>
		/// Returns the reader cached under xmlRootName, building and registering a new one only
		/// when Fetch returns null. Two calls with the same name therefore get the same instance.
		/// </summary>
		public static GetItemReader GetInstance(string xmlRootName)
		{
			GetItemReader obj = ReaderCache.Fetch<GetItemReader>(xmlRootName);
			if (obj == null)
			{
				obj = new GetItemReader(xmlRootName);
				// Register runs only after the constructor has finished, so the constructor's own
				// GetInstance call for the fallback reader happens first.
				ReaderCache.Register(obj);
			}

			return obj;
		}
		/// <summary>
		/// The root name goes to ReaderBase. Only the fallback reader is set here; the
		/// element-specific child readers are fetched lazily inside Read.
		/// </summary>
		public GetItemReader(string xmlRootName)
			: base(xmlRootName)
		{
			Unsupported = UnsupportedElementReader.GetInstance(null);
		}

		/// <summary>
		/// Fills instance in place from the nodes it walks. A property whose element is absent
		/// keeps whatever value instance already had.
		/// </summary>
		public override void Read(XmlReader reader, GetItemType instance)
		{
			// The starting node is stepped over only when initialBreak reports true. Otherwise the
			// first pass examines the node the reader is already on.
			if (initialBreak(reader))
			{
				advance(reader);
			}
			do
			{
				// Attribute nodes pass this test as well as elements, so attribute values go
				// through the same switch. Text, whitespace and end-tag nodes skip the switch and
				// go straight to the advance step.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Matching uses LocalName, so an element's namespace prefix plays no part in
					// which case runs.
					switch (reader.LocalName)
					{
						case "ItemShape":
							ItemShape = ItemShapeReader.GetInstance("ItemShape");
							// ReadSubtree gives the child reader a reader limited to this element
							// and its descendants, so the child cannot read past the ItemShape end
							// tag.
							instance.ItemShape = ItemShape.Read(reader.ReadSubtree());
							// closeElement is then called on the outer reader with the same
							// element name that was just read.
							closeElement(reader, "ItemShape");
							break;
						// ItemIds is a container, and its children are collected into a fresh list
						// on every occurrence. A second ItemIds element therefore replaces the
						// first array rather than extending it.
						case "ItemIds":
							XmlReader subtree;
							List<BaseItemIdType> itemIds;
							subtree = reader.ReadSubtree();
							itemIds = new List<BaseItemIdType>();
							// readChild drives this loop over the subtree. Each pass inspects one
							// node, and the advance at the bottom moves to the next.
							while (readChild(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									// A child whose name matches none of these cases is neither
									// added nor reported. For example, ItemId, an unknown element,
									// then OccurrenceItemId yields a two-entry array.
									switch (subtree.LocalName)
									{
										case "OccurrenceItemId":
											OccurrenceItemId = OccurrenceItemIdReader.GetInstance("OccurrenceItemId");
											// Each concrete reader's result is cast to
											// BaseItemIdType, so the different id kinds share one
											// list and keep their document order.
											itemIds.Add((BaseItemIdType)OccurrenceItemId.Read(subtree.ReadSubtree()));
											closeElement(reader, "OccurrenceItemId");
											break;
										case "RecurringMasterItemId":
											RecurringMasterItemId = RecurringMasterItemIdReader.GetInstance("RecurringMasterItemId");
											itemIds.Add((BaseItemIdType)RecurringMasterItemId.Read(subtree.ReadSubtree()));
											closeElement(reader, "RecurringMasterItemId");
											break;
										case "RecurringMasterItemIdRanges":
											RecurringMasterItemIdRanges = RecurringMasterItemIdRangesReader.GetInstance("RecurringMasterItemIdRanges");
											itemIds.Add((BaseItemIdType)RecurringMasterItemIdRanges.Read(subtree.ReadSubtree()));
											closeElement(reader, "RecurringMasterItemIdRanges");
											break;
										case "ItemId":
											ItemId = ItemIdReader.GetInstance("ItemId");
											itemIds.Add((BaseItemIdType)ItemId.Read(subtree.ReadSubtree()));
											closeElement(reader, "ItemId");
											break;
									}
								}
								// The subtree is advanced on every pass, whether or not the node
								// matched, so the loop never revisits the same node.
								advance(subtree);
							}
							// If the container held no recognised children, this stores an empty
							// array, not null.
							instance.ItemIds = itemIds.ToArray();
							break;
						default:
							// Any other element or attribute name on this level is handed to the
							// shared fallback reader, together with the instance being filled.
							Unsupported.Skip(reader, instance);
							break;
					}
				}

				// notInNode, a base-class flag, decides whether this pass still has to move the
				// reader forward. The loop then repeats while finalBreak allows.
				if (notInNode)
					advance(reader);
			}
			while (finalBreak(reader));
		}
	}



	/// <summary>
	/// Fills a FolderPathType with a ParentFolderId and a RelativeFolderPath array that can hold
	/// any of five folder kinds.
	/// </summary>
	internal class FolderPathReader : ReaderBase<FolderPathType>
	{
		private UnsupportedElementReader Unsupported;
		/// <summary>
		/// Despite the field name, this holds a TargetFolderIdReader, the same reader type the
		/// move/copy reader uses for ToFolderId, cached here under the name ParentFolderId.
		/// </summary>
		private TargetFolderIdReader ParentFolderId;
		private CalendarFolderReader CalendarFolder;
		private FolderReader Folder;
		private TasksFolderReader TasksFolder;
		private ContactsFolderReader ContactsFolder;
		private SearchFolderReader SearchFolder;

		public static FolderPathReader GetInstance(string xmlRootName)
		{
			FolderPathReader obj = ReaderCache.Fetch<FolderPathReader>(xmlRootName);
			if (obj == null)
			{
				obj = new FolderPathReader(xmlRootName);
				ReaderCache.Register(obj);
			}

			return obj;
		}
		public FolderPathReader(string xmlRootName)
			: base(xmlRootName)
		{
			Unsupported = UnsupportedElementReader.GetInstance(null);
		}

		public override void Read(XmlReader reader, FolderPathType instance)
		{
			if (initialBreak(reader))
			{
				advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ParentFolderId":
							ParentFolderId = TargetFolderIdReader.GetInstance("ParentFolderId");
							// The child reader's result is assigned directly, so if ParentFolderId
							// appears twice, only the last one is kept.
							instance.ParentFolderId = ParentFolderId.Read(reader.ReadSubtree());
							closeElement(reader, "ParentFolderId");
							break;
						// Each folder element is read into its own object and appended, so the
						// array follows the document order of the path.
						case "RelativeFolderPath":
							XmlReader subtree;
							List<BaseFolderType> folders;
							subtree = reader.ReadSubtree();
							folders = new List<BaseFolderType>();
							while (readChild(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									// These five labels pick the concrete folder reader. A folder
									// element not listed here is passed over without error.
									switch (subtree.LocalName)
									{
										case "CalendarFolder":
											CalendarFolder = CalendarFolderReader.GetInstance("CalendarFolder");
											folders.Add((BaseFolderType)CalendarFolder.Read(subtree.ReadSubtree()));
											closeElement(reader, "CalendarFolder");
											break;
										case "Folder":
											Folder = FolderReader.GetInstance("Folder");
											folders.Add((BaseFolderType)Folder.Read(subtree.ReadSubtree()));
											closeElement(reader, "Folder");
											break;
										case "TasksFolder":
											TasksFolder = TasksFolderReader.GetInstance("TasksFolder");
											folders.Add((BaseFolderType)TasksFolder.Read(subtree.ReadSubtree()));
											closeElement(reader, "TasksFolder");
											break;
										case "ContactsFolder":
											ContactsFolder = ContactsFolderReader.GetInstance("ContactsFolder");
											folders.Add((BaseFolderType)ContactsFolder.Read(subtree.ReadSubtree()));
											closeElement(reader, "ContactsFolder");
											break;
										case "SearchFolder":
											SearchFolder = SearchFolderReader.GetInstance("SearchFolder");
											folders.Add((BaseFolderType)SearchFolder.Read(subtree.ReadSubtree()));
											closeElement(reader, "SearchFolder");
											break;
									}
								}
								advance(subtree);
							}
							// An empty RelativeFolderPath gives a zero-length array; an absent one
							// leaves the property as it was.
							instance.RelativeFolderPath = folders.ToArray();
							break;
						default:
							Unsupported.Skip(reader, instance);
							break;
					}
				}

				if (notInNode)
					advance(reader);
			}
			while (finalBreak(reader));
		}
	}



	/// <summary>
	/// Fills an UpdateFolderType. Its only recognised content is a FolderChanges container of
	/// FolderChange elements.
	/// </summary>
	internal class UpdateFolderReader : ReaderBase<UpdateFolderType>
	{
		private UnsupportedElementReader Unsupported;
		private FolderChangeReader FolderChange;

		public static UpdateFolderReader GetInstance(string xmlRootName)
		{
			UpdateFolderReader obj = ReaderCache.Fetch<UpdateFolderReader>(xmlRootName);
			if (obj == null)
			{
				obj = new UpdateFolderReader(xmlRootName);
				ReaderCache.Register(obj);
			}

			return obj;
		}
		public UpdateFolderReader(string xmlRootName)
			: base(xmlRootName)
		{
			Unsupported = UnsupportedElementReader.GetInstance(null);
		}

		/// <summary>
		/// Only FolderChanges is matched by name; every other element or attribute on this level
		/// goes to the fallback reader.
		/// </summary>
		public override void Read(XmlReader reader, UpdateFolderType instance)
		{
			if (initialBreak(reader))
			{
				advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "FolderChanges":
							XmlReader subtree;
							List<FolderChangeType> folderChanges;
							subtree = reader.ReadSubtree();
							folderChanges = new List<FolderChangeType>();
							while (readChild(subtree))
							{
								// This container uses a single name test instead of a nested
								// switch, so only FolderChange children are read. No cast is
								// needed because the list element type is FolderChangeType.
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "FolderChange")
								{
									FolderChange = FolderChangeReader.GetInstance("FolderChange");
									folderChanges.Add(FolderChange.Read(subtree.ReadSubtree()));
									closeElement(reader, "FolderChange");
								}
								advance(subtree);
							}
							// One array entry per FolderChange element, in document order; an
							// empty container gives a zero-length array.
							instance.FolderChanges = folderChanges.ToArray();
							break;
						default:
							Unsupported.Skip(reader, instance);
							break;
					}
				}

				if (notInNode)
					advance(reader);
			}
			while (finalBreak(reader));
		}
	}



	/// <summary>
	/// Reads the parts shared by copy and move requests, a ToFolderId and a FolderIds array, into a
	/// BaseMoveCopyFolderType. CopyFolderReader and MoveFolderReader both forward their nodes here.
	/// </summary>
	internal class MoveCopyFolderReader : ReaderBase<BaseMoveCopyFolderType>
	{
		private UnsupportedElementReader Unsupported;
		private TargetFolderIdReader ToFolderId;
		private FolderIdReader FolderId;
		private DistinguishedFolderIdReader DistinguishedFolderId;

		public static MoveCopyFolderReader GetInstance(string xmlRootName)
		{
			MoveCopyFolderReader obj = ReaderCache.Fetch<MoveCopyFolderReader>(xmlRootName);
			if (obj == null)
			{
				obj = new MoveCopyFolderReader(xmlRootName);
				ReaderCache.Register(obj);
			}

			return obj;
		}
		public MoveCopyFolderReader(string xmlRootName)
			: base(xmlRootName)
		{
			Unsupported = UnsupportedElementReader.GetInstance(null);
		}

		/// <summary>
		/// Also runs when CopyFolderReader or MoveFolderReader forward a node. In that case reader
		/// is the same reader those classes are walking, and instance is their derived request
		/// object.
		/// </summary>
		public override void Read(XmlReader reader, BaseMoveCopyFolderType instance)
		{
			if (initialBreak(reader))
			{
				advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ToFolderId":
							ToFolderId = TargetFolderIdReader.GetInstance("ToFolderId");
							// ToFolderId is read by the same TargetFolderIdReader type used for
							// ParentFolderId elsewhere, cached here under its own name.
							instance.ToFolderId = ToFolderId.Read(reader.ReadSubtree());
							closeElement(reader, "ToFolderId");
							break;
						// FolderIds may mix FolderId and DistinguishedFolderId entries. Both are
						// cast to BaseFolderIdType so they sit in one array in document order.
						case "FolderIds":
							XmlReader subtree;
							List<BaseFolderIdType> folderIds;
							subtree = reader.ReadSubtree();
							folderIds = new List<BaseFolderIdType>();
							while (readChild(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (subtree.LocalName)
									{
										case "FolderId":
											FolderId = FolderIdReader.GetInstance("FolderId");
											folderIds.Add((BaseFolderIdType)FolderId.Read(subtree.ReadSubtree()));
											closeElement(reader, "FolderId");
											break;
										case "DistinguishedFolderId":
											DistinguishedFolderId = DistinguishedFolderIdReader.GetInstance("DistinguishedFolderId");
											folderIds.Add((BaseFolderIdType)DistinguishedFolderId.Read(subtree.ReadSubtree()));
											closeElement(reader, "DistinguishedFolderId");
											break;
									}
								}
								advance(subtree);
							}
							// Stores the collected ids, which can be an empty array when no child
							// matched.
							instance.FolderIds = folderIds.ToArray();
							break;
						default:
							Unsupported.Skip(reader, instance);
							break;
					}
				}

				if (notInNode)
					advance(reader);
			}
			while (finalBreak(reader));
		}
	}



	/// <summary>
	/// Fills a CopyFolderType by forwarding each node to the shared MoveCopyFolderReader; it has no
	/// element names of its own.
	/// </summary>
	internal class CopyFolderReader : ReaderBase<CopyFolderType>
	{
		/// <summary>
		/// Holds the MoveCopyFolderReader cached under a null root name, the same instance that
		/// MoveFolderReader obtains.
		/// </summary>
		MoveCopyFolderReader BaseReader = null;

		public static CopyFolderReader GetInstance(string xmlRootName)
		{
			CopyFolderReader obj = ReaderCache.Fetch<CopyFolderReader>(xmlRootName);
			if (obj == null)
			{
				obj = new CopyFolderReader(xmlRootName);
				ReaderCache.Register(obj);
			}

			return obj;
		}
		public CopyFolderReader(string xmlRootName)
			: base(xmlRootName)
		{
			// Fetched through GetInstance(null), so the first copy or move reader built creates
			// the shared instance and later ones reuse it.
			this.BaseReader = MoveCopyFolderReader.GetInstance(null);
		}

		public override void Read(XmlReader reader, CopyFolderType instance)
		{
			if (initialBreak(reader))
			{
				advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// The switch has only a default label, so every element or attribute node on
					// this level goes to the base reader. That reader matches ToFolderId and
					// FolderIds and sends the rest to its own fallback.
					switch (reader.LocalName)
					{
						default:
							// A CopyFolderType is passed where a BaseMoveCopyFolderType is
							// expected, so the base reader writes the shared properties straight
							// onto this instance.
							BaseReader.Read(reader, instance);
							break;
					}
				}

				if (notInNode)
					advance(reader);
			}
			while (finalBreak(reader));
		}
	}



	/// <summary>
	/// Follows the same forwarding pattern as CopyFolderReader, for a MoveFolderType.
	/// </summary>
	internal class MoveFolderReader : ReaderBase<MoveFolderType>
	{
		MoveCopyFolderReader BaseReader = null;

		public static MoveFolderReader GetInstance(string xmlRootName)
		{
			MoveFolderReader obj = ReaderCache.Fetch<MoveFolderReader>(xmlRootName);
			if (obj == null)
			{
				obj = new MoveFolderReader(xmlRootName);
				ReaderCache.Register(obj);
			}

			return obj;
		}
		public MoveFolderReader(string xmlRootName)
			: base(xmlRootName)
		{
			// Gets the same cached base reader instance that CopyFolderReader holds.
			this.BaseReader = MoveCopyFolderReader.GetInstance(null);
		}

		public override void Read(XmlReader reader, MoveFolderType instance)
		{
			if (initialBreak(reader))
			{
				advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// With only a default label, nothing in this method tells a move request from
					// a copy request while reading.
					switch (reader.LocalName)
					{
						default:
							BaseReader.Read(reader, instance);
							break;
					}
				}

				if (notInNode)
					advance(reader);
			}
			while (finalBreak(reader));
		}
	}



	/// <summary>
	/// Fills an EmptyFolderType with the FolderIds to empty, plus the DeleteType and
	/// DeleteSubFolders settings.
	/// </summary>
	internal class EmptyFolderReader : ReaderBase<EmptyFolderType>
	{
		private UnsupportedElementReader Unsupported;
		private FolderIdReader FolderId;
		private DistinguishedFolderIdReader DistinguishedFolderId;

		public static EmptyFolderReader GetInstance(string xmlRootName)
		{
			EmptyFolderReader obj = ReaderCache.Fetch<EmptyFolderReader>(xmlRootName);
			if (obj == null)
			{
				obj = new EmptyFolderReader(xmlRootName);
				ReaderCache.Register(obj);
			}

			return obj;
		}
		public EmptyFolderReader(string xmlRootName)
			: base(xmlRootName)
		{
			Unsupported = UnsupportedElementReader.GetInstance(null);
		}

		public override void Read(XmlReader reader, EmptyFolderType instance)
		{
			if (initialBreak(reader))
			{
				advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "FolderIds":
							XmlReader subtree;
							List<BaseFolderIdType> folderIds;
							subtree = reader.ReadSubtree();
							folderIds = new List<BaseFolderIdType>();
							while (readChild(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (subtree.LocalName)
									{
										case "FolderId":
											FolderId = FolderIdReader.GetInstance("FolderId");
											folderIds.Add((BaseFolderIdType)FolderId.Read(subtree.ReadSubtree()));
											closeElement(reader, "FolderId");
											break;
										case "DistinguishedFolderId":
											DistinguishedFolderId = DistinguishedFolderIdReader.GetInstance("DistinguishedFolderId");
											folderIds.Add((BaseFolderIdType)DistinguishedFolderId.Read(subtree.ReadSubtree()));
											closeElement(reader, "DistinguishedFolderId");
											break;
									}
								}
								advance(subtree);
							}
							instance.FolderIds = folderIds.ToArray();
							break;
						// When the reader is on an attribute node, ReadContentAsString returns
						// that attribute's text, which DeleteTypeConverter.Parse then maps to the
						// DeleteType value.
						case "DeleteType":
							string valueAsString = reader.ReadContentAsString();
							instance.DeleteType = DeleteTypeConverter.Parse(valueAsString);
							break;
						case "DeleteSubFolders":
							// ReadContentAsBoolean follows XML Schema boolean rules: "true" and
							// "1" give true, "false" and "0" give false. Any other text makes the
							// read fail.
							instance.DeleteSubFolders = reader.ReadContentAsBoolean();
							break;
						default:
							Unsupported.Skip(reader, instance);
							break;
					}
				}

				if (notInNode)
					advance(reader);
			}
			while (finalBreak(reader));
		}
	}



	/// <summary>
	/// Fills a DeleteFolderType with a FolderIds array and a DeleteType. It matches the
	/// empty-folder reader except that there is no DeleteSubFolders flag.
	/// </summary>
	internal class DeleteFolderReader : ReaderBase<DeleteFolderType>
	{
		private UnsupportedElementReader Unsupported;
		private DistinguishedFolderIdReader DistinguishedFolderId;
		private FolderIdReader FolderId;

		public static DeleteFolderReader GetInstance(string xmlRootName)
		{
			DeleteFolderReader obj = ReaderCache.Fetch<DeleteFolderReader>(xmlRootName);
			if (obj == null)
			{
				obj = new DeleteFolderReader(xmlRootName);
				ReaderCache.Register(obj);
			}

			return obj;
		}
		public DeleteFolderReader(string xmlRootName)
			: base(xmlRootName)
		{
			Unsupported = UnsupportedElementReader.GetInstance(null);
		}

		public override void Read(XmlReader reader, DeleteFolderType instance)
		{
			if (initialBreak(reader))
			{
				advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "FolderIds":
							XmlReader subtree;
							List<BaseFolderIdType> folderIds;
							subtree = reader.ReadSubtree();
							folderIds = new List<BaseFolderIdType>();
							while (readChild(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (subtree.LocalName)
									{
										// The case order differs from EmptyFolderReader but has no
										// effect, since each child name selects exactly one case.
										case "DistinguishedFolderId":
											DistinguishedFolderId = DistinguishedFolderIdReader.GetInstance("DistinguishedFolderId");
											folderIds.Add((BaseFolderIdType)DistinguishedFolderId.Read(subtree.ReadSubtree()));
											closeElement(reader, "DistinguishedFolderId");
											break;
										case "FolderId":
											FolderId = FolderIdReader.GetInstance("FolderId");
											folderIds.Add((BaseFolderIdType)FolderId.Read(subtree.ReadSubtree()));
											closeElement(reader, "FolderId");
											break;
									}
								}
								advance(subtree);
							}
							instance.FolderIds = folderIds.ToArray();
							break;
						// Same attribute-text parsing as the empty-folder reader, through
						// DeleteTypeConverter.Parse.
						case "DeleteType":
							string valueAsString = reader.ReadContentAsString();
							instance.DeleteType = DeleteTypeConverter.Parse(valueAsString);
							break;
						default:
							Unsupported.Skip(reader, instance);
							break;
					}
				}

				if (notInNode)
					advance(reader);
			}
			while (finalBreak(reader));
		}
	}



	/// <summary>
	/// Fills a FindFolderType: its shape, one of two paging views, an optional restriction, the
	/// traversal mode and the parent folders to search.
	/// </summary>
	internal class FindFolderReader : ReaderBase<FindFolderType>
	{
		private UnsupportedElementReader Unsupported;
		private FolderShapeReader FolderShape;
		private FractionalPageFolderViewReader FractionalPageFolderView;
		private IndexedPageFolderViewReader IndexedPageFolderView;
		private RestrictionReader Restriction;
		private FolderIdReader FolderId;
		private DistinguishedFolderIdReader DistinguishedFolderId;

		public static FindFolderReader GetInstance(string xmlRootName)
		{
			FindFolderReader obj = ReaderCache.Fetch<FindFolderReader>(xmlRootName);
			if (obj == null)
			{
				obj = new FindFolderReader(xmlRootName);
				ReaderCache.Register(obj);
			}

			return obj;
		}
		public FindFolderReader(string xmlRootName)
			: base(xmlRootName)
		{
			Unsupported = UnsupportedElementReader.GetInstance(null);
		}

		public override void Read(XmlReader reader, FindFolderType instance)
		{
			if (initialBreak(reader))
			{
				advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "FolderShape":
							// FolderShapeReader is the same reader type GetFolderReader uses, and
							// both are cached under the name FolderShape.
							FolderShape = FolderShapeReader.GetInstance("FolderShape");
							instance.FolderShape = FolderShape.Read(reader.ReadSubtree());
							closeElement(reader, "FolderShape");
							break;
						// Both paging-view cases write the same FolderView property, so if a
						// document carried both, the later one is kept. For example, Fractional
						// then Indexed leaves the indexed view.
						case "FractionalPageFolderView":
							FractionalPageFolderView = FractionalPageFolderViewReader.GetInstance("FractionalPageFolderView");
							instance.FolderView = FractionalPageFolderView.Read(reader.ReadSubtree());
							closeElement(reader, "FractionalPageFolderView");
							break;
						case "IndexedPageFolderView":
							IndexedPageFolderView = IndexedPageFolderViewReader.GetInstance("IndexedPageFolderView");
							instance.FolderView = IndexedPageFolderView.Read(reader.ReadSubtree());
							closeElement(reader, "IndexedPageFolderView");
							break;
						case "Restriction":
							Restriction = RestrictionReader.GetInstance("Restriction");
							// The restriction tree is read whole by RestrictionReader through its
							// own subtree reader.
							instance.Restriction = Restriction.Read(reader.ReadSubtree());
							closeElement(reader, "Restriction");
							break;
						case "Traversal":
							// Traversal is taken as text and turned into a value by
							// TraversalConverter.Parse.
							string valueAsString = reader.ReadContentAsString();
							instance.Traversal = TraversalConverter.Parse(valueAsString);
							break;
						// The list is named ParentFolderIds here, but it uses the same FolderId
						// and DistinguishedFolderId handling as the FolderIds containers of the
						// other readers.
						case "ParentFolderIds":
							XmlReader subtree;
							List<BaseFolderIdType> parentFolderIds;
							subtree = reader.ReadSubtree();
							parentFolderIds = new List<BaseFolderIdType>();
							while (readChild(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (subtree.LocalName)
									{
										case "FolderId":
											FolderId = FolderIdReader.GetInstance("FolderId");
											parentFolderIds.Add((BaseFolderIdType)FolderId.Read(subtree.ReadSubtree()));
											closeElement(reader, "FolderId");
											break;
										case "DistinguishedFolderId":
											DistinguishedFolderId = DistinguishedFolderIdReader.GetInstance("DistinguishedFolderId");
											parentFolderIds.Add((BaseFolderIdType)DistinguishedFolderId.Read(subtree.ReadSubtree()));
											closeElement(reader, "DistinguishedFolderId");
											break;
									}
								}
								advance(subtree);
							}
							instance.ParentFolderIds = parentFolderIds.ToArray();
							break;
						default:
							Unsupported.Skip(reader, instance);
							break;
					}
				}

				if (notInNode)
					advance(reader);
			}
			while (finalBreak(reader));
		}
	}



	/// <summary>
	/// Fills a CreateFolderType with the target ParentFolderId and a Folders array of new folder
	/// definitions, each of one of five kinds.
	/// </summary>
	internal class CreateFolderReader : ReaderBase<CreateFolderType>
	{
		private UnsupportedElementReader Unsupported;
		private TargetFolderIdReader ParentFolderId;
		private FolderReader Folder;
		private ContactsFolderReader ContactsFolder;
		private CalendarFolderReader CalendarFolder;
		private SearchFolderReader SearchFolder;
		private TasksFolderReader TasksFolder;

		public static CreateFolderReader GetInstance(string xmlRootName)
		{
			CreateFolderReader obj = ReaderCache.Fetch<CreateFolderReader>(xmlRootName);
			if (obj == null)
			{
				obj = new CreateFolderReader(xmlRootName);
				ReaderCache.Register(obj);
			}

			return obj;
		}
		public CreateFolderReader(string xmlRootName)
			: base(xmlRootName)
		{
			Unsupported = UnsupportedElementReader.GetInstance(null);
		}

		public override void Read(XmlReader reader, CreateFolderType instance)
		{
			if (initialBreak(reader))
			{
				advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ParentFolderId":
							ParentFolderId = TargetFolderIdReader.GetInstance("ParentFolderId");
							instance.ParentFolderId = ParentFolderId.Read(reader.ReadSubtree());
							closeElement(reader, "ParentFolderId");
							break;
						// Each recognised folder element becomes one entry, so three Folder
						// elements and one SearchFolder give four entries in document order.
						case "Folders":
							XmlReader subtree;
							List<BaseFolderType> folders;
							subtree = reader.ReadSubtree();
							folders = new List<BaseFolderType>();
							while (readChild(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (subtree.LocalName)
									{
										case "Folder":
											Folder = FolderReader.GetInstance("Folder");
											folders.Add((BaseFolderType)Folder.Read(subtree.ReadSubtree()));
											closeElement(reader, "Folder");
											break;
										case "ContactsFolder":
											ContactsFolder = ContactsFolderReader.GetInstance("ContactsFolder");
											folders.Add((BaseFolderType)ContactsFolder.Read(subtree.ReadSubtree()));
											closeElement(reader, "ContactsFolder");
											break;
										case "CalendarFolder":
											CalendarFolder = CalendarFolderReader.GetInstance("CalendarFolder");
											folders.Add((BaseFolderType)CalendarFolder.Read(subtree.ReadSubtree()));
											closeElement(reader, "CalendarFolder");
											break;
										case "SearchFolder":
											SearchFolder = SearchFolderReader.GetInstance("SearchFolder");
											folders.Add((BaseFolderType)SearchFolder.Read(subtree.ReadSubtree()));
											closeElement(reader, "SearchFolder");
											break;
										case "TasksFolder":
											TasksFolder = TasksFolderReader.GetInstance("TasksFolder");
											folders.Add((BaseFolderType)TasksFolder.Read(subtree.ReadSubtree()));
											closeElement(reader, "TasksFolder");
											break;
									}
								}
								advance(subtree);
							}
							// Stores the new folder list, which is an empty array when the Folders
							// element holds nothing recognised.
							instance.Folders = folders.ToArray();
							break;
						default:
							Unsupported.Skip(reader, instance);
							break;
					}
				}

				if (notInNode)
					advance(reader);
			}
			while (finalBreak(reader));
		}
	}



	/// <summary>
	/// Fills an ItemIdListType from an ItemIds container. Unlike GetItemReader, it accepts only
	/// plain ItemId children.
	/// </summary>
	internal class ItemIdListReader : ReaderBase<ItemIdListType>
	{
		private UnsupportedElementReader Unsupported;
		private ItemIdReader ItemId;

		public static ItemIdListReader GetInstance(string xmlRootName)
		{
			ItemIdListReader obj = ReaderCache.Fetch<ItemIdListReader>(xmlRootName);
			if (obj == null)
			{
				obj = new ItemIdListReader(xmlRootName);
				ReaderCache.Register(obj);
			}

			return obj;
		}
		public ItemIdListReader(string xmlRootName)
			: base(xmlRootName)
		{
			Unsupported = UnsupportedElementReader.GetInstance(null);
		}

		public override void Read(XmlReader reader, ItemIdListType instance)
		{
			if (initialBreak(reader))
			{
				advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ItemIds":
							XmlReader subtree;
							List<ItemIdType> itemIds;
							subtree = reader.ReadSubtree();
							itemIds = new List<ItemIdType>();
							while (readChild(subtree))
							{
								// OccurrenceItemId or other id elements inside this container fail
								// the name test and are passed over.
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "ItemId")
								{
									ItemId = ItemIdReader.GetInstance("ItemId");
									itemIds.Add(ItemId.Read(subtree.ReadSubtree()));
									closeElement(reader, "ItemId");
								}
								advance(subtree);
							}
							// No cast is needed here because the list is typed to ItemIdType.
							instance.ItemIds = itemIds.ToArray();
							break;
						default:
							Unsupported.Skip(reader, instance);
							break;
					}
				}

				if (notInNode)
					advance(reader);
			}
			while (finalBreak(reader));
		}
	}



	/// <summary>
	/// Fills an ItemListType from an Items container of Item elements, each built by the cached
	/// ItemReader.
	/// </summary>
	internal class ItemListReader : ReaderBase<ItemListType>
	{
		private UnsupportedElementReader Unsupported;
		private ItemReader Item;

		public static ItemListReader GetInstance(string xmlRootName)
		{
			ItemListReader obj = ReaderCache.Fetch<ItemListReader>(xmlRootName);
			if (obj == null)
			{
				obj = new ItemListReader(xmlRootName);
				ReaderCache.Register(obj);
			}

			return obj;
		}
		public ItemListReader(string xmlRootName)
			: base(xmlRootName)
		{
			Unsupported = UnsupportedElementReader.GetInstance(null);
		}

		public override void Read(XmlReader reader, ItemListType instance)
		{
			if (initialBreak(reader))
			{
				advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Items":
							XmlReader subtree;
							List<ItemType> items;
							subtree = reader.ReadSubtree();
							items = new List<ItemType>();
							while (readChild(subtree))
							{
								// Only children named Item are read; any other child of Items is
								// advanced past without being recorded.
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "Item")
								{
									Item = ItemReader.GetInstance("Item");
									items.Add(Item.Read(subtree.ReadSubtree()));
									closeElement(reader, "Item");
								}
								advance(subtree);
							}
							instance.Items = items.ToArray();
							break;
						default:
							Unsupported.Skip(reader, instance);
							break;
					}
				}

				if (notInNode)
					advance(reader);
			}
			while (finalBreak(reader));
		}
	}



	/// <summary>
	/// Fills a GetFolderType with a FolderShape and the FolderIds to fetch.
	/// </summary>
	internal class GetFolderReader : ReaderBase<GetFolderType>
	{
		private UnsupportedElementReader Unsupported;
		private FolderShapeReader FolderShape;
		private DistinguishedFolderIdReader DistinguishedFolderId;
		private FolderIdReader FolderId;

		public static GetFolderReader GetInstance(string xmlRootName)
		{
			GetFolderReader obj = ReaderCache.Fetch<GetFolderReader>(xmlRootName);
			if (obj == null)
			{
				obj = new GetFolderReader(xmlRootName);
				ReaderCache.Register(obj);
			}

			return obj;
		}
		public GetFolderReader(string xmlRootName)
			: base(xmlRootName)
		{
			Unsupported = UnsupportedElementReader.GetInstance(null);
		}

		public override void Read(XmlReader reader, GetFolderType instance)
		{
			if (initialBreak(reader))
			{
				advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "FolderShape":
							FolderShape = FolderShapeReader.GetInstance("FolderShape");
							instance.FolderShape = FolderShape.Read(reader.ReadSubtree());
							closeElement(reader, "FolderShape");
							break;
						case "FolderIds":
							XmlReader subtree;
							List<BaseFolderIdType> folderIds;
							subtree = reader.ReadSubtree();
							folderIds = new List<BaseFolderIdType>();
							while (readChild(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (subtree.LocalName)
									{
										case "DistinguishedFolderId":
											DistinguishedFolderId = DistinguishedFolderIdReader.GetInstance("DistinguishedFolderId");
											folderIds.Add((BaseFolderIdType)DistinguishedFolderId.Read(subtree.ReadSubtree()));
											closeElement(reader, "DistinguishedFolderId");
											break;
										case "FolderId":
											FolderId = FolderIdReader.GetInstance("FolderId");
											folderIds.Add((BaseFolderIdType)FolderId.Read(subtree.ReadSubtree()));
											closeElement(reader, "FolderId");
											break;
									}
								}
								advance(subtree);
							}
							// The ids keep document order and mixed kinds, as in the other
							// FolderIds containers.
							instance.FolderIds = folderIds.ToArray();
							break;
						default:
							Unsupported.Skip(reader, instance);
							break;
					}
				}

				if (notInNode)
					advance(reader);
			}
			while (finalBreak(reader));
		}
	}



	/// <summary>
	/// Copies the text content of its element into TextValueType.Value. It has no child readers and
	/// no fallback reader.
	/// </summary>
	internal class TextValueReader : ReaderBase<TextValueType>
	{
		public static TextValueReader GetInstance(string xmlRootName)
		{
			TextValueReader obj = ReaderCache.Fetch<TextValueReader>(xmlRootName);
			if (obj == null)
			{
				obj = new TextValueReader(xmlRootName);
				ReaderCache.Register(obj);
			}

			return obj;
		}
		/// <summary>
		/// Nothing beyond the root name is needed, since Read looks only at text nodes.
		/// </summary>
		public TextValueReader(string xmlRootName)
			: base(xmlRootName)
		{
		}

		public override void Read(XmlReader reader, TextValueType instance)
		{
			if (initialBreak(reader))
			{
				advance(reader);
			}
			do
			{
				// Only XmlNodeType.Text nodes are taken, so CDATA sections, whitespace nodes and
				// attributes do not set Value. An element with no text leaves Value unchanged.
				if (reader.NodeType == XmlNodeType.Text)
				{
					// Each text node overwrites Value, so if the content is split into several
					// text nodes, for instance around a comment, only the last piece remains.
					instance.Value = reader.Value;
				}

				if (notInNode)
					advance(reader);
			}
			while (finalBreak(reader));
		}
	}



	/// <summary>
	/// Uses the same text-only reading as TextValueReader, writing into StringValueType.Value.
	/// </summary>
	internal class StringValueReader : ReaderBase<StringValueType>
	{
		public static StringValueReader GetInstance(string xmlRootName)
		{
			StringValueReader obj = ReaderCache.Fetch<StringValueReader>(xmlRootName);
			if (obj == null)
			{
				obj = new StringValueReader(xmlRootName);
				ReaderCache.Register(obj);
			}

			return obj;
		}
		public StringValueReader(string xmlRootName)
			: base(xmlRootName)
		{
		}

		public override void Read(XmlReader reader, StringValueType instance)
		{
			if (initialBreak(reader))
			{
				advance(reader);
			}
			do
			{
				// As with the other text readers, the last Text node wins, and non-Text content is
				// ignored.
				if (reader.NodeType == XmlNodeType.Text)
				{
					instance.Value = reader.Value;
				}

				if (notInNode)
					advance(reader);
			}
			while (finalBreak(reader));
		}
	}



	/// <summary>
	/// A third copy of the text-only pattern, writing into ContentValueType.Value; the three
	/// readers differ only in the instance type.
	/// </summary>
	internal class ContentValueReader : ReaderBase<ContentValueType>
	{
		public static ContentValueReader GetInstance(string xmlRootName)
		{
			ContentValueReader obj = ReaderCache.Fetch<ContentValueReader>(xmlRootName);
			if (obj == null)
			{
				obj = new ContentValueReader(xmlRootName);
				ReaderCache.Register(obj);
			}

			return obj;
		}
		public ContentValueReader(string xmlRootName)
			: base(xmlRootName)
		{
		}

		public override void Read(XmlReader reader, ContentValueType instance)
		{
			if (initialBreak(reader))
			{
				advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Text)
				{
					// Value receives reader.Value for each Text node, with the same last-one-wins
					// rule.
					instance.Value = reader.Value;
				}

				if (notInNode)
					advance(reader);
			}
			while (finalBreak(reader));
		}
	}
}
