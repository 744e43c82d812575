/*
 * Writes update-item and create-item request objects to an XmlWriter. Each serializer is shared
 * through zisuh under namespace + "/" + element name. mrrhq opens an element only when zimpc is
 * non-null, writes the inherited part through a nameless gfgof serializer, then writes its own
 * children in a fixed order and closes what it opened. Scalar options are written through ylrii.
 * Folder ids, item changes and items are handed to other serializers, which are fetched by element
 * name and namespace where they are used.
 */
namespace xxeeh {
	using Rebex.Net;
	
	using System.Xml;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	
	using Prefixes = xxeeh.iipxd;
	
	internal class UpdateItemRequestSerializer : sqdeb<sxmuw> {
		private gfgof baseSerializer;
		
		private apwhh savedItemFolderIdSerializer;
		
		private nwald itemChangeSerializer;
		
		public static UpdateItemRequestSerializer GetOrCreate(string elementName, string xmlNamespace) {
			// If no instance is found, the loop runs once. It builds the serializer and registers
			// it, so later calls with the same key reuse it.
			UpdateItemRequestSerializer serializer = zisuh.wrqqn<UpdateItemRequestSerializer>((xmlNamespace + ("/" + elementName)));
			while ((serializer == null)) {
				serializer = new UpdateItemRequestSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		
		public UpdateItemRequestSerializer(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace) {
			this.baseSerializer = gfgof.sjzqy(null, xmlNamespace);
		}
		
		public override void mrrhq(System.Xml.XmlWriter writer, sxmuw value) {
			// The element is opened only for a named serializer. The final WriteEndElement checks
			// the same zimpc, so the tags balance.
			string currentElementName = this.zimpc;
			bool isAnonymous = false;
			if ((currentElementName == null)) {
				isAnonymous = true;
			}
			if ((isAnonymous == false)) {
				writer.WriteStartElement(Prefixes.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}
			this.baseSerializer.vxjfp(writer, value);
			// ConflictResolution has no gating flag and is written on every call. Each option
			// after it is written only when its paired boolean on value is true.
			ylrii.rjvsn(writer, value.adxhp, "ConflictResolution", "http://schemas.microsoft.com/exchange/services/2006/messages", 
					psgpe.bsajy);
			// ohrac gates hcron: when ohrac is false, MessageDisposition is left out whatever
			// hcron holds.
			if ((value.ohrac != false)) {
				ylrii.rjvsn(writer, value.hcron, "MessageDisposition", "http://schemas.microsoft.com/exchange/services/2006/messages", 
						psgpe.bsajy);
			}
			if ((value.xgiaz != false)) {
				ylrii.rjvsn(writer, value.ljyex, "SendMeetingInvitationsOrCancellations", "http://schemas.microsoft.com/exchange/services/2006/messages", 
						psgpe.bsajy);
			}
			// SuppressReadReceipts is written with qazrt rather than rjvsn, unlike the options
			// before it.
			if ((value.bocbs != false)) {
				ylrii.qazrt(writer, value.rmjjd, "SuppressReadReceipts", "http://schemas.microsoft.com/exchange/services/2006/messages", 
						psgpe.bsajy);
			}
			if ((value.kdixu != null)) {
				this.savedItemFolderIdSerializer = apwhh.swmnw("SavedItemFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.savedItemFolderIdSerializer.mrrhq(writer, value.kdixu);
			}
			// A null josjl leaves out ItemChanges, while an empty array writes an empty wrapper.
			// Each ItemChange child is in the types namespace.
			if ((value.josjl != null)) {
				writer.WriteStartElement("m", "ItemChanges", "http://schemas.microsoft.com/exchange/services/2006/messages");
				afodv[] itemChanges = value.josjl;
				for (int i = 0; (i < itemChanges.Length); i = (i + 1)) {
					afodv itemChange = itemChanges[i];
					this.itemChangeSerializer = nwald.vpuro("ItemChange", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.itemChangeSerializer.mrrhq(writer, itemChange);
				}
				writer.WriteEndElement();
			}
			if ((this.zimpc != null)) {
				writer.WriteEndElement();
			}
		}
	}
	
	internal class CreateItemRequestSerializer : sqdeb<ojuwv> {
		private gfgof baseSerializer;
		
		private apwhh savedItemFolderIdSerializer;
		
		private jteyy itemsSerializer;
		
		public static CreateItemRequestSerializer GetOrCreate(string elementName, string xmlNamespace) {
			CreateItemRequestSerializer serializer = zisuh.wrqqn<CreateItemRequestSerializer>((xmlNamespace + ("/" + elementName)));
			while ((serializer == null)) {
				serializer = new CreateItemRequestSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		
		public CreateItemRequestSerializer(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace) {
			this.baseSerializer = gfgof.sjzqy(null, xmlNamespace);
		}
		
		public override void mrrhq(System.Xml.XmlWriter writer, ojuwv value) {
			string currentElementName = this.zimpc;
			bool isAnonymous = false;
			if ((currentElementName == null)) {
				isAnonymous = true;
			}
			if ((isAnonymous == false)) {
				writer.WriteStartElement(Prefixes.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}
			this.baseSerializer.vxjfp(writer, value);
			// Every option here is gated. A value with uhrix and rypnf false and with null zfutk
			// and zinch produces only the element and its inherited content.
			if ((value.uhrix != false)) {
				ylrii.rjvsn(writer, value.wtqye, "MessageDisposition", "http://schemas.microsoft.com/exchange/services/2006/messages", 
						psgpe.bsajy);
			}
			if ((value.rypnf != false)) {
				ylrii.rjvsn(writer, value.dixwc, "SendMeetingInvitations", "http://schemas.microsoft.com/exchange/services/2006/messages", 
						psgpe.bsajy);
			}
			if ((value.zfutk != null)) {
				this.savedItemFolderIdSerializer = apwhh.swmnw("SavedItemFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.savedItemFolderIdSerializer.mrrhq(writer, value.zfutk);
			}
			if ((value.zinch != null)) {
				// The whole Items value goes to the jteyy serializer under the element name Items;
				// no loop runs here.
				this.itemsSerializer = jteyy.xvfvp("Items", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.itemsSerializer.mrrhq(writer, value.zinch);
			}
			if ((this.zimpc != null)) {
				writer.WriteEndElement();
			}
		}
	}
}
