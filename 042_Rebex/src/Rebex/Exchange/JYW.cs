/*
 * Parses elements of an XML reply into object graphs, one parser class per element shape, each
 * taking child elements off an XmlReader and storing them on the value passed to Read. Every class
 * runs the same loop: step into the element's children, switch on each child's LocalName, and
 * either store or convert the text of a simple child, or hand a ReadSubtree reader to another
 * parser fetched through its static GetInstance and store what that parser returns. Unlisted names
 * are skipped, except where a default branch passes the element on with the same value (KQV for
 * the folder parsers, TQV for the permission parsers, pXMLProto in ZCV). Repeated children are
 * gathered into lists and written back as arrays after the loop. Each GetInstance asks FO.Find for
 * a parser under the given name and, only when that yields null, constructs one and passes it to
 * FO.Register.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Xml;
	using Rebex;
	using Rebex.IO;
	using Rebex.Net;
	using Rebex.Mail;

	// XMLFindItemQueryParser 
	internal class XCV : RO<LNT>
	{
		// fields
		XDV tPostItem;
		SDV tMeetingCancellation;
		IDV tTask;
		GDV tContact;
		TYV tDistributionList;
		GTV tItem;
		KWV tCalendarItem;
		BDV tMeetingMessage;
		PDV tMeetingRequest;
		RDV tMeetingResponse;
		CTV tMessage;

		/// <summary>
		/// The name goes straight to the base constructor; none of the child parsers are built
		/// here, they are fetched inside Read each time their element is matched.
		/// </summary>
		public XCV(string name): base(name)
		{
		}

		/// <summary>
		/// Returns whatever FO.Find&lt;XCV&gt; yields for this name; only when that is null is a
		/// new XCV built, passed to FO.Register and returned.
		/// </summary>
		public static XCV GetInstance(string name){
			XCV item = FO.Find<XCV>(name);

			if (item == null){
				item = new XCV(name);				
				FO.Register(item);
			}

			return item;
		}
		
		// parser
		public override void Read(XmlReader reader, LNT value)
		{
			// advance to first child
			if (IsStartElement(reader))
			{
				GetChildElement(reader);
			}

			// call processor functions
			do
			{
				// Only element or attribute nodes reach the switch; text, whitespace and end-tag
				// nodes fall through to the trailing step and GetNextElement.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					// Every case below writes value.Message, so when a reply holds more than one
					// item element the last one read wins; a name that is not listed is skipped
					// without error.
					switch (name)
					{
						// Each item kind repeats one string three times: as the case label, as the
						// name given to GetInstance and as the name given to CheckReaderPosition;
						// a new kind should keep all three equal like the existing cases.
						case "PostItem":
							tPostItem = XDV.GetInstance("PostItem");
							// ReadSubtree hands the child parser a reader limited to this PostItem
							// element and its descendants, and the child's return value becomes
							// the message.
							value.Message = tPostItem.Read(reader.ReadSubtree());
							// CheckReaderPosition gets the element name right after the subtree
							// has been handed off, before the loop moves the outer reader on.
							CheckReaderPosition(reader, "PostItem");
							break;

						case "MeetingCancellation":
							tMeetingCancellation = SDV.GetInstance("MeetingCancellation");
							value.Message = tMeetingCancellation.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "MeetingCancellation");
							break;

						case "Task":
							tTask = IDV.GetInstance("Task");
							value.Message = tTask.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "Task");
							break;

						case "Contact":
							tContact = GDV.GetInstance("Contact");
							value.Message = tContact.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "Contact");
							break;

						case "DistributionList":
							tDistributionList = TYV.GetInstance("DistributionList");
							value.Message = tDistributionList.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "DistributionList");
							break;

						// Item is the generic kind, parsed by GTV; each of the specific kinds
						// around it has a parser type of its own.
						case "Item":
							tItem = GTV.GetInstance("Item");
							value.Message = tItem.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "Item");
							break;

						case "CalendarItem":
							tCalendarItem = KWV.GetInstance("CalendarItem");
							value.Message = tCalendarItem.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "CalendarItem");
							break;

						case "MeetingMessage":
							tMeetingMessage = BDV.GetInstance("MeetingMessage");
							value.Message = tMeetingMessage.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "MeetingMessage");
							break;

						case "MeetingRequest":
							tMeetingRequest = PDV.GetInstance("MeetingRequest");
							value.Message = tMeetingRequest.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "MeetingRequest");
							break;

						case "MeetingResponse":
							tMeetingResponse = RDV.GetInstance("MeetingResponse");
							value.Message = tMeetingResponse.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "MeetingResponse");
							break;

						case "Message":
							tMessage = CTV.GetInstance("Message");
							value.Message = tMessage.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "Message");
							break;

					}
				}
				// _isEmpty is inherited; when it is true, GetChildElement runs once more before
				// GetNextElement decides whether the loop continues.
				if (_isEmpty == true)
				{
					GetChildElement(reader);
				}
			}
			while (GetNextElement(reader));

		}
	}
	
	// XMLStandardResponseParser<ItemId>
	internal class ICV : RO<GNT>
	{
		// fields
		TKV tItemId;

		public ICV(string name): base(name)
		{
		}

		/// <summary>
		/// Same lookup-then-register pattern as XCV.GetInstance, with the name as the only argument
		/// FO.Find&lt;ICV&gt; receives.
		/// </summary>
		public static ICV GetInstance(string name){
			ICV item = FO.Find<ICV>(name);

			if (item == null){
				item = new ICV(name);				
				FO.Register(item);
			}

			return item;
		}
		
		// parser
		public override void Read(XmlReader reader, GNT value)
		{
			// advance to first child
			if (IsStartElement(reader))
			{
				GetChildElement(reader);
			}

			// call processor functions
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					// Only ItemId is recognised here; its parsed result goes to value.Response and
					// every other child is skipped.
					switch (name)
					{
						case "ItemId":
							tItemId = TKV.GetInstance("ItemId");
							// If ItemId appears more than once, each read overwrites Response, so
							// the last one is kept.
							value.Response = tItemId.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "ItemId");
							break;

					}
				}
				if (_isEmpty == true)
				{
					GetChildElement(reader);
				}
			}
			while (GetNextElement(reader));

		}
	}
	
	// XMLMarkAsJunkResponseParser
	internal class UCV : RO<CNT>
	{
		// fields
		TKV tItemId;

		public UCV(string name): base(name)
		{
		}

		public static UCV GetInstance(string name){
			UCV item = FO.Find<UCV>(name);

			if (item == null){
				item = new UCV(name);				
				FO.Register(item);
			}

			return item;
		}
		
		// parser
		public override void Read(XmlReader reader, CNT value)
		{
			// advance to first child
			if (IsStartElement(reader))
			{
				GetChildElement(reader);
			}

			// call processor functions
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					// Two children are handled: ItemId goes through the same TKV parser type that
					// ICV uses, while IsRead is plain text converted to a bool.
					switch (name)
					{
						case "ItemId":
							tItemId = TKV.GetInstance("ItemId");
							value.ItemId = tItemId.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "ItemId");
							break;

						case "IsRead":
							// For a self-closing <IsRead/> there is no text node, so Statement
							// keeps its previous value; for <IsRead></IsRead>, Read lands on the
							// end tag, whose Value is the empty string, and Convert.ToBoolean
							// throws FormatException.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xIsRead = reader.Value;
								// Convert.ToBoolean accepts True or False in any letter case with
								// surrounding white space; any other text throws FormatException
								// out of Read.
								value.Statement = Convert.ToBoolean(xIsRead);
							}
							break;

					}
				}
				if (_isEmpty == true)
				{
					GetChildElement(reader);
				}
			}
			while (GetNextElement(reader));

		}
	}
	
	// XMLSyncFolderHierarchyParser
	internal class ZCV : RO<QNT>
	{
		// constant parsers
		ZO pXMLProto;

		// fields
		ACV tChanges;

		public ZCV(string name): base(name)
		{
			// pXMLProto is obtained from ZO.GetInstance with a null name when the ZCV is
			// constructed, and the same object serves every Read on this instance.
			pXMLProto = ZO.GetInstance(null);
		}

		public static ZCV GetInstance(string name){
			ZCV item = FO.Find<ZCV>(name);

			if (item == null){
				item = new ZCV(name);				
				FO.Register(item);
			}

			return item;
		}
		
		// parser
		public override void Read(XmlReader reader, QNT value)
		{
			// advance to first child
			if (IsStartElement(reader))
			{
				GetChildElement(reader);
			}

			// call processor functions
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					switch (name)
					{
						case "SyncState":
							// SyncState text is stored verbatim as a string; a self-closing
							// element leaves State unchanged.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xSyncState = reader.Value;
								value.State = xSyncState;
							}
							break;

						case "IncludesLastFolderInRange":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xIncludesLastFolderInRange = reader.Value;
								// The flag is raised before the conversion runs, so it is already
								// true if Convert.ToBoolean throws.
								value.IncludesLastFolderInRangeSpecified = true;
								value.IncludesLastFolderInRange = Convert.ToBoolean(xIncludesLastFolderInRange);
							}
							break;

						case "Changes":
							tChanges = ACV.GetInstance("Changes");
							// The result of ACV's Read on the Changes subtree replaces
							// value.Changes as a whole.
							value.Changes = tChanges.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "Changes");
							break;

						default:
							// Any other child is passed to pXMLProto with the same reader and
							// value, instead of being skipped as in the parsers that have no
							// default branch.
							pXMLProto.Read(reader, value);
							break;
					}
				}
				if (_isEmpty == true)
				{
					GetChildElement(reader);
				}
			}
			while (GetNextElement(reader));

		}
	}
	
	// XMLSyncFolderHierarchyChangesParser
	internal class ACV : RO<HNT>
	{
		// fields
		OCV tOCurrList;
		JHV tDelete;

		public ACV(string name): base(name)
		{
		}

		public static ACV GetInstance(string name){
			ACV item = FO.Find<ACV>(name);

			if (item == null){
				item = new ACV(name);				
				FO.Register(item);
			}

			return item;
		}
		
		// parser
		public override void Read(XmlReader reader, HNT value)
		{
			// advance to first child
			if (IsStartElement(reader))
			{
				GetChildElement(reader);
			}

			// create lists
			List<object> pCreateOrUpdateOrDelete;
			// Existing entries on value are copied into the working list, so reading into an
			// object that already has changes appends to them rather than replacing them; a null
			// array starts an empty list.
			if (value.CreateOrUpdateOrDelete == null)
			{
				pCreateOrUpdateOrDelete = new List<object>();
			}
			else
			{
				pCreateOrUpdateOrDelete = new List<object>(value.CreateOrUpdateOrDelete);
			}

			List<ItemsChoiceType1> pCurrList;
			// pCurrList runs parallel to pCreateOrUpdateOrDelete: every Add to one is matched by
			// one Add to the other, so index i of ItemsElementName names the kind of entry i.
			if (value.ItemsElementName == null)
			{
				pCurrList = new List<ItemsChoiceType1>();
			}
			else
			{
				pCurrList = new List<ItemsChoiceType1>(value.ItemsElementName);
			}


			// call processor functions
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					switch (name)
					{
						// Create and Update share the parser type OCV and differ only in the name
						// given to GetInstance and CheckReaderPosition; the tag added afterwards
						// is what tells them apart.
						case "Create":
							tOCurrList = OCV.GetInstance("Create");
							pCreateOrUpdateOrDelete.Add(tOCurrList.Read(reader.ReadSubtree()));
							CheckReaderPosition(reader, "Create");
							// Example: children Create, Delete, Update yield three objects and the
							// tags Create, Delete, Update at indexes 0, 1 and 2.
							pCurrList.Add(ItemsChoiceType1.Create);
							break;

						case "Update":
							tOCurrList = OCV.GetInstance("Update");
							pCreateOrUpdateOrDelete.Add(tOCurrList.Read(reader.ReadSubtree()));
							CheckReaderPosition(reader, "Update");
							pCurrList.Add(ItemsChoiceType1.Update);
							break;

						case "Delete":
							tDelete = JHV.GetInstance("Delete");
							// Delete entries come from JHV, so the object list mixes values of
							// different types, and the tag at the same index tells which one each
							// is.
							pCreateOrUpdateOrDelete.Add(tDelete.Read(reader.ReadSubtree()));
							CheckReaderPosition(reader, "Delete");
							pCurrList.Add(ItemsChoiceType1.Delete);
							break;

					}
				}
				if (_isEmpty == true)
				{
					GetChildElement(reader);
				}
			}
			while (GetNextElement(reader));

			// move lists
			value.CreateOrUpdateOrDelete = pCreateOrUpdateOrDelete.ToArray();
			// Both arrays are assigned even when no child matched, so after Read neither is null,
			// and each has grown by the same number of entries, keeping the index pairing.
			value.ItemsElementName = pCurrList.ToArray();
		}
	}
	
	// XMLMailboxElementParser
	internal class OCV : RO<FNT>
	{
		// fields
		CQV tTasksFolder;
		YQV tContactsFolder;
		QQV tSearchFolder;
		GQV tFolder;
		VQV tCalendarFolder;

		public OCV(string name): base(name)
		{
		}

		public static OCV GetInstance(string name){
			OCV item = FO.Find<OCV>(name);

			if (item == null){
				item = new OCV(name);				
				FO.Register(item);
			}

			return item;
		}
		
		// parser
		public override void Read(XmlReader reader, FNT value)
		{
			// advance to first child
			if (IsStartElement(reader))
			{
				GetChildElement(reader);
			}

			// call processor functions
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					// Five folder kinds are recognised, each with its own parser type, and every
					// one writes value.Folder; if several appear, the last one read wins.
					switch (name)
					{
						case "TasksFolder":
							tTasksFolder = CQV.GetInstance("TasksFolder");
							// ReadSubtree confines the TasksFolder parse to that element; its
							// result replaces any Folder already set.
							value.Folder = tTasksFolder.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "TasksFolder");
							break;

						case "ContactsFolder":
							tContactsFolder = YQV.GetInstance("ContactsFolder");
							value.Folder = tContactsFolder.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "ContactsFolder");
							break;

						case "SearchFolder":
							tSearchFolder = QQV.GetInstance("SearchFolder");
							value.Folder = tSearchFolder.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "SearchFolder");
							break;

						case "Folder":
							tFolder = GQV.GetInstance("Folder");
							value.Folder = tFolder.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "Folder");
							break;

						// VQV reads the calendar-only children itself and passes every other child
						// to the shared KQV parser.
						case "CalendarFolder":
							tCalendarFolder = VQV.GetInstance("CalendarFolder");
							value.Folder = tCalendarFolder.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "CalendarFolder");
							break;

					}
				}
				if (_isEmpty == true)
				{
					GetChildElement(reader);
				}
			}
			while (GetNextElement(reader));

		}
	}
	
	// XMLParametrizableFolderParser
	internal class KQV : MO
	{
		// fields
		JQV tManagedFolderInformation;
		MJV tEffectiveRights;
		VYV tPolicyTag;
		BVV tExtendedProperty;
		TEV tFolderId;

		/// <summary>
		/// KQV derives from MO rather than RO&lt;&gt;, and its Read is a plain public method, not
		/// an override; VQV and YQV call it from their default branches with their own value.
		/// </summary>
		public KQV(string name): base(name)
		{
		}

		public static KQV GetInstance(string name){
			KQV item = FO.Find<KQV>(name);

			if (item == null){
				item = new KQV(name);				
				FO.Register(item);
			}

			return item;
		}
		
		// parser
		public void Read(XmlReader reader, MNT value)
		{
			// advance to first child
			if (IsStartElement(reader))
			{
				GetChildElement(reader);
			}

			// create list
			List<VCT> pExtendedProperty;
			// The existing array is copied into the list because the folder parsers call this Read
			// once per unlisted child, and each call must keep what earlier calls added; after the
			// loop the list is written back, so a null array becomes an empty one.
			if (value.ExtendedProperty == null)
			{
				pExtendedProperty = new List<VCT>();
			}
			else
			{
				pExtendedProperty = new List<VCT>(value.ExtendedProperty);
			}


			// call processor functions
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					switch (name)
					{
						// FolderId and ParentFolderId are both parsed by TEV, fetched under
						// different names; the shared field tFolderId holds whichever was fetched
						// last.
						case "FolderId":
							tFolderId = TEV.GetInstance("FolderId");
							value.FolderIds = tFolderId.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "FolderId");
							break;

						case "ParentFolderId":
							tFolderId = TEV.GetInstance("ParentFolderId");
							value.ParentFolderId = tFolderId.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "ParentFolderId");
							break;

						case "FolderClass":
							// String children such as FolderClass and DisplayName are stored
							// verbatim: <FolderClass></FolderClass> stores the empty string, while
							// <FolderClass/> keeps the old value.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xFolderClass = reader.Value;
								value.FolderClass = xFolderClass;
							}
							break;

						case "DisplayName":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xDisplayName = reader.Value;
								value.DisplayName = xDisplayName;
							}
							break;

						case "TotalCount":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xTotalCount = reader.Value;
								// TotalCountSpecified is set before Convert.ToInt32 runs, so text
								// such as 2147483648, above the Int32 range, throws
								// OverflowException and non-numeric text throws FormatException
								// with the flag already true.
								value.TotalCountSpecified = true;
								value.TotalCount = Convert.ToInt32(xTotalCount);
							}
							break;

						case "ChildFolderCount":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xChildFolderCount = reader.Value;
								value.ChildFolderCountSpecified = true;
								// Example: text 12 sets ChildFolderCountSpecified and stores 12 in
								// ChildFolderCount.
								value.ChildFolderCount = Convert.ToInt32(xChildFolderCount);
							}
							break;

						case "ExtendedProperty":
							tExtendedProperty = BVV.GetInstance("ExtendedProperty");
							// Each ExtendedProperty child appends one entry; three such children
							// add three entries on top of any already in the array.
							pExtendedProperty.Add(tExtendedProperty.Read(reader.ReadSubtree()));
							CheckReaderPosition(reader, "ExtendedProperty");
							break;

						case "ManagedFolderInformation":
							tManagedFolderInformation = JQV.GetInstance("ManagedFolderInformation");
							value.ManagedFolderInformation = tManagedFolderInformation.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "ManagedFolderInformation");
							break;

						case "EffectiveRights":
							tEffectiveRights = MJV.GetInstance("EffectiveRights");
							value.EffectiveRights = tEffectiveRights.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "EffectiveRights");
							break;

						case "DistinguishedFolderId":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xDistinguishedFolderId = reader.Value;
								value.DistinguishedFolderIdSpecified = true;
								// The text goes through COV.Parse, and the Specified flag is
								// raised ahead of it.
								value.DistinguishedFolderId = COV.Parse(xDistinguishedFolderId);
							}
							break;

						case "PolicyTag":
							tPolicyTag = VYV.GetInstance("PolicyTag");
							// PolicyTag and ArchiveTag share the VYV parser type, fetched under
							// their own names, and fill separate properties.
							value.PolicyTag = tPolicyTag.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "PolicyTag");
							break;

						case "ArchiveTag":
							tPolicyTag = VYV.GetInstance("ArchiveTag");
							value.ArchiveTag = tPolicyTag.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "ArchiveTag");
							break;

					}
				}
				if (_isEmpty == true)
				{
					GetChildElement(reader);
				}
			}
			while (GetNextElement(reader));

			// move list
			value.ExtendedProperty = pExtendedProperty.ToArray();
		}
	}
	
	// XMLCalendarFolderParser
	internal class VQV : RO<BNT>
	{
		// fields
		KQV tBaseInfo;
		EQV tPermissionSet;

		public VQV(string name): base(name)
		{
			// The shared KQV parser is fetched with a null name at construction and reused for
			// every Read on this instance.
			tBaseInfo = KQV.GetInstance(null);
		}

		public static VQV GetInstance(string name){
			VQV item = FO.Find<VQV>(name);

			if (item == null){
				item = new VQV(name);				
				FO.Register(item);
			}

			return item;
		}
		
		// parser
		public override void Read(XmlReader reader, BNT value)
		{
			// advance to first child
			if (IsStartElement(reader))
			{
				GetChildElement(reader);
			}

			// call processor functions
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					// Only SharingEffectiveRights and PermissionSet are handled here; every other
					// child, such as FolderId, DisplayName or ExtendedProperty, goes through the
					// default branch to KQV, whose switch lists those names.
					switch (name)
					{
						case "SharingEffectiveRights":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xSharingEffectiveRights = reader.Value;
								value.SharingEffectiveRightsSpecified = true;
								// CVE.Parse converts the text, and SharingEffectiveRightsSpecified
								// is raised first.
								value.SharingEffectiveRights = CVE.Parse(xSharingEffectiveRights);
							}
							break;

						case "PermissionSet":
							tPermissionSet = EQV.GetInstance("PermissionSet");
							// EQV reads the calendar permission set; its return value replaces
							// PermissionSet.
							value.PermissionSet = tPermissionSet.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "PermissionSet");
							break;

						default:
							// value is handed over as the MNT that KQV.Read expects, together with
							// the reader still on the unlisted child.
							tBaseInfo.Read(reader, value);
							break;
					}
				}
				if (_isEmpty == true)
				{
					GetChildElement(reader);
				}
			}
			while (GetNextElement(reader));

		}
	}
	
	// XMLCalendarPermissionSetParser
	internal class EQV : RO<SNT>
	{
		// fields
		WQV tCalendarPermission;

		public EQV(string name): base(name)
		{
		}

		public static EQV GetInstance(string name){
			EQV item = FO.Find<EQV>(name);

			if (item == null){
				item = new EQV(name);				
				FO.Register(item);
			}

			return item;
		}
		
		// parser
		public override void Read(XmlReader reader, SNT value)
		{
			// advance to first child
			if (IsStartElement(reader))
			{
				GetChildElement(reader);
			}

			// call processor functions
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					switch (name)
					{
						case "CalendarPermissions":
							// The CalendarPermissions wrapper is walked here with its own subtree
							// reader, reader12, rather than through a child parser.
							XmlReader reader12 = reader.ReadSubtree();
							// The list starts empty instead of from the existing array, so each
							// CalendarPermissions element replaces value.CalendarPermissions
							// outright, and one with no matched child leaves an empty array.
							List<PNT> pCalendarPermission = new List<PNT>();
							
							while(ReadToNextElement(reader12))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									string name12 = reader12.LocalName;
									switch(name12)
									{
										case "CalendarPermission":
											tCalendarPermission = WQV.GetInstance("CalendarPermission");
											// Each CalendarPermission subtree is read by WQV and
											// appended in document order.
											pCalendarPermission.Add(tCalendarPermission.Read(reader12.ReadSubtree()));
											CheckReaderPosition(reader, "CalendarPermission");
											break;
									}
								}
								GetChildElement(reader12);
							}							
							value.CalendarPermissions = pCalendarPermission.ToArray();
							break;

						case "UnknownEntries":
							// UnknownEntries is walked the same way, but each UnknownEntry is
							// taken as plain text: Read moves onto its content and that Value is
							// added to the list.
							XmlReader reader23 = reader.ReadSubtree();
							List<string> pUnknownEntry = new List<string>();
							
							while(ReadToNextElement(reader23))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									string name23 = reader23.LocalName;
									switch(name23)
									{
										case "UnknownEntry":
											reader23.Read();
											string xUnknownEntry = reader23.Value;
											pUnknownEntry.Add(xUnknownEntry);
											break;
									}
								}
								GetChildElement(reader23);
							}							
							// As with CalendarPermissions, the array is rebuilt from this element
							// alone.
							value.UnknownEntries = pUnknownEntry.ToArray();
							break;

					}
				}
				if (_isEmpty == true)
				{
					GetChildElement(reader);
				}
			}
			while (GetNextElement(reader));

		}
	}
	
	// XMLBasePermissionParser
	internal class TQV : MO
	{
		// fields
		LCV tUserId;

		/// <summary>
		/// Like KQV, TQV derives from MO and has a non-override Read; WQV and DQV call it for every
		/// child they do not list, so it holds the permission fields both share.
		/// </summary>
		public TQV(string name): base(name)
		{
		}

		public static TQV GetInstance(string name){
			TQV item = FO.Find<TQV>(name);

			if (item == null){
				item = new TQV(name);				
				FO.Register(item);
			}

			return item;
		}
		
		// parser
		public void Read(XmlReader reader, RNT value)
		{
			// advance to first child
			if (IsStartElement(reader))
			{
				GetChildElement(reader);
			}

			// call processor functions
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					switch (name)
					{
						case "UserId":
							tUserId = LCV.GetInstance("UserId");
							// UserId is parsed by LCV and its result stored in value.UserId.
							value.UserId = tUserId.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "UserId");
							break;

						case "CanCreateItems":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xCanCreateItems = reader.Value;
								// Here the bool is assigned before the Specified flag, so a
								// FormatException from Convert.ToBoolean leaves
								// CanCreateItemsSpecified unchanged, unlike the folder parsers,
								// which raise their flags first.
								value.CanCreateItems = Convert.ToBoolean(xCanCreateItems);
								value.CanCreateItemsSpecified = true;
							}
							break;

						case "CanCreateSubFolders":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xCanCreateSubFolders = reader.Value;
								value.CanCreateSubFolders = Convert.ToBoolean(xCanCreateSubFolders);
								value.CanCreateSubFoldersSpecified = true;
							}
							break;

						case "IsFolderOwner":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xIsFolderOwner = reader.Value;
								value.IsFolderOwner = Convert.ToBoolean(xIsFolderOwner);
								value.IsFolderOwnerSpecified = true;
							}
							break;

						case "IsFolderVisible":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xIsFolderVisible = reader.Value;
								value.IsFolderVisible = Convert.ToBoolean(xIsFolderVisible);
								value.IsFolderVisibleSpecified = true;
							}
							break;

						case "IsFolderContact":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xIsFolderContact = reader.Value;
								value.IsFolderContact = Convert.ToBoolean(xIsFolderContact);
								value.IsFolderContactSpecified = true;
							}
							break;

						case "EditItems":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xEditItems = reader.Value;
								value.EditItemsSpecified = true;
								// EditItems and DeleteItems both go through HVE.Parse, with the
								// flag raised before the parse.
								value.EditItems = HVE.Parse(xEditItems);
							}
							break;

						case "DeleteItems":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xDeleteItems = reader.Value;
								value.DeleteItemsSpecified = true;
								value.DeleteItems = HVE.Parse(xDeleteItems);
							}
							break;

					}
				}
				if (_isEmpty == true)
				{
					GetChildElement(reader);
				}
			}
			while (GetNextElement(reader));

		}
	}
	
	// XMLCalendarPermissionParser
	internal class WQV : RO<PNT>
	{
		// constant parsers
		TQV pBasePermission;

		public WQV(string name): base(name)
		{
			// pBasePermission is fetched with a null name at construction and used for every child
			// not listed below.
			pBasePermission = TQV.GetInstance(null);
		}

		public static WQV GetInstance(string name){
			WQV item = FO.Find<WQV>(name);

			if (item == null){
				item = new WQV(name);				
				FO.Register(item);
			}

			return item;
		}
		
		// parser
		public override void Read(XmlReader reader, PNT value)
		{
			// advance to first child
			if (IsStartElement(reader))
			{
				GetChildElement(reader);
			}

			// call processor functions
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					// ReadItems and CalendarPermissionLevel are the calendar-only fields; all
					// others fall to TQV.
					switch (name)
					{
						case "ReadItems":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xReadItems = reader.Value;
								value.ReadItemsSpecified = true;
								// ReadItems here goes through CVE.Parse, whereas DQV parses its
								// ReadItems with FVE.Parse.
								value.ReadItems = CVE.Parse(xReadItems);
							}
							break;

						case "CalendarPermissionLevel":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xCalendarPermissionLevel = reader.Value;
								// No Specified flag is set for CalendarPermissionLevel, unlike
								// ReadItems; only the value is assigned.
								value.CalendarPermissionLevel = QVE.Parse(xCalendarPermissionLevel);
							}
							break;

						default:
							// value, a PNT, is passed to TQV.Read, which takes an RNT, so the
							// shared permission fields land through that call.
							pBasePermission.Read(reader, value);
							break;
					}
				}
				if (_isEmpty == true)
				{
					GetChildElement(reader);
				}
			}
			while (GetNextElement(reader));

		}
	}
	
	// XMLMessagePermissionParser
	internal class DQV : RO<NNT>
	{
		// constant parsers
		TQV pBasePermission;

		public DQV(string name): base(name)
		{
			pBasePermission = TQV.GetInstance(null);
		}

		public static DQV GetInstance(string name){
			DQV item = FO.Find<DQV>(name);

			if (item == null){
				item = new DQV(name);				
				FO.Register(item);
			}

			return item;
		}
		
		// parser
		public override void Read(XmlReader reader, NNT value)
		{
			// advance to first child
			if (IsStartElement(reader))
			{
				GetChildElement(reader);
			}

			// call processor functions
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					// The same shape as WQV, but PermissionLevel is parsed by MVE and ReadItems by
					// FVE; everything else goes to TQV.
					switch (name)
					{
						case "ReadItems":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xReadItems = reader.Value;
								value.ReadItemsSpecified = true;
								value.ReadItems = FVE.Parse(xReadItems);
							}
							break;

						case "PermissionLevel":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xPermissionLevel = reader.Value;
								// As with CalendarPermissionLevel in WQV, no Specified flag
								// accompanies PermissionLevel.
								value.PermissionLevel = MVE.Parse(xPermissionLevel);
							}
							break;

						default:
							pBasePermission.Read(reader, value);
							break;
					}
				}
				if (_isEmpty == true)
				{
					GetChildElement(reader);
				}
			}
			while (GetNextElement(reader));

		}
	}
	
	// XMLManagedFolderInformationParser
	internal class JQV : RO<XNT>
	{
		/// <summary>
		/// JQV has no child parser fields: every child it lists is plain text.
		/// </summary>
		public JQV(string name): base(name)
		{
		}

		public static JQV GetInstance(string name){
			JQV item = FO.Find<JQV>(name);

			if (item == null){
				item = new JQV(name);				
				FO.Register(item);
			}

			return item;
		}
		
		// parser
		public override void Read(XmlReader reader, XNT value)
		{
			// advance to first child
			if (IsStartElement(reader))
			{
				GetChildElement(reader);
			}

			// call processor functions
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					// Boolean children assign the value and then the flag; StorageQuota and
					// FolderSize use Convert.ToInt32, which throws FormatException for non-numeric
					// text and OverflowException above 2147483647.
					switch (name)
					{
						case "CanDelete":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xCanDelete = reader.Value;
								value.CanDelete = Convert.ToBoolean(xCanDelete);
								value.CanDeleteSpecified = true;
							}
							break;

						case "CanRenameOrMove":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xCanRenameOrMove = reader.Value;
								value.CanRenameOrMove = Convert.ToBoolean(xCanRenameOrMove);
								value.CanRenameOrMoveSpecified = true;
							}
							break;

						case "MustDisplayComment":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xMustDisplayComment = reader.Value;
								value.MustDisplayComment = Convert.ToBoolean(xMustDisplayComment);
								value.MustDisplayCommentSpecified = true;
							}
							break;

						case "HasQuota":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xHasQuota = reader.Value;
								value.HasQuota = Convert.ToBoolean(xHasQuota);
								value.HasQuotaSpecified = true;
							}
							break;

						case "IsManagedFoldersRoot":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xIsManagedFoldersRoot = reader.Value;
								value.IsManagedFoldersRoot = Convert.ToBoolean(xIsManagedFoldersRoot);
								value.IsManagedFoldersRootSpecified = true;
							}
							break;

						case "ManagedFolderId":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xManagedFolderId = reader.Value;
								// ManagedFolderId, Comment and HomePage are kept as strings and
								// have no Specified flag.
								value.ManagedFolderId = xManagedFolderId;
							}
							break;

						case "Comment":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xComment = reader.Value;
								value.Comment = xComment;
							}
							break;

						case "StorageQuota":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xStorageQuota = reader.Value;
								// Example: text 1048576 stores 1048576 in StorageQuota, and only
								// then sets StorageQuotaSpecified.
								value.StorageQuota = Convert.ToInt32(xStorageQuota);
								value.StorageQuotaSpecified = true;
							}
							break;

						case "FolderSize":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xFolderSize = reader.Value;
								value.FolderSize = Convert.ToInt32(xFolderSize);
								value.FolderSizeSpecified = true;
							}
							break;

						case "HomePage":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xHomePage = reader.Value;
								value.HomePage = xHomePage;
							}
							break;

					}
				}
				if (_isEmpty == true)
				{
					GetChildElement(reader);
				}
			}
			while (GetNextElement(reader));

		}
	}
	
	// XMLContactsFolderParser
	internal class YQV : RO<INT>
	{
		// constant parsers
		KQV pBaseInfo;

		// fields
		LQV tPermissionSet;

		public YQV(string name): base(name)
		{
			// Same null-name KQV lookup as in VQV, held here in pBaseInfo.
			pBaseInfo = KQV.GetInstance(null);
		}

		public static YQV GetInstance(string name){
			YQV item = FO.Find<YQV>(name);

			if (item == null){
				item = new YQV(name);				
				FO.Register(item);
			}

			return item;
		}
		
		// parser
		public override void Read(XmlReader reader, INT value)
		{
			// advance to first child
			if (IsStartElement(reader))
			{
				GetChildElement(reader);
			}

			// call processor functions
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					// Contacts folders differ from calendar folders in both handled children:
					// FVE.Parse for SharingEffectiveRights and LQV for PermissionSet.
					switch (name)
					{
						case "SharingEffectiveRights":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string xSharingEffectiveRights = reader.Value;
								value.SharingEffectiveRightsSpecified = true;
								value.SharingEffectiveRights = FVE.Parse(xSharingEffectiveRights);
							}
							break;

						case "PermissionSet":
							tPermissionSet = LQV.GetInstance("PermissionSet");
							// LQV reads this permission set; its result replaces PermissionSet.
							value.PermissionSet = tPermissionSet.Read(reader.ReadSubtree());
							CheckReaderPosition(reader, "PermissionSet");
							break;

						default:
							// All other children reach KQV, the same shared folder parser that VQV
							// uses.
							pBaseInfo.Read(reader, value);
							break;
					}
				}
				if (_isEmpty == true)
				{
					GetChildElement(reader);
				}
			}
			while (GetNextElement(reader));

		}
	}
	
	// XMLMessagePermissionSetParser
	internal class LQV : RO<UNT>
	{
		// fields
		DQV tPermission;

		public LQV(string name): base(name)
		{
		}

		public static LQV GetInstance(string name){
			LQV item = FO.Find<LQV>(name);

			if (item == null){
				item = new LQV(name);				
				FO.Register(item);
			}

			return item;
		}
		
		// parser
		public override void Read(XmlReader reader, UNT value)
		{
			// advance to first child
			if (IsStartElement(reader))
			{
				GetChildElement(reader);
			}

			// call processor functions
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					switch (name)
					{
						case "Permissions":
							// Permissions is walked with a nested subtree reader like
							// CalendarPermissions in EQV, each Permission child being read by DQV.
							XmlReader reader12 = reader.ReadSubtree();
							// A fresh list each time, so value.Permissions is replaced rather than
							// extended.
							List<NNT> pPermission = new List<NNT>();
							
							while(ReadToNextElement(reader12))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									string name13 = reader12.LocalName;
									switch(name13)
									{
										case "Permission":
											tPermission = DQV.GetInstance("Permission");
											// Entries are appended in document order; two
											// Permission children give a two-element array.
											pPermission.Add(tPermission.Read(reader12.ReadSubtree()));
											CheckReaderPosition(reader, "Permission");
											break;
									}
								}
								GetChildElement(reader12);
							}							
							value.Permissions = pPermission.ToArray();
							break;

						case "UnknownEntries":
							// UnknownEntries is collected exactly as in EQV: the text of each
							// UnknownEntry, in order.
							XmlReader reader23 = reader.ReadSubtree();
							List<string> pUnknownEntry = new List<string>();
							
							while(ReadToNextElement(reader23))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									string name23 = reader23.LocalName;
									switch(name23)
									{
										case "UnknownEntry":
											reader23.Read();
											string xUnknownEntry = reader23.Value;
											pUnknownEntry.Add(xUnknownEntry);
											break;
									}
								}
								GetChildElement(reader23);
							}							
							value.UnknownEntries = pUnknownEntry.ToArray();
							break;

					}
				}
				// The same trailing step as in every parser here: when _isEmpty is set,
				// GetChildElement runs before GetNextElement.
				if (_isEmpty == true)
				{
					GetChildElement(reader);
				}
			}
			while (GetNextElement(reader));

		}
	}
}
