/*
 * Writes an XML element with optional ContactId and GroupId children after the attributes, each
 * omitted when its value is null. pxaoz returns the instance wdrjs finds for the namespace and
 * name joined by a slash, or builds and registers one; the enclosing tags are written only when
 * roqst is set.
 */
using System.Xml;
using System.Xml.Serialization;
namespace rtuin {
	internal class vfxhz : fsdzc<mwbxa> {
		// Fields /////////////////////////////////////////////////////////////

		private bpjhc attributeSerializer = null;
		/// <summary>
		/// Both children use this field, so during a call it holds the ContactId serializer and
		/// then the GroupId one.
		/// </summary>
		private stewn idSerializer = null;

		// Static methods /////////////////////////////////////////////////////

		public static vfxhz pxaoz(string name, string xmlNamespace) {
			vfxhz ns = (wdrjs.pbdvx<vfxhz>(xmlNamespace+"/"+name));
			if (ns==null) {
				ns = new vfxhz(name, xmlNamespace);
				wdrjs.qcusm(ns);
			}
			return ns;
		}
	

		// Constructor ////////////////////////////////////////////////////////

		public vfxhz(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			attributeSerializer = bpjhc.ppsao(null, xmlNamespace);
		}


		// Methods ////////////////////////////////////////////////////////////

		public override void yybsn(System.Xml.XmlWriter p0, mwbxa p1) {
		// check if we need to write element name
			if (roqst != null) p0.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
		// Attributes
			attributeSerializer.dresv(p0, p1);
		// Elements
			// Elements
			if(p1.wpydo != null) {
				idSerializer = stewn.aexij("ContactId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				idSerializer.yybsn(p0, p1.wpydo);
			}
			// Elements
			if(p1.lmdoo != null) {
				idSerializer = stewn.aexij("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				idSerializer.yybsn(p0, p1.lmdoo);
			}
		// close tag

			if (roqst != null) p0.WriteEndElement();
		}
	}
}
