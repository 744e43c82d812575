/*
 * Writes a delete-item request object to an XmlWriter. It writes an optional element named by
 * zimpc, then the inherited content through a nameless gfgof serializer, then DeleteType and any
 * flagged options through ylrii, and finally an ItemIds list. The serializer is shared in zisuh
 * under namespace + "/" + element name. Each ItemIds entry is sent to one of four id serializers,
 * chosen by its exact runtime type.
 */
namespace xxeeh {
	using Rebex.Net;
	
	using System.Xml;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	
	using Prefixes = xxeeh.iipxd;
	
	internal class DeleteItemRequestSerializer : sqdeb<fwtbb> {
		private gfgof baseSerializer;
		
		private dxgpq occurrenceItemIdSerializer;
		
		private rnnuv itemIdSerializer;
		
		private ltmxb recurringMasterItemIdSerializer;
		
		private euppz recurringMasterItemIdRangesSerializer;
		
		public static DeleteItemRequestSerializer GetOrCreate(string elementName, string xmlNamespace) {
			// The key has the form namespace + "/" + name. If nothing is found, one instance is
			// built and registered for reuse.
			DeleteItemRequestSerializer serializer = zisuh.wrqqn<DeleteItemRequestSerializer>((xmlNamespace + ("/" + elementName)));
			while ((serializer == null)) {
				serializer = new DeleteItemRequestSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		
		public DeleteItemRequestSerializer(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace) {
			this.baseSerializer = gfgof.sjzqy(null, xmlNamespace);
		}
		
		public override void mrrhq(System.Xml.XmlWriter writer, fwtbb value) {
			string currentElementName = this.zimpc;
			bool isAnonymous = false;
			if ((currentElementName == null)) {
				isAnonymous = true;
			}
			if ((isAnonymous == false)) {
				writer.WriteStartElement(Prefixes.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}
			this.baseSerializer.vxjfp(writer, value);
			// DeleteType is always written. The three options that follow depend on popld, scrow
			// and yietb respectively.
			ylrii.rjvsn(writer, value.fyaec, "DeleteType", "http://schemas.microsoft.com/exchange/services/2006/messages", 
					psgpe.bsajy);
			if ((value.popld != false)) {
				ylrii.rjvsn(writer, value.qrjbz, "SendMeetingCancellations", "http://schemas.microsoft.com/exchange/services/2006/messages", 
						psgpe.bsajy);
			}
			if ((value.scrow != false)) {
				ylrii.rjvsn(writer, value.uzvps, "AffectedTaskOccurrences", "http://schemas.microsoft.com/exchange/services/2006/messages", 
						psgpe.bsajy);
			}
			// This option is written with qazrt, while the others use rjvsn.
			if ((value.yietb != false)) {
				ylrii.qazrt(writer, value.rezhc, "SuppressReadReceipts", "http://schemas.microsoft.com/exchange/services/2006/messages", 
						psgpe.bsajy);
			}
			if ((value.olcqh != null)) {
				// A null olcqh leaves out ItemIds, while an empty array writes an empty wrapper.
				// The children are in the types namespace.
				writer.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				ypsqv[] itemIds = value.olcqh;
				for (int i = 0; (i < itemIds.Length); i = (i + 1)) {
					ypsqv itemId = itemIds[i];
					// The tests use exact type equality, so at most one branch writes an entry. An
					// entry of any other type produces no output, and a null entry throws at
					// GetType.
					if ((itemId.GetType() == typeof(fkivq))) {
						this.occurrenceItemIdSerializer = dxgpq.zjovo("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.occurrenceItemIdSerializer.mrrhq(writer, ((fkivq)(itemId)));
					}
					if ((itemId.GetType() == typeof(rollb))) {
						this.itemIdSerializer = rnnuv.wlalw("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.itemIdSerializer.mrrhq(writer, ((rollb)(itemId)));
					}
					if ((itemId.GetType() == typeof(rurby))) {
						this.recurringMasterItemIdSerializer = ltmxb.ptljf("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.recurringMasterItemIdSerializer.mrrhq(writer, ((rurby)(itemId)));
					}
					if ((itemId.GetType() == typeof(dtbdk))) {
						this.recurringMasterItemIdRangesSerializer = euppz.tjckx("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.recurringMasterItemIdRangesSerializer.mrrhq(writer, ((dtbdk)(itemId)));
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
