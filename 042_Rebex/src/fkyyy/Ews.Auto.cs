/*
 * Writes two kinds of values as XML in the Exchange Web Services types namespace. Each class comes
 * from a static factory that reuses the instance cached in cqupn under namespaceUri + "/" +
 * localName, and creates and registers a new one only when none is found. Each write method wraps
 * its output in a start element only when frvwx is non-null, and uses frvwx as that element's
 * local name.
 */
using System.Xml;
using winvmkmc;
namespace fkyyy {
	internal class irwho : uyiuc {

		/// <summary>
		/// Calling this with "a" and "urn:x" looks up the key "urn:x/a", so a second call with the
		/// same pair returns the first instance.
		/// </summary>
		public static irwho uqwej (string localName, string namespaceUri) {
			irwho obj = cqupn.wzbad<irwho>(namespaceUri + "/" + localName);
			if (obj == null) {
				obj = new irwho(localName, namespaceUri);
				cqupn.eboan(obj);
			}
			return obj;
		}

		public irwho (string localName, string namespaceUri) : base (localName, namespaceUri) {
		}

		public void usdkx(System.Xml.XmlWriter writer, oqqwr value) {
			if (frvwx != null) {
				writer.WriteStartElement(gnmnk.wcjdf(tiyxf), frvwx, tiyxf);
			}
			kcjez.ttift(writer, value.viwvh, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", bbfkb.csjao);
			if (frvwx != null) {
				writer.WriteEndElement();
			}
		}
	}
}
namespace fkyyy {
	internal class khaha : uyiuc {
		ogegt indexedFieldUriWriter;
		nsjjw extendedFieldUriWriter;
		pcrnh fieldUriWriter;

		public static khaha yulgh (string localName, string namespaceUri) {
			khaha obj = cqupn.wzbad<khaha>(namespaceUri + "/" + localName);
			if (obj == null) {
				obj = new khaha(localName, namespaceUri);
				cqupn.eboan(obj);
			}
			return obj;
		}

		public khaha (string localName, string namespaceUri) : base (localName, namespaceUri) {
		}

		public void yhcoc(System.Xml.XmlWriter writer, yqcfc value) {
			if (frvwx != null) {
				writer.WriteStartElement(gnmnk.wcjdf(tiyxf), frvwx, tiyxf);
			}
			if (value.jirfu != null) {
				// The branches compare exact runtime types, so a subclass of these types matches
				// none of them and writes nothing.
				if (value.jirfu.GetType() == typeof(dvvmk)) {
					indexedFieldUriWriter = ogegt.ihajt("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldUriWriter.rqjhw(writer, (dvvmk)(object)value.jirfu);
				}
				if (value.jirfu.GetType() == typeof(zrafb)) {
					extendedFieldUriWriter = nsjjw.knlxz("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldUriWriter.rqjhw(writer, (zrafb)(object)value.jirfu);
				}
				if (value.jirfu.GetType() == typeof(ailnp)) {
					fieldUriWriter = pcrnh.sanzy("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldUriWriter.rqjhw(writer, (ailnp)(object)value.jirfu);
				}
			}
			if (frvwx != null) {
				writer.WriteEndElement();
			}
		}
	}
}
