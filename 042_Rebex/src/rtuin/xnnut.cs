/*
 * Writes an XML element with an optional GroupId child followed by a NewDisplayName string child,
 * after the attributes. pnzwe fetches an instance from wdrjs by "namespace/name" or builds and
 * registers one, and the enclosing tags depend on roqst.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
namespace rtuin {
	internal class xnnut : fsdzc<fcxvv> {
		// Fields /////////////////////////////////////////////////////////////

		private bpjhc attributeSerializer = null;
		private stewn groupIdSerializer = null;

		// Static methods /////////////////////////////////////////////////////

		public static xnnut pnzwe(string name, string xmlNamespace) {
			// For name "A" in namespace "n" the key is "n/A".
			xnnut ns = (wdrjs.pbdvx<xnnut>(xmlNamespace+"/"+name));
			if (ns==null) {
				ns = new xnnut(name, xmlNamespace);
				wdrjs.qcusm(ns);
			}
			return ns;
		}
	

		// Constructor ////////////////////////////////////////////////////////

		public xnnut(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			attributeSerializer = bpjhc.ppsao(null, xmlNamespace);
		}


		// Methods ////////////////////////////////////////////////////////////

		public override void yybsn(System.Xml.XmlWriter p0, fcxvv p1) {
		// check if we need to write element name
			if (roqst != null) p0.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
		// Attributes
			attributeSerializer.dresv(p0, p1);
		// Elements
			// Elements
			if(p1.hxetx != null) {
				// Skipped when the group id is null, but NewDisplayName is still written
				// afterwards, so whenever both appear the order is GroupId then NewDisplayName.
				groupIdSerializer = stewn.aexij("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				groupIdSerializer.yybsn(p0, p1.hxetx);
			}
			// String
			vjliv.vlxbk(p0, p1.bhmza, "NewDisplayName", "http://schemas.microsoft.com/exchange/services/2006/messages",esjpg.auifx);
		// close tag

			if (roqst != null) p0.WriteEndElement();
		}
	}
}
