/*
 * Writes an empty XML element, keeping one shared instance per namespace and name through tdasu.
 */
using System.Xml;

namespace privaria {
	internal class EmptyElementName : bgwro {
		
		public static EmptyElementName GetOrCreate(string name, string ns) {
			// The lookup key joins namespace and name with a slash, so "urn:a" and "b" give
			// "urn:a/b".
			EmptyElementName result = tdasu.ogado<EmptyElementName>(ns + "/" + name);
			if (result == null) {
				result = new EmptyElementName(name, ns);
				tdasu.gnddd(result);
			}
			return result;
		}

		public EmptyElementName(string name, string ns) : base(name, ns) {
		}

		public void WriteTo(XmlWriter writer, xhdaw context) {
			// A null tacyf writes nothing; otherwise it emits an empty element in namespace olzto,
			// with a prefix derived from olzto.
			if (this.tacyf != null) {
				writer.WriteStartElement(kfbev.fwghd(this.olzto), this.tacyf, this.olzto);
			}
			if (this.tacyf != null) {
				writer.WriteEndElement();
			}
		}
    }
}
