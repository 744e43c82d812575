/*
 * Writes an XML element whose content is its attributes followed by an optional list of extended
 * properties. bprqp returns the instance wdrjs holds for "namespace/name", or builds and registers
 * one; the outer tags are written only when roqst is set.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
namespace rtuin {
	internal class zrmpw : fsdzc<wrrfj> {
		// Fields /////////////////////////////////////////////////////////////

		private bpjhc attributeSerializer = null;
		private phlui extendedPropertySerializer = null;

		// Static methods /////////////////////////////////////////////////////

		public static zrmpw bprqp(string name, string xmlNamespace) {
			zrmpw ns = (wdrjs.pbdvx<zrmpw>(xmlNamespace+"/"+name));
			if (ns==null) {
				ns = new zrmpw(name, xmlNamespace);
				wdrjs.qcusm(ns);
			}
			return ns;
		}
	

		// Constructor ////////////////////////////////////////////////////////

		public zrmpw(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			attributeSerializer = bpjhc.ppsao(null, xmlNamespace);
		}


		// Methods ////////////////////////////////////////////////////////////

		public override void yybsn(System.Xml.XmlWriter p0, wrrfj p1) {
		// check if we need to write element name
			if (roqst != null) p0.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
		// Attributes
			attributeSerializer.dresv(p0, p1);
		// Elements
			// Array
			if(p1.hbmxo != null) {
				// add prefix and namespace
				p0.WriteStartElement("m", "ExtendedProperties", "http://schemas.microsoft.com/exchange/services/2006/messages");
				// The list sits inside an ExtendedProperties wrapper with prefix "m" in the
				// messages namespace, while each entry's serializer gets the types namespace. A
				// null list writes no wrapper; an empty list writes an empty one.
				foreach(njurl extendedProperty in p1.hbmxo) {
					extendedPropertySerializer = phlui.drubt("ExtendedProperty", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedPropertySerializer.yybsn(p0, extendedProperty);
				}
				// Closes the wrapper before the outer end tag so the two elements stay properly
				// nested.
				p0.WriteEndElement();
			}
		// close tag

			if (roqst != null) p0.WriteEndElement();
		}
	}
}
