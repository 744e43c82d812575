/*
 * Writes one object as XML: its attributes, ImAddress and DisplayName string children, then a
 * GroupId child when that value is set, all in the messages namespace. The start and end tags are
 * both guarded by the same roqst check, so when roqst is null the content goes into whatever
 * element the caller has open. rgnae consults the wdrjs lookup before constructing an instance.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
namespace rtuin {
	internal class acxjc : fsdzc<eplwu> {
		// Fields /////////////////////////////////////////////////////////////

		private bpjhc attributeSerializer = null;
		private stewn groupIdSerializer = null;

		// Static methods /////////////////////////////////////////////////////

		public static acxjc rgnae(string name, string xmlNamespace) {
			// The key joins namespace and name with a slash, so name "A" in namespace "n" gives
			// "n/A".
			acxjc ns = (wdrjs.pbdvx<acxjc>(xmlNamespace+"/"+name));
			if (ns==null) {
				ns = new acxjc(name, xmlNamespace);
				wdrjs.qcusm(ns);
			}
			return ns;
		}
	

		// Constructor ////////////////////////////////////////////////////////

		public acxjc(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			attributeSerializer = bpjhc.ppsao(null, xmlNamespace);
		}


		// Methods ////////////////////////////////////////////////////////////

		public override void yybsn(System.Xml.XmlWriter p0, eplwu p1) {
		// check if we need to write element name
			if (roqst != null) p0.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
		// Attributes
			attributeSerializer.dresv(p0, p1);
		// Elements
			// String
			vjliv.vlxbk(p0, p1.ylesv, "ImAddress", "http://schemas.microsoft.com/exchange/services/2006/messages",esjpg.auifx);
			// String
			vjliv.vlxbk(p0, p1.bkhdx, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/messages",esjpg.auifx);
			// Elements
			if(p1.xrpcw != null) {
				// Fetched again on every call that has a group id, overwriting the field; a null
				// value writes no GroupId element.
				groupIdSerializer = stewn.aexij("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				groupIdSerializer.yybsn(p0, p1.xrpcw);
			}
		// close tag

			if (roqst != null) p0.WriteEndElement();
		}
	}
}
