/*
 * Writes a request that updates one item to an XmlWriter. The serializer is shared in zisuh under
 * namespace + "/" + element name. It opens its element when zimpc is set and writes the inherited
 * part through a nameless gfgof serializer. It then writes ItemId, an Updates list, an Attachments
 * list and an optional MakeItemImmutable flag, in that order. List entries are sent to per-type
 * serializers, chosen by exact runtime type.
 */
namespace xxeeh {
	using Rebex.Net;
	
	using System.Xml;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	
	using Prefixes = xxeeh.iipxd;
	
	internal class ItemUpdatesRequestSerializer : sqdeb<hxxpk> {
		private gfgof baseSerializer;
		
		private rnnuv itemIdSerializer;
		
		private caakq appendToItemFieldSerializer;
		
		private wuoqx deleteItemFieldSerializer;
		
		private pxooi setItemFieldSerializer;
		
		private bkbot itemAttachmentSerializer;
		
		private trhyz fileAttachmentSerializer;
		
		public static ItemUpdatesRequestSerializer GetOrCreate(string elementName, string xmlNamespace) {
			// The key has the form namespace + "/" + name. If nothing is found, one instance is
			// built and registered for reuse.
			ItemUpdatesRequestSerializer serializer = zisuh.wrqqn<ItemUpdatesRequestSerializer>((xmlNamespace + ("/" + elementName)));
			while ((serializer == null)) {
				serializer = new ItemUpdatesRequestSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		
		public ItemUpdatesRequestSerializer(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace) {
			this.baseSerializer = gfgof.sjzqy(null, xmlNamespace);
		}
		
		public override void mrrhq(System.Xml.XmlWriter writer, hxxpk value) {
			string currentElementName = this.zimpc;
			bool isAnonymous = false;
			if ((currentElementName == null)) {
				isAnonymous = true;
			}
			if ((isAnonymous == false)) {
				writer.WriteStartElement(Prefixes.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}
			this.baseSerializer.vxjfp(writer, value);
			// This ItemId goes in the messages namespace, unlike the list children below, which go
			// in the types namespace.
			if ((value.wwhcc != null)) {
				this.itemIdSerializer = rnnuv.wlalw("ItemId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.itemIdSerializer.mrrhq(writer, value.wwhcc);
			}
			// A null jjwpg leaves out Updates, while an empty array writes an empty wrapper.
			if ((value.jjwpg != null)) {
				writer.WriteStartElement("m", "Updates", "http://schemas.microsoft.com/exchange/services/2006/messages");
				ixiip[] updates = value.jjwpg;
				for (int i = 0; (i < updates.Length); i = (i + 1)) {
					ixiip update = updates[i];
					// There are three update kinds, matched by exact type. Any other type,
					// including a subtype, writes nothing, and a null entry throws at GetType.
					if ((update.GetType() == typeof(coxou))) {
						this.appendToItemFieldSerializer = caakq.tpqiq("AppendToItemField", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.appendToItemFieldSerializer.mrrhq(writer, ((coxou)(update)));
					}
					if ((update.GetType() == typeof(mzxoc))) {
						this.deleteItemFieldSerializer = wuoqx.znalg("DeleteItemField", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.deleteItemFieldSerializer.mrrhq(writer, ((mzxoc)(update)));
					}
					if ((update.GetType() == typeof(zrmxo))) {
						this.setItemFieldSerializer = pxooi.bvimh("SetItemField", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.setItemFieldSerializer.mrrhq(writer, ((zrmxo)(update)));
					}
				}
				writer.WriteEndElement();
			}
			// Attachments is handled independently of Updates and always follows it. The null and
			// empty rules are the same, and there are two attachment kinds.
			if ((value.ikrtv != null)) {
				writer.WriteStartElement("m", "Attachments", "http://schemas.microsoft.com/exchange/services/2006/messages");
				gbfly[] attachments = value.ikrtv;
				for (int j = 0; (j < attachments.Length); j = (j + 1)) {
					gbfly attachment = attachments[j];
					if ((attachment.GetType() == typeof(wxxaq))) {
						this.itemAttachmentSerializer = bkbot.vjtuy("ItemAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.itemAttachmentSerializer.mrrhq(writer, ((wxxaq)(attachment)));
					}
					if ((attachment.GetType() == typeof(iqkxu))) {
						this.fileAttachmentSerializer = trhyz.zktig("FileAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.fileAttachmentSerializer.mrrhq(writer, ((iqkxu)(attachment)));
					}
				}
				writer.WriteEndElement();
			}
			// MakeItemImmutable is written only when suwju is true. It passes psgpe.yshws, where
			// every other option in these serializers passes psgpe.bsajy.
			if ((value.suwju != false)) {
				ylrii.qazrt(writer, value.jgdxs, "MakeItemImmutable", "http://schemas.microsoft.com/exchange/services/2006/messages", 
						psgpe.yshws);
			}
			if ((this.zimpc != null)) {
				writer.WriteEndElement();
			}
		}
	}
}
