/*
 * Writes an empty XML element, sharing one instance per namespace and name.
 */
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using nuzqb = rzlhf.nuzqb;

namespace rzlhf {
	internal class EmptyElementType : onbmr {
		public static EmptyElementType GetOrCreate(string name, string ns) {
			// Lookup key is namespace, slash, name, e.g. "urn:a/Item".
			EmptyElementType a = nuzqb.tdwhs<EmptyElementType>(ns + "/" + name);
			if (a == null) {
				a = new EmptyElementType(name, ns);
				nuzqb.xvwvo(a);
			}

			return a;
		}

		public EmptyElementType(string name, string ns)
			: base(name, ns) {
		}

		public void Write(System.Xml.XmlWriter writer, rpofl context) {
			// Start and end are written back to back, or not at all when wmuap is null.
			if (wmuap != null) {
				writer.WriteStartElement(nmxhm.cmbnm(kkxnr), wmuap, kkxnr);
			}

			if (wmuap != null) {
				writer.WriteEndElement();
			}
		}
	}
}
