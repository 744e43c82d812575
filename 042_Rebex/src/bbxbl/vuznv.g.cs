using System;
using System.Xml;

namespace bbxbl {
	internal class vuznv:kiewt {

		#region Factory method
		
		public static vuznv pmjly(String name, String ns) {
			vuznv element = nmyjr.mkpmo<vuznv>(ns + "/" + name);
			if (element == null) {
				element = new vuznv(name, ns);
				nmyjr.gzikk(element);
			}
			return element;
		}
		#endregion

		// constructor
		public vuznv(String name, String ns):base(name, ns) {
		}

		// ------------------------------------------------
		// Serializing

		public void axgxw(XmlWriter writer, envvu context) {
			if (audfx != null) {
				writer.WriteStartElement(qzghv.zawau(xblkb), audfx, xblkb);
			}
			if (audfx != null) {
				writer.WriteEndElement();
			}
		}
	}
}
