/*
 * Writes a get-item request object to an XmlWriter. The serializer is shared in zisuh under
 * namespace + "/" + element name. It opens its element when zimpc is non-null and writes the
 * inherited part through a nameless gfgof serializer. It then writes an optional ItemShape and an
 * ItemIds list, sending each id to one of four serializers chosen by its exact runtime type.
 */
namespace xxeeh {
	using Rebex.Net;
	
	using System.Xml;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	
	using Prefixes = xxeeh.iipxd;
	
	internal class GetItemRequestSerializer : sqdeb<agcuq> {
		private gfgof baseSerializer;
		
		private escll itemShapeSerializer;
		
		private dxgpq occurrenceItemIdSerializer;
		
		private ltmxb recurringMasterItemIdSerializer;
		
		private euppz recurringMasterItemIdRangesSerializer;
		
		private rnnuv itemIdSerializer;
		
		public static GetItemRequestSerializer GetOrCreate(string elementName, string xmlNamespace) {
			// The key has the form namespace + "/" + name. If nothing is found, one instance is
			// built and registered for reuse.
			GetItemRequestSerializer serializer = zisuh.wrqqn<GetItemRequestSerializer>((xmlNamespace + ("/" + elementName)));
			while ((serializer == null)) {
				serializer = new GetItemRequestSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		
		public GetItemRequestSerializer(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace) {
			this.baseSerializer = gfgof.sjzqy(null, xmlNamespace);
		}
		
		public override void mrrhq(System.Xml.XmlWriter writer, agcuq value) {
			string currentElementName = this.zimpc;
			bool isAnonymous = false;
			if ((currentElementName == null)) {
				isAnonymous = true;
			}
			if ((isAnonymous == false)) {
				writer.WriteStartElement(Prefixes.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}
			this.baseSerializer.vxjfp(writer, value);
			// ItemShape is written only when rdpde is set, and always before ItemIds.
			if ((value.rdpde != null)) {
				this.itemShapeSerializer = escll.gxsks("ItemShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.itemShapeSerializer.mrrhq(writer, value.rdpde);
			}
			if ((value.mwxzx != null)) {
				// A null mwxzx leaves out ItemIds, while an empty array writes an empty wrapper.
				writer.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				ypsqv[] itemIds = value.mwxzx;
				for (int i = 0; (i < itemIds.Length); i = (i + 1)) {
					ypsqv itemId = itemIds[i];
					// These are the same four id types as in the delete request, but tested in a
					// different order. The order does not change the output, because exact type
					// equality lets at most one test match. Other types write nothing, and a null
					// entry throws at GetType.
					if ((itemId.GetType() == typeof(fkivq))) {
						this.occurrenceItemIdSerializer = dxgpq.zjovo("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.occurrenceItemIdSerializer.mrrhq(writer, ((fkivq)(itemId)));
					}
					if ((itemId.GetType() == typeof(rurby))) {
						this.recurringMasterItemIdSerializer = ltmxb.ptljf("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.recurringMasterItemIdSerializer.mrrhq(writer, ((rurby)(itemId)));
					}
					if ((itemId.GetType() == typeof(dtbdk))) {
						this.recurringMasterItemIdRangesSerializer = euppz.tjckx("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.recurringMasterItemIdRangesSerializer.mrrhq(writer, ((dtbdk)(itemId)));
					}
					if ((itemId.GetType() == typeof(rollb))) {
						this.itemIdSerializer = rnnuv.wlalw("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.itemIdSerializer.mrrhq(writer, ((rollb)(itemId)));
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
