/*
 * Writes an XML element with a single boolean child, ImListMigrationCompleted, after the
 * attributes. vjosm fetches an instance from wdrjs by the key namespace plus "/" plus name, and on
 * a miss creates and registers one. Both the start and end tags depend on roqst, so they are
 * written together or not at all.
 */
using System.Xml;
using System.Xml.Serialization;
namespace rtuin {
	internal class jzytn : fsdzc<mcboc> {
		// Fields /////////////////////////////////////////////////////////////

		private bpjhc attributeSerializer = null;
	

		// Static methods /////////////////////////////////////////////////////

		public static jzytn vjosm(string name, string xmlNamespace) {
			// For name "A" in namespace "n" the lookup key is "n/A".
			jzytn ns = (wdrjs.pbdvx<jzytn>(xmlNamespace+"/"+name));
			if (ns==null) {
				ns = new jzytn(name, xmlNamespace);
				wdrjs.qcusm(ns);
			}
			return ns;
		}
	

		// Constructor ////////////////////////////////////////////////////////

		public jzytn(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			attributeSerializer = bpjhc.ppsao(null, xmlNamespace);
		}


		// Methods ////////////////////////////////////////////////////////////

		public override void yybsn(System.Xml.XmlWriter p0, mcboc p1) {
		// check if we need to write element name
			if (roqst != null) p0.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
		// Attributes
			attributeSerializer.dresv(p0, p1);
		// Elements
			// Bool
			vjliv.eycbg(p0, p1.zlugo,"ImListMigrationCompleted","http://schemas.microsoft.com/exchange/services/2006/messages",esjpg.auifx);
		// close tag

			if (roqst != null) p0.WriteEndElement();
		}
	}
}
