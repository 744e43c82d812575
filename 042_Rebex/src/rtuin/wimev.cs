/*
 * Writes an XML element containing only an optional GroupId child after its attributes; a null
 * value writes no child. vztkv reuses an instance found in wdrjs under "namespace/name" or
 * constructs and registers a new one, and the enclosing tags appear only when roqst is set.
 */
using System.Xml;
using System.Xml.Serialization;
namespace rtuin {
	internal class wimev : fsdzc<tmpoz> {
		// Fields /////////////////////////////////////////////////////////////

		private bpjhc attributeSerializer = null;
		private stewn groupIdSerializer = null;

		// Static methods /////////////////////////////////////////////////////

		public static wimev vztkv(string name, string xmlNamespace) {
			wimev ns = (wdrjs.pbdvx<wimev>(xmlNamespace+"/"+name));
			if (ns==null) {
				ns = new wimev(name, xmlNamespace);
				// Only an instance built after a failed lookup is registered.
				wdrjs.qcusm(ns);
			}
			return ns;
		}
	

		// Constructor ////////////////////////////////////////////////////////

		public wimev(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			attributeSerializer = bpjhc.ppsao(null, xmlNamespace);
		}


		// Methods ////////////////////////////////////////////////////////////

		public override void yybsn(System.Xml.XmlWriter p0, tmpoz p1) {
		// check if we need to write element name
			if (roqst != null) p0.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
		// Attributes
			attributeSerializer.dresv(p0, p1);
		// Elements
			// Elements
			if(p1.kxfxn != null) {
				// Fetched anew on each call that has a value; the field keeps only the latest one.
				groupIdSerializer = stewn.aexij("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				groupIdSerializer.yybsn(p0, p1.kxfxn);
			}
		// close tag

			if (roqst != null) p0.WriteEndElement();
		}
	}
}
