/*
 * Returns the registered instance for a name and namespace, creating and registering one on first
 * use, and writes an item's ocgiv value as an Exchange types StartDate element, optionally wrapped
 * in an outer element.
 */
using Rebex.Mail;
using System.Security;
using System.Xml;


namespace evzpv {
	internal class CalendarRenderedText : avhgl {
		public static CalendarRenderedText GetOrRegister(string name, string namespaceUri) {
			// The lookup key joins namespace and name with a slash, e.g. "ns/Name".
			CalendarRenderedText instance = egbnz.viroq<CalendarRenderedText>(namespaceUri + "/" + name);
			if (instance == null) {
				instance = new CalendarRenderedText(name, namespaceUri);
				egbnz.vlypd(instance);
			}
			return instance;
		}

		public CalendarRenderedText(string name, string namespaceUri) : base(name, namespaceUri) {
		}

		public void WriteTo(XmlWriter writer, cdgdj item) {
			if (ykhgb != null) {
				// The wrapper element opens only when ykhgb is non-null, and the close below uses
				// the same test so the elements stay balanced.
				writer.WriteStartElement(aiopk.acuwn(sgerm), ykhgb, sgerm);
			}
			tkzaj.cjkgp(writer, item.ocgiv, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", zpvzu.lfosk);
			if (ykhgb != null) {
				writer.WriteEndElement();
			}
		}
	}
}
