/*
 * Writes a request that pairs a parent folder id with a relative folder path. The serializer is
 * shared through zisuh under namespace + "/" + element name. It opens its element when zimpc is
 * set and writes the inherited part through a nameless gfgof serializer. It then writes
 * ParentFolderId and a RelativeFolderPath list, and sends each path entry to one of five folder
 * serializers chosen by its exact runtime type.
 */
namespace xxeeh {
	using Rebex.Net;
	
	using System.Xml;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	
	using Prefixes = xxeeh.iipxd;
	
	internal class FolderPathRequestSerializer : sqdeb<egsbn> {
		private gfgof baseSerializer;
		
		private apwhh parentFolderIdSerializer;
		
		private skigu calendarFolderSerializer;
		
		private cqorb folderSerializer;
		
		private bnfiu tasksFolderSerializer;
		
		private adggt contactsFolderSerializer;
		
		private jkotg searchFolderSerializer;
		
		public static FolderPathRequestSerializer GetOrCreate(string elementName, string xmlNamespace) {
			// The key has the form namespace + "/" + name. If nothing is found, one instance is
			// built and registered for reuse.
			FolderPathRequestSerializer serializer = zisuh.wrqqn<FolderPathRequestSerializer>((xmlNamespace + ("/" + elementName)));
			while ((serializer == null)) {
				serializer = new FolderPathRequestSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		
		public FolderPathRequestSerializer(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace) {
			this.baseSerializer = gfgof.sjzqy(null, xmlNamespace);
		}
		
		public override void mrrhq(System.Xml.XmlWriter writer, egsbn value) {
			// A null zimpc makes the content go directly into the caller's open element. The final
			// check matches this one, so the tags balance.
			string currentElementName = this.zimpc;
			bool isAnonymous = false;
			if ((currentElementName == null)) {
				isAnonymous = true;
			}
			if ((isAnonymous == false)) {
				writer.WriteStartElement(Prefixes.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}
			this.baseSerializer.vxjfp(writer, value);
			// ParentFolderId is written only when set, and always before the path.
			if ((value.obzhd != null)) {
				this.parentFolderIdSerializer = apwhh.swmnw("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.parentFolderIdSerializer.mrrhq(writer, value.obzhd);
			}
			// A null nkxgf leaves out RelativeFolderPath, while an empty array writes an empty
			// wrapper.
			if ((value.nkxgf != null)) {
				writer.WriteStartElement("m", "RelativeFolderPath", "http://schemas.microsoft.com/exchange/services/2006/messages");
				aqimh[] folders = value.nkxgf;
				for (int i = 0; (i < folders.Length); i = (i + 1)) {
					aqimh folder = folders[i];
					// The element name follows the entry's exact type; for example, an nvmir entry
					// becomes CalendarFolder. Entries keep their array order even when their
					// element names differ. An entry of any unlisted type, including a subtype,
					// writes nothing.
					if ((folder.GetType() == typeof(nvmir))) {
						this.calendarFolderSerializer = skigu.jhvmf("CalendarFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.calendarFolderSerializer.mrrhq(writer, ((nvmir)(folder)));
					}
					if ((folder.GetType() == typeof(tskyc))) {
						this.folderSerializer = cqorb.qpzfd("Folder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.folderSerializer.mrrhq(writer, ((tskyc)(folder)));
					}
					if ((folder.GetType() == typeof(rtmre))) {
						this.tasksFolderSerializer = bnfiu.jissu("TasksFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.tasksFolderSerializer.mrrhq(writer, ((rtmre)(folder)));
					}
					if ((folder.GetType() == typeof(vldcz))) {
						this.contactsFolderSerializer = adggt.svphj("ContactsFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.contactsFolderSerializer.mrrhq(writer, ((vldcz)(folder)));
					}
					if ((folder.GetType() == typeof(fyrmv))) {
						this.searchFolderSerializer = jkotg.mxsgm("SearchFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.searchFolderSerializer.mrrhq(writer, ((fyrmv)(folder)));
					}
				}
				writer.WriteEndElement();
			}
			if ((this.zimpc != null)) {
				writer.WriteEndElement();
			}
		}
	}
}
