/*
 * Writes folder-update and folder-transfer request objects as XML through an XmlWriter. Each class
 * is an sqdeb subclass whose mrrhq opens an element only when zimpc is set, writes the inherited
 * part of the value through a nameless gfgof serializer, then writes its own children, and closes
 * what it opened. Instances are shared: GetOrCreate looks one up in zisuh under the key namespace
 * + "/" + element name, and builds and registers one if none is found.
 * DerivedFolderTransferRequestSerializer adds no children of its own; it hands the whole value to
 * a nameless FolderTransferRequestSerializer, so the two together emit a single element.
 */
namespace xxeeh {
	using Rebex.Net;
	
	using System.Xml;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	
	using Prefixes = xxeeh.iipxd;
	
	internal class UpdateFolderRequestSerializer : sqdeb<bzfsn> {
		private gfgof baseSerializer;
		
		private nxjvx folderChangeSerializer;
		
		/// <summary>
		/// The cache key is the namespace, a slash, then the element name. For namespace "urn:a"
		/// and element "X" it is "urn:a/X"; a null element name gives "urn:a/", because C#
		/// concatenation treats null as empty. When no instance is found, the loop body runs once,
		/// since the constructor never yields null.
		/// </summary>
		public static UpdateFolderRequestSerializer GetOrCreate(string elementName, string xmlNamespace) {
			UpdateFolderRequestSerializer serializer = zisuh.wrqqn<UpdateFolderRequestSerializer>((xmlNamespace + ("/" + elementName)));
			while ((serializer == null)) {
				serializer = new UpdateFolderRequestSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		
		public UpdateFolderRequestSerializer(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace) {
			// This base serializer has a null name, so it writes only the inherited content inside
			// the element this class opens, not an element of its own.
			this.baseSerializer = gfgof.sjzqy(null, xmlNamespace);
		}
		
		public override void mrrhq(System.Xml.XmlWriter writer, bzfsn value) {
			// A null zimpc means the content goes straight into whatever element the caller has
			// open. The closing check at the end tests the same field, so start and end tags stay
			// paired.
			string currentElementName = this.zimpc;
			bool isAnonymous = false;
			if ((currentElementName == null)) {
				isAnonymous = true;
			}
			if ((isAnonymous == false)) {
				writer.WriteStartElement(Prefixes.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}
			// Inherited content is written first, so it comes before FolderChanges in the output.
			this.baseSerializer.vxjfp(writer, value);
			// A null wewon leaves FolderChanges out entirely. An empty array still writes an empty
			// FolderChanges element.
			if ((value.wewon != null)) {
				writer.WriteStartElement("m", "FolderChanges", "http://schemas.microsoft.com/exchange/services/2006/messages");
				fulam[] folderChanges = value.wewon;
				for (int i = 0; (i < folderChanges.Length); i = (i + 1)) {
					fulam folderChange = folderChanges[i];
					// Each change is written as a FolderChange element in the types namespace,
					// nested inside the wrapper, which is in the messages namespace.
					this.folderChangeSerializer = nxjvx.axlyz("FolderChange", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.folderChangeSerializer.mrrhq(writer, folderChange);
				}
				writer.WriteEndElement();
			}
			if ((this.zimpc != null)) {
				writer.WriteEndElement();
			}
		}
	}
	
	internal class FolderTransferRequestSerializer : sqdeb<qrwga> {
		private gfgof baseSerializer;
		
		private apwhh toFolderIdSerializer;
		
		private mhbms folderIdSerializer;
		
		private hirnf distinguishedFolderIdSerializer;
		
		public static FolderTransferRequestSerializer GetOrCreate(string elementName, string xmlNamespace) {
			FolderTransferRequestSerializer serializer = zisuh.wrqqn<FolderTransferRequestSerializer>((xmlNamespace + ("/" + elementName)));
			while ((serializer == null)) {
				serializer = new FolderTransferRequestSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		
		public FolderTransferRequestSerializer(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace) {
			this.baseSerializer = gfgof.sjzqy(null, xmlNamespace);
		}
		
		public override void mrrhq(System.Xml.XmlWriter writer, qrwga value) {
			string currentElementName = this.zimpc;
			bool isAnonymous = false;
			if ((currentElementName == null)) {
				isAnonymous = true;
			}
			if ((isAnonymous == false)) {
				writer.WriteStartElement(Prefixes.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}
			this.baseSerializer.vxjfp(writer, value);
			// ToFolderId is written only when set, and always before FolderIds.
			if ((value.fxukv != null)) {
				this.toFolderIdSerializer = apwhh.swmnw("ToFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.toFolderIdSerializer.mrrhq(writer, value.fxukv);
			}
			if ((value.rbkff != null)) {
				writer.WriteStartElement("m", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				xyjsa[] folderIds = value.rbkff;
				for (int i = 0; (i < folderIds.Length); i = (i + 1)) {
					xyjsa folderId = folderIds[i];
					// Each test compares the exact runtime type, so at most one branch matches an
					// entry. An entry of any other type, including a subtype of ckbux or acwrv,
					// writes nothing, and a null entry throws at GetType.
					if ((folderId.GetType() == typeof(ckbux))) {
						this.folderIdSerializer = mhbms.dizoi("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.folderIdSerializer.mrrhq(writer, ((ckbux)(folderId)));
					}
					if ((folderId.GetType() == typeof(acwrv))) {
						this.distinguishedFolderIdSerializer = hirnf.ojeet("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.distinguishedFolderIdSerializer.mrrhq(writer, ((acwrv)(folderId)));
					}
				}
				writer.WriteEndElement();
			}
			if ((this.zimpc != null)) {
				writer.WriteEndElement();
			}
		}
	}
	
	internal class DerivedFolderTransferRequestSerializer : sqdeb<yhbda> {
		private FolderTransferRequestSerializer transferSerializer;
		
		public static DerivedFolderTransferRequestSerializer GetOrCreate(string elementName, string xmlNamespace) {
			DerivedFolderTransferRequestSerializer serializer = zisuh.wrqqn<DerivedFolderTransferRequestSerializer>((xmlNamespace + ("/" + elementName)));
			while ((serializer == null)) {
				serializer = new DerivedFolderTransferRequestSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		
		public DerivedFolderTransferRequestSerializer(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace) {
			// This nameless transfer serializer is looked up once here. Because its name is null,
			// its own cache key is the namespace followed by "/".
			this.transferSerializer = FolderTransferRequestSerializer.GetOrCreate(null, xmlNamespace);
		}
		
		public override void mrrhq(System.Xml.XmlWriter writer, yhbda value) {
			string currentElementName = this.zimpc;
			bool isAnonymous = false;
			if ((currentElementName == null)) {
				isAnonymous = true;
			}
			if ((isAnonymous == false)) {
				writer.WriteStartElement(Prefixes.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}
			// All content, including the inherited gfgof part, comes from the transfer serializer,
			// which is called with value as a qrwga. It opens no element of its own because its
			// name is null.
			this.transferSerializer.mrrhq(writer, value);
			if ((this.zimpc != null)) {
				writer.WriteEndElement();
			}
		}
	}
}
