/*
 * Returns one cached ElementType per base-type and name pair, creating and registering it on first
 * request, and writes it as an empty XML element.
 */
using System.CodeDom;
using System.Xml;
using System.Xml.Serialization;

namespace tvjhw {
	internal class ElementType : nqxhk {

		public static ElementType GetOrCreate(string name, string inheritsFrom) {
			// Key is "base/name", e.g. "B/Item"; a null base gives "/Item".
			var key = inheritsFrom + "/" + name;
			var type = fukho.sxcap<ElementType>(key);
			if (type == null) {
				type = new ElementType(name, inheritsFrom);
				fukho.wnxxe(type);
			}
			return type;
		}

		public ElementType(string name, string inheritsFrom) : base(name, inheritsFrom) {}

		public void WriteValue(XmlWriter writer, oxhtg value) {
			// Writes an empty element only when qmhtt is set; otherwise nothing is written.
			if (this.qmhtt != null)
				writer.WriteStartElement(roiif.cjvmw(this.zksod), this.qmhtt, this.zksod);

			if (this.qmhtt != null)
				writer.WriteEndElement();
		}
	}

}
