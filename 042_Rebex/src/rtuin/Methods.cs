/*
 * Serializes Exchange Web Services request objects (delete, update, create and get item; create
 * folder path; update, move and copy folder) to XML through an XmlWriter. Each serializer class
 * comes from a static GetInstance that looks up a shared instance by a namespace/element key and
 * creates and registers one if none is found. Each yybsn override follows the same order: an
 * optional wrapper start element, the content written by a base helper, the type's own option
 * elements, then its id or change lists. Child values are passed on to other serializers obtained
 * from static factory calls. The copy and move folder serializers add no content of their own and
 * forward the value to one shared MoveCopyFolderRequestSerializer.
 */
using System.Xml;

namespace rtuin
{
	/// <summary>
	/// Writes a delete-item request: DeleteType, the optional cancellation, task-occurrence and
	/// read-receipt options, then the ItemIds list with one child element per id.
	/// </summary>
	internal class DeleteItemRequestSerializer : fsdzc<zzmwm>
	{
		/// <summary>
		/// Helper built with a null element name in the constructor; yybsn calls it first so that
		/// its output comes before this class's own elements.
		/// </summary>
		private bpjhc baseSerializer;
		/// <summary>
		/// These id serializers are assigned only inside the loop, just before use, so they stay
		/// null until an id of the matching type is written.
		/// </summary>
		private syywr occurrenceItemIdSerializer;
		private stewn itemIdSerializer;
		private ubeal recurringMasterItemIdSerializer;
		private ntjjc recurringMasterItemIdRangesSerializer;
		
		/// <summary>
		/// Returns a shared instance for the namespace and element name, and creates and registers
		/// one on the first request.
		/// </summary>
		public static DeleteItemRequestSerializer GetInstance(string elementName,string xmlNamespace)
		{
			// The key joins the namespace and the element name with a slash; a null element name
			// adds nothing, so GetInstance(null, "ns") looks up "ns/".
			DeleteItemRequestSerializer instance = wdrjs.pbdvx<DeleteItemRequestSerializer>(xmlNamespace + "/" + elementName);
			// The body assigns a freshly constructed object, which is never null, so the loop runs
			// at most once and acts as an if.
			while (instance == null)
			{
				instance = new DeleteItemRequestSerializer(elementName, xmlNamespace);
				// Registers the new instance with wdrjs; what key qcusm stores it under is decided
				// inside wdrjs.
				wdrjs.qcusm(instance);
			}
			return instance;
		}
		
		public DeleteItemRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// The helper is requested with a null element name for the same namespace, so it adds
			// content without an element name of its own.
			baseSerializer = bpjhc.ppsao(null, xmlNamespace);
		}
		
		/// <summary>
		/// Writes the request content in the order the messages schema expects; changing the order
		/// of the blocks below changes the order of the XML elements.
		/// </summary>
		public override void yybsn(XmlWriter xmlWriter,zzmwm value)
		{
			// With a non-null roqst the output is wrapped in its own element, roqst being the
			// local name and rzbac the namespace, with the prefix chosen by fkuaa.qwztb; with a
			// null roqst the content goes into whatever element the caller has open.
			if (this.roqst != null)
			{
				xmlWriter.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			// Base content goes first, before DeleteType.
			this.baseSerializer.dresv(xmlWriter, value);
			// DeleteType is written with no flag check, whereas the three options below each
			// depend on a companion flag being true.
			vjliv.oiknc(xmlWriter, value.bhdcw, "DeleteType", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.obpso);
			// The flag decides whether the option is written at all, so a value of iohmb is
			// ignored unless onyav is true.
			if (value.onyav == true) {
				vjliv.oiknc(xmlWriter, value.iohmb, "SendMeetingCancellations", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.obpso);
			}
			if (value.wbryq == true) {
				vjliv.oiknc(xmlWriter, value.lnqng, "AffectedTaskOccurrences", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.obpso);
			}
			if (value.rndra == true) {
				// The read-receipt option goes through vjliv.eycbg rather than oiknc, as
				// MakeItemImmutable and the other SuppressReadReceipts do.
				vjliv.eycbg(xmlWriter, value.yeshc, "SuppressReadReceipts", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.obpso);
			}
			// A null array writes no ItemIds element, while an empty array still writes an empty
			// ItemIds element.
			if (value.runrs != null)
			{
				xmlWriter.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				pydri item;
				pydri[] array = value.runrs;
				int index = 0;
				// The if before the do-while keeps an empty array from running the body, which
				// makes the loop behave as a plain while loop.
				if (index < array.Length) do
				{
					item = array[index];
					// The check uses an exact type comparison, so a subclass of kzpjq or an id of
					// an unlisted type writes nothing, and a null entry throws
					// NullReferenceException from GetType.
					if (item.GetType() == typeof(kzpjq))
					{
						// The serializer is fetched again from the factory for each matching id
						// and stored in the field before it is used.
						this.occurrenceItemIdSerializer = syywr.ngdfx("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.occurrenceItemIdSerializer.yybsn(xmlWriter, (kzpjq) item);
					}
					if (item.GetType() == typeof(atauj))
					{
						this.itemIdSerializer = stewn.aexij("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.itemIdSerializer.yybsn(xmlWriter, (atauj) item);
					}
					if (item.GetType() == typeof(gghrk))
					{
						this.recurringMasterItemIdSerializer = ubeal.ibkcf("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.recurringMasterItemIdSerializer.yybsn(xmlWriter, (gghrk) item);
					}
					if (item.GetType() == typeof(rkais))
					{
						this.recurringMasterItemIdRangesSerializer = ntjjc.nykvu("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.recurringMasterItemIdRangesSerializer.yybsn(xmlWriter, (rkais) item);
					}
					index = index + 1;
				}
				while (index < array.Length);
				// Closes ItemIds after the last id; the ids come out in array order, whatever
				// their type.
				xmlWriter.WriteEndElement();
			}
			// This check must match the one at the start so that every start element written here
			// gets one end element.
			if (this.roqst != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
	
	/// <summary>
	/// Writes an item-field update request: the target ItemId, the Updates list of append, delete
	/// and set field changes, the Attachments list, and an optional MakeItemImmutable flag.
	/// </summary>
	internal class ItemFieldUpdateRequestSerializer : fsdzc<wfals>
	{
		private bpjhc baseSerializer;
		private stewn itemIdSerializer;
		private vtupi appendToItemFieldSerializer;
		private ffkiy deleteItemFieldSerializer;
		private lxcnc setItemFieldSerializer;
		private eyjrq itemAttachmentSerializer;
		private nprix fileAttachmentSerializer;
		
		public static ItemFieldUpdateRequestSerializer GetInstance(string elementName,string xmlNamespace)
		{
			ItemFieldUpdateRequestSerializer instance = wdrjs.pbdvx<ItemFieldUpdateRequestSerializer>(xmlNamespace + "/" + elementName);
			while (instance == null)
			{
				instance = new ItemFieldUpdateRequestSerializer(elementName, xmlNamespace);
				wdrjs.qcusm(instance);
			}
			return instance;
		}
		
		public ItemFieldUpdateRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = bpjhc.ppsao(null, xmlNamespace);
		}
		
		/// <summary>
		/// Element order: wrapper, base content, ItemId, Updates, Attachments, MakeItemImmutable.
		/// </summary>
		public override void yybsn(XmlWriter xmlWriter,wfals value)
		{
			if (this.roqst != null)
			{
				xmlWriter.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			this.baseSerializer.dresv(xmlWriter, value);
			if (value.ztthf != null)
			{
				// Unlike the ids in the item-id lists elsewhere here, this ItemId is written in
				// the messages namespace, not the types namespace.
				this.itemIdSerializer = stewn.aexij("ItemId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.itemIdSerializer.yybsn(xmlWriter, value.ztthf);
			}
			if (value.itqoy != null)
			{
				// A null update array leaves Updates out, while an empty one writes an empty
				// Updates element.
				xmlWriter.WriteStartElement("m", "Updates", "http://schemas.microsoft.com/exchange/services/2006/messages");
				pnryv item;
				pnryv[] array = value.itqoy;
				int index = 0;
				if (index < array.Length) do
				{
					item = array[index];
					// The three exact-type checks cannot both match one item, so each update
					// writes at most one element: AppendToItemField, DeleteItemField or
					// SetItemField.
					if (item.GetType() == typeof(jxwcl))
					{
						this.appendToItemFieldSerializer = vtupi.gsfeo("AppendToItemField", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.appendToItemFieldSerializer.yybsn(xmlWriter, (jxwcl) item);
					}
					if (item.GetType() == typeof(pmfrd))
					{
						this.deleteItemFieldSerializer = ffkiy.ugoup("DeleteItemField", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.deleteItemFieldSerializer.yybsn(xmlWriter, (pmfrd) item);
					}
					if (item.GetType() == typeof(bqzkd))
					{
						this.setItemFieldSerializer = lxcnc.fuafh("SetItemField", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.setItemFieldSerializer.yybsn(xmlWriter, (bqzkd) item);
					}
					index = index + 1;
				}
				while (index < array.Length);
				xmlWriter.WriteEndElement();
			}
			if (value.kqimm != null)
			{
				// Attachments follows the same null-versus-empty rule as Updates; items that are
				// neither slhwx nor enome are skipped.
				xmlWriter.WriteStartElement("m", "Attachments", "http://schemas.microsoft.com/exchange/services/2006/messages");
				whhwc item;
				whhwc[] array = value.kqimm;
				int index = 0;
				if (index < array.Length) do
				{
					item = array[index];
					if (item.GetType() == typeof(slhwx))
					{
						this.itemAttachmentSerializer = eyjrq.minga("ItemAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.itemAttachmentSerializer.yybsn(xmlWriter, (slhwx) item);
					}
					if (item.GetType() == typeof(enome))
					{
						this.fileAttachmentSerializer = nprix.wywmj("FileAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.fileAttachmentSerializer.yybsn(xmlWriter, (enome) item);
					}
					index = index + 1;
				}
				while (index < array.Length);
				xmlWriter.WriteEndElement();
			}
			// Written last and only when wffji is true; it passes esjpg.auifx where the other
			// option writers in this document pass esjpg.obpso.
			if (value.wffji == true) {
				vjliv.eycbg(xmlWriter, value.xtzzb, "MakeItemImmutable", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}
			if (this.roqst != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
	
	/// <summary>
	/// Writes an update-item request: ConflictResolution, optional MessageDisposition, meeting and
	/// read-receipt options, an optional SavedItemFolderId, then the ItemChanges list.
	/// </summary>
	internal class UpdateItemRequestSerializer : fsdzc<yoehp>
	{
		private bpjhc baseSerializer;
		private xaiqt savedItemFolderIdSerializer;
		private niftl itemChangeSerializer;
		
		public static UpdateItemRequestSerializer GetInstance(string elementName,string xmlNamespace)
		{
			UpdateItemRequestSerializer instance = wdrjs.pbdvx<UpdateItemRequestSerializer>(xmlNamespace + "/" + elementName);
			while (instance == null)
			{
				instance = new UpdateItemRequestSerializer(elementName, xmlNamespace);
				wdrjs.qcusm(instance);
			}
			return instance;
		}
		
		public UpdateItemRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = bpjhc.ppsao(null, xmlNamespace);
		}
		
		public override void yybsn(XmlWriter xmlWriter,yoehp value)
		{
			if (this.roqst != null)
			{
				xmlWriter.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			this.baseSerializer.dresv(xmlWriter, value);
			// ConflictResolution is written without a flag check; the next three options each need
			// their companion flag to be true.
			vjliv.oiknc(xmlWriter, value.hrwfo, "ConflictResolution", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.obpso);
			if (value.bnobu == true) {
				vjliv.oiknc(xmlWriter, value.lhhvz, "MessageDisposition", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.obpso);
			}
			if (value.xupuw == true) {
				vjliv.oiknc(xmlWriter, value.areyj, "SendMeetingInvitationsOrCancellations", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.obpso);
			}
			if (value.zgvoj == true) {
				vjliv.eycbg(xmlWriter, value.sqfud, "SuppressReadReceipts", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.obpso);
			}
			if (value.bibsd != null)
			{
				// The SavedItemFolderId element is in the messages namespace and is left out when
				// bibsd is null.
				this.savedItemFolderIdSerializer = xaiqt.piknl("SavedItemFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.savedItemFolderIdSerializer.yybsn(xmlWriter, value.bibsd);
			}
			if (value.lwead != null)
			{
				xmlWriter.WriteStartElement("m", "ItemChanges", "http://schemas.microsoft.com/exchange/services/2006/messages");
				qdtqj item;
				qdtqj[] array = value.lwead;
				int index = 0;
				// An empty lwead array writes an empty ItemChanges element.
				if (index < array.Length) do
				{
					item = array[index];
					// The ItemChanges list holds a single type, so there is no type dispatch and
					// each entry is passed to the ItemChange serializer unchanged.
					this.itemChangeSerializer = niftl.fqrpl("ItemChange", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.itemChangeSerializer.yybsn(xmlWriter, item);
					index = index + 1;
				}
				while (index < array.Length);
				xmlWriter.WriteEndElement();
			}
			if (this.roqst != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
	
	/// <summary>
	/// Writes a create-item request: optional MessageDisposition and SendMeetingInvitations, an
	/// optional SavedItemFolderId, and the Items content.
	/// </summary>
	internal class CreateItemRequestSerializer : fsdzc<bbltq>
	{
		private bpjhc baseSerializer;
		private xaiqt savedItemFolderIdSerializer;
		private gbqti itemsSerializer;
		
		public static CreateItemRequestSerializer GetInstance(string elementName,string xmlNamespace)
		{
			CreateItemRequestSerializer instance = wdrjs.pbdvx<CreateItemRequestSerializer>(xmlNamespace + "/" + elementName);
			while (instance == null)
			{
				instance = new CreateItemRequestSerializer(elementName, xmlNamespace);
				wdrjs.qcusm(instance);
			}
			return instance;
		}
		
		public CreateItemRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = bpjhc.ppsao(null, xmlNamespace);
		}
		
		public override void yybsn(XmlWriter xmlWriter,bbltq value)
		{
			if (this.roqst != null)
			{
				xmlWriter.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			this.baseSerializer.dresv(xmlWriter, value);
			// Each option is written only when its flag is true; the request has no option that is
			// written unconditionally.
			if (value.jpbfi == true) {
				vjliv.oiknc(xmlWriter, value.qocds, "MessageDisposition", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.obpso);
			}
			if (value.jbqzp == true) {
				vjliv.oiknc(xmlWriter, value.dkzda, "SendMeetingInvitations", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.obpso);
			}
			if (value.bsvlm != null)
			{
				this.savedItemFolderIdSerializer = xaiqt.piknl("SavedItemFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.savedItemFolderIdSerializer.yybsn(xmlWriter, value.bsvlm);
			}
			if (value.fjrxg != null)
			{
				// The items are handed to the gbqti serializer as one value under an Items
				// element, rather than looped over here as the id lists are.
				this.itemsSerializer = gbqti.yhnmy("Items", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.itemsSerializer.yybsn(xmlWriter, value.fjrxg);
			}
			if (this.roqst != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
	
	/// <summary>
	/// Writes a get-item request: the ItemShape to return, followed by the ItemIds list with a mix
	/// of occurrence, recurring master, range and plain item ids.
	/// </summary>
	internal class GetItemRequestSerializer : fsdzc<szmrx>
	{
		private bpjhc baseSerializer;
		private hkqzw itemShapeSerializer;
		private syywr occurrenceItemIdSerializer;
		private ubeal recurringMasterItemIdSerializer;
		private ntjjc recurringMasterItemIdRangesSerializer;
		private stewn itemIdSerializer;
		
		public static GetItemRequestSerializer GetInstance(string elementName,string xmlNamespace)
		{
			GetItemRequestSerializer instance = wdrjs.pbdvx<GetItemRequestSerializer>(xmlNamespace + "/" + elementName);
			while (instance == null)
			{
				instance = new GetItemRequestSerializer(elementName, xmlNamespace);
				wdrjs.qcusm(instance);
			}
			return instance;
		}
		
		public GetItemRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = bpjhc.ppsao(null, xmlNamespace);
		}
		
		public override void yybsn(XmlWriter xmlWriter,szmrx value)
		{
			if (this.roqst != null)
			{
				xmlWriter.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			this.baseSerializer.dresv(xmlWriter, value);
			// ItemShape comes before ItemIds; a null xyvrl leaves it out.
			if (value.xyvrl != null)
			{
				this.itemShapeSerializer = hkqzw.qsfoq("ItemShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.itemShapeSerializer.yybsn(xmlWriter, value.xyvrl);
			}
			if (value.slgwu != null)
			{
				xmlWriter.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				pydri item;
				pydri[] array = value.slgwu;
				int index = 0;
				if (index < array.Length) do
				{
					item = array[index];
					// These checks are in a different order from the delete serializer, but exact
					// types exclude each other, so the output still follows array order.
					if (item.GetType() == typeof(kzpjq))
					{
						this.occurrenceItemIdSerializer = syywr.ngdfx("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.occurrenceItemIdSerializer.yybsn(xmlWriter, (kzpjq) item);
					}
					if (item.GetType() == typeof(gghrk))
					{
						this.recurringMasterItemIdSerializer = ubeal.ibkcf("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.recurringMasterItemIdSerializer.yybsn(xmlWriter, (gghrk) item);
					}
					if (item.GetType() == typeof(rkais))
					{
						this.recurringMasterItemIdRangesSerializer = ntjjc.nykvu("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.recurringMasterItemIdRangesSerializer.yybsn(xmlWriter, (rkais) item);
					}
					if (item.GetType() == typeof(atauj))
					{
						this.itemIdSerializer = stewn.aexij("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.itemIdSerializer.yybsn(xmlWriter, (atauj) item);
					}
					index = index + 1;
				}
				while (index < array.Length);
				xmlWriter.WriteEndElement();
			}
			if (this.roqst != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
	
	/// <summary>
	/// Writes a create-folder-path request: the ParentFolderId, then RelativeFolderPath holding one
	/// folder element per entry, chosen by the entry's exact type.
	/// </summary>
	internal class CreateFolderPathRequestSerializer : fsdzc<kbvgt>
	{
		private bpjhc baseSerializer;
		private xaiqt parentFolderIdSerializer;
		private nzfhr calendarFolderSerializer;
		private cimgv folderSerializer;
		private qrcpd tasksFolderSerializer;
		private ctzzx contactsFolderSerializer;
		private gzrpy searchFolderSerializer;
		
		public static CreateFolderPathRequestSerializer GetInstance(string elementName,string xmlNamespace)
		{
			CreateFolderPathRequestSerializer instance = wdrjs.pbdvx<CreateFolderPathRequestSerializer>(xmlNamespace + "/" + elementName);
			while (instance == null)
			{
				instance = new CreateFolderPathRequestSerializer(elementName, xmlNamespace);
				wdrjs.qcusm(instance);
			}
			return instance;
		}
		
		public CreateFolderPathRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = bpjhc.ppsao(null, xmlNamespace);
		}
		
		public override void yybsn(XmlWriter xmlWriter,kbvgt value)
		{
			if (this.roqst != null)
			{
				xmlWriter.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			this.baseSerializer.dresv(xmlWriter, value);
			if (value.vlwfx != null)
			{
				// ParentFolderId is written in the messages namespace before the path, and is left
				// out when vlwfx is null.
				this.parentFolderIdSerializer = xaiqt.piknl("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.parentFolderIdSerializer.yybsn(xmlWriter, value.vlwfx);
			}
			if (value.xkwiw != null)
			{
				// A null path array leaves RelativeFolderPath out, while an empty array writes it
				// empty.
				xmlWriter.WriteStartElement("m", "RelativeFolderPath", "http://schemas.microsoft.com/exchange/services/2006/messages");
				yikib item;
				yikib[] array = value.xkwiw;
				int index = 0;
				if (index < array.Length) do
				{
					item = array[index];
					// Five folder kinds are recognized; an entry of any other exact type is
					// skipped without writing anything, so the path written can be shorter than
					// the array.
					if (item.GetType() == typeof(klwmk))
					{
						this.calendarFolderSerializer = nzfhr.qsfhu("CalendarFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.calendarFolderSerializer.yybsn(xmlWriter, (klwmk) item);
					}
					if (item.GetType() == typeof(kvcix))
					{
						this.folderSerializer = cimgv.ettpk("Folder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.folderSerializer.yybsn(xmlWriter, (kvcix) item);
					}
					if (item.GetType() == typeof(hjjjh))
					{
						this.tasksFolderSerializer = qrcpd.qytme("TasksFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.tasksFolderSerializer.yybsn(xmlWriter, (hjjjh) item);
					}
					if (item.GetType() == typeof(hjjrf))
					{
						this.contactsFolderSerializer = ctzzx.phjpm("ContactsFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.contactsFolderSerializer.yybsn(xmlWriter, (hjjrf) item);
					}
					if (item.GetType() == typeof(wvkru))
					{
						this.searchFolderSerializer = gzrpy.zbpfx("SearchFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.searchFolderSerializer.yybsn(xmlWriter, (wvkru) item);
					}
					index = index + 1;
				}
				while (index < array.Length);
				xmlWriter.WriteEndElement();
			}
			if (this.roqst != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
	
	/// <summary>
	/// Writes an update-folder request: base content followed by a FolderChanges list with one
	/// FolderChange element per entry.
	/// </summary>
	internal class UpdateFolderRequestSerializer : fsdzc<dsefv>
	{
		private bpjhc baseSerializer;
		private tjerr folderChangeSerializer;
		
		public static UpdateFolderRequestSerializer GetInstance(string elementName,string xmlNamespace)
		{
			UpdateFolderRequestSerializer instance = wdrjs.pbdvx<UpdateFolderRequestSerializer>(xmlNamespace + "/" + elementName);
			while (instance == null)
			{
				instance = new UpdateFolderRequestSerializer(elementName, xmlNamespace);
				wdrjs.qcusm(instance);
			}
			return instance;
		}
		
		public UpdateFolderRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = bpjhc.ppsao(null, xmlNamespace);
		}
		
		public override void yybsn(XmlWriter xmlWriter,dsefv value)
		{
			if (this.roqst != null)
			{
				xmlWriter.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			this.baseSerializer.dresv(xmlWriter, value);
			if (value.gpxtx != null)
			{
				// A null gpxtx omits FolderChanges, while an empty array writes an empty element.
				xmlWriter.WriteStartElement("m", "FolderChanges", "http://schemas.microsoft.com/exchange/services/2006/messages");
				gxsbw item;
				gxsbw[] array = value.gpxtx;
				int index = 0;
				if (index < array.Length) do
				{
					item = array[index];
					// The single-type list is passed on without a type check, as in ItemChanges.
					this.folderChangeSerializer = tjerr.vbbjl("FolderChange", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.folderChangeSerializer.yybsn(xmlWriter, item);
					index = index + 1;
				}
				while (index < array.Length);
				xmlWriter.WriteEndElement();
			}
			if (this.roqst != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
	
	/// <summary>
	/// Writes the content shared by folder moves and copies: ToFolderId, then FolderIds holding
	/// plain or distinguished folder ids. The copy and move serializers below reuse it.
	/// </summary>
	internal class MoveCopyFolderRequestSerializer : fsdzc<wlwvf>
	{
		private bpjhc baseSerializer;
		private xaiqt toFolderIdSerializer;
		private frcnl folderIdSerializer;
		private yswcl distinguishedFolderIdSerializer;
		
		public static MoveCopyFolderRequestSerializer GetInstance(string elementName,string xmlNamespace)
		{
			MoveCopyFolderRequestSerializer instance = wdrjs.pbdvx<MoveCopyFolderRequestSerializer>(xmlNamespace + "/" + elementName);
			while (instance == null)
			{
				instance = new MoveCopyFolderRequestSerializer(elementName, xmlNamespace);
				wdrjs.qcusm(instance);
			}
			return instance;
		}
		
		public MoveCopyFolderRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = bpjhc.ppsao(null, xmlNamespace);
		}
		
		public override void yybsn(XmlWriter xmlWriter,wlwvf value)
		{
			if (this.roqst != null)
			{
				xmlWriter.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			this.baseSerializer.dresv(xmlWriter, value);
			if (value.tczvz != null)
			{
				// The destination is written first, in the messages namespace, and is left out
				// when tczvz is null.
				this.toFolderIdSerializer = xaiqt.piknl("ToFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.toFolderIdSerializer.yybsn(xmlWriter, value.tczvz);
			}
			if (value.zmpvs != null)
			{
				xmlWriter.WriteStartElement("m", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				htffo item;
				htffo[] array = value.zmpvs;
				int index = 0;
				if (index < array.Length) do
				{
					item = array[index];
					// FolderId and DistinguishedFolderId are the two recognized kinds; ids of
					// other exact types are skipped.
					if (item.GetType() == typeof(fuidz))
					{
						this.folderIdSerializer = frcnl.hsxhi("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.folderIdSerializer.yybsn(xmlWriter, (fuidz) item);
					}
					if (item.GetType() == typeof(mgxrw))
					{
						this.distinguishedFolderIdSerializer = yswcl.nkoyo("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.distinguishedFolderIdSerializer.yybsn(xmlWriter, (mgxrw) item);
					}
					index = index + 1;
				}
				while (index < array.Length);
				xmlWriter.WriteEndElement();
			}
			if (this.roqst != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
	
	/// <summary>
	/// Writes a copy-folder request by forwarding the value to the shared move/copy serializer,
	/// inside its own wrapper element when roqst is set.
	/// </summary>
	internal class CopyFolderRequestSerializer : fsdzc<twgth>
	{
		/// <summary>
		/// Obtained through GetInstance, so it can be the same registered instance that
		/// MoveFolderRequestSerializer uses.
		/// </summary>
		private MoveCopyFolderRequestSerializer moveCopySerializer;
		
		public static CopyFolderRequestSerializer GetInstance(string elementName,string xmlNamespace)
		{
			CopyFolderRequestSerializer instance = wdrjs.pbdvx<CopyFolderRequestSerializer>(xmlNamespace + "/" + elementName);
			while (instance == null)
			{
				instance = new CopyFolderRequestSerializer(elementName, xmlNamespace);
				wdrjs.qcusm(instance);
			}
			return instance;
		}
		
		public CopyFolderRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// The null element name gives the lookup key "namespace/", the same key the move
			// serializer uses for its helper.
			moveCopySerializer = MoveCopyFolderRequestSerializer.GetInstance(null, xmlNamespace);
		}
		
		public override void yybsn(XmlWriter xmlWriter,twgth value)
		{
			if (this.roqst != null)
			{
				xmlWriter.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			// This compiles only because twgth converts to wlwvf; the helper writes the base
			// content, ToFolderId and FolderIds.
			this.moveCopySerializer.yybsn(xmlWriter, value);
			if (this.roqst != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
	
	/// <summary>
	/// Writes a move-folder request exactly as the copy serializer does; only the outer element,
	/// when roqst is set, is different.
	/// </summary>
	internal class MoveFolderRequestSerializer : fsdzc<oeofq>
	{
		private MoveCopyFolderRequestSerializer moveCopySerializer;
		
		public static MoveFolderRequestSerializer GetInstance(string elementName,string xmlNamespace)
		{
			MoveFolderRequestSerializer instance = wdrjs.pbdvx<MoveFolderRequestSerializer>(xmlNamespace + "/" + elementName);
			while (instance == null)
			{
				instance = new MoveFolderRequestSerializer(elementName, xmlNamespace);
				wdrjs.qcusm(instance);
			}
			return instance;
		}
		
		public MoveFolderRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// Same helper lookup as the copy serializer, with a null element name and the same
			// namespace.
			moveCopySerializer = MoveCopyFolderRequestSerializer.GetInstance(null, xmlNamespace);
		}
		
		public override void yybsn(XmlWriter xmlWriter,oeofq value)
		{
			if (this.roqst != null)
			{
				xmlWriter.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			// Passing oeofq here likewise depends on its conversion to wlwvf; no move-specific
			// content is added.
			this.moveCopySerializer.yybsn(xmlWriter, value);
			if (this.roqst != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
}
