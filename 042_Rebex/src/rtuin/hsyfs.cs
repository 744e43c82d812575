/*
 * Writes an XML element holding up to three lists after the attributes: ContactIds and GroupIds,
 * whose entries are item identifiers of four possible kinds, then ExtendedProperties. Each list
 * that is not null gets a wrapper element with prefix "m" in the messages namespace, while each
 * entry's serializer is given the types namespace. yzdoz returns the instance wdrjs holds for
 * "namespace/name" or builds and registers one.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
namespace rtuin {
	internal class hsyfs : fsdzc<qrfsk> {
		// Fields /////////////////////////////////////////////////////////////

		private bpjhc attributeSerializer = null;
		/// <summary>
		/// These serializer fields are reassigned inside the loops for every matching entry, not
		/// set once in the constructor.
		/// </summary>
		private ubeal recurringMasterItemIdSerializer = null;
		private ntjjc recurringMasterItemIdRangesSerializer = null;
		private stewn itemIdSerializer = null;
		private syywr occurrenceItemIdSerializer = null;
		private phlui extendedPropertySerializer = null;

		// Static methods /////////////////////////////////////////////////////

		public static hsyfs yzdoz(string name, string xmlNamespace) {
			hsyfs ns = (wdrjs.pbdvx<hsyfs>(xmlNamespace+"/"+name));
			if (ns==null) {
				ns = new hsyfs(name, xmlNamespace);
				wdrjs.qcusm(ns);
			}
			return ns;
		}
	

		// Constructor ////////////////////////////////////////////////////////

		public hsyfs(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			attributeSerializer = bpjhc.ppsao(null, xmlNamespace);
		}


		// Methods ////////////////////////////////////////////////////////////

		public override void yybsn(System.Xml.XmlWriter p0, qrfsk p1) {
		// check if we need to write element name
			if (roqst != null) p0.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
		// Attributes
			attributeSerializer.dresv(p0, p1);
		// Elements
			// Array
			if(p1.rtnuw != null) {
				// add prefix and namespace
				p0.WriteStartElement("m", "ContactIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				// Entries are matched by exact runtime type, so an instance of a subclass of these
				// four types, or of any other type, writes nothing, and a null entry throws at
				// GetType. An empty list still yields an empty ContactIds element.
				foreach(pydri itemId in p1.rtnuw) {
					// Choice
					if (itemId.GetType()==typeof(gghrk)) {
						recurringMasterItemIdSerializer = ubeal.ibkcf("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						recurringMasterItemIdSerializer.yybsn(p0, ((gghrk)(object)itemId));
					}
					// Choice
					if (itemId.GetType()==typeof(rkais)) {
						recurringMasterItemIdRangesSerializer = ntjjc.nykvu("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
						recurringMasterItemIdRangesSerializer.yybsn(p0, ((rkais)(object)itemId));
					}
					// Choice
					if (itemId.GetType()==typeof(atauj)) {
						itemIdSerializer = stewn.aexij("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						itemIdSerializer.yybsn(p0, ((atauj)(object)itemId));
					}
					// Choice
					if (itemId.GetType()==typeof(kzpjq)) {
						occurrenceItemIdSerializer = syywr.ngdfx("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						occurrenceItemIdSerializer.yybsn(p0, ((kzpjq)(object)itemId));
					}
				}
				// Closes the ContactIds wrapper opened before the loop; it has to come before the
				// GroupIds wrapper starts, or that wrapper would nest inside it.
				p0.WriteEndElement();
			}
			// Array
			if(p1.avsrx != null) {
				// add prefix and namespace
				p0.WriteStartElement("m", "GroupIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				// The branches are tested in a different order than in the ContactIds loop, but
				// exact type checks cannot overlap, so each entry matches at most one branch and
				// produces the same output either way.
				foreach(pydri itemId in p1.avsrx) {
					// Choice
					if (itemId.GetType()==typeof(rkais)) {
						recurringMasterItemIdRangesSerializer = ntjjc.nykvu("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
						recurringMasterItemIdRangesSerializer.yybsn(p0, ((rkais)(object)itemId));
					}
					// Choice
					if (itemId.GetType()==typeof(kzpjq)) {
						occurrenceItemIdSerializer = syywr.ngdfx("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						occurrenceItemIdSerializer.yybsn(p0, ((kzpjq)(object)itemId));
					}
					// Choice
					if (itemId.GetType()==typeof(gghrk)) {
						recurringMasterItemIdSerializer = ubeal.ibkcf("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						recurringMasterItemIdSerializer.yybsn(p0, ((gghrk)(object)itemId));
					}
					// Choice
					if (itemId.GetType()==typeof(atauj)) {
						itemIdSerializer = stewn.aexij("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						itemIdSerializer.yybsn(p0, ((atauj)(object)itemId));
					}
				}
				p0.WriteEndElement();
			}
			// Array
			if(p1.qqacc != null) {
				// add prefix and namespace
				p0.WriteStartElement("m", "ExtendedProperties", "http://schemas.microsoft.com/exchange/services/2006/messages");
				// Extended properties need no type dispatch: every entry goes through the same
				// serializer, fetched again for each entry.
				foreach(njurl extendedProperty in p1.qqacc) {
					extendedPropertySerializer = phlui.drubt("ExtendedProperty", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedPropertySerializer.yybsn(p0, extendedProperty);
				}
				p0.WriteEndElement();
			}
		// close tag

			if (roqst != null) p0.WriteEndElement();
		}
	}
}
