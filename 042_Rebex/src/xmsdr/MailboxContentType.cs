/*
 * Keeps one shared instance per name and namespace, and writes a value's "Format" data in the
 * Exchange types namespace, optionally inside a wrapper element.
 */
using System.Xml;

namespace xmsdr {
	internal class MailboxContentType : lirxq {
		public static MailboxContentType GetOrCreate(string name, string ns) {
			// The lookup key joins namespace and name with a slash, so namespace "a" and name "b"
			// give "a/b".
			MailboxContentType type = iwjhn.dypxw<MailboxContentType>(ns + "/" + name);
			if (type == null) {
				type = new MailboxContentType(name, ns);
				iwjhn.obexm(type);
			}
			return type;
		}

		public MailboxContentType(string name, string ns) : base(name, ns) {
		}

		public void Write(XmlWriter writer, zkugn value) {
			// Both yapev checks must agree so the start and end elements stay balanced.
			if (yapev != null) {
				writer.WriteStartElement(upgxu.vcqip(glwic), yapev, glwic);
			}
			ldlup.usauw(writer, value.zlipn, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", pntjf.zlmrb);
			if (yapev != null) {
				writer.WriteEndElement();
			}
		}
	}
}
