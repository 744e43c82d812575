/*
 * Writes an item's StartDate value as XML in the Exchange types namespace, optionally inside a
 * wrapper element, reusing a serializer found under its namespace and name.
 */
using System.Xml;


namespace euyfk {
	internal class StartDateSerializer: cwyeb {

		public static StartDateSerializer GetOrCreate(string name, string ns) {
			// The lookup key joins namespace and name with a slash, so name "Item" in namespace
			// "urn:x" gives "urn:x/Item".
			StartDateSerializer serializer = kvgvh.ukhpu<StartDateSerializer>(ns + "/" + name);
			if (serializer == null) {
				serializer = new StartDateSerializer(name, ns);
				kvgvh.bjxty(serializer);
			}
			return serializer;
		}

		public StartDateSerializer(string name, string ns):
				base(name, ns) {
		}

		public void Write(XmlWriter writer, sjire item) {
			if (ukitg != null) writer.WriteStartElement(ruksx.veqyu(qdpty), ukitg, qdpty);
			iczhi.zxddx(writer, item.omivf, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", ghslm.gmhaq);
			// This mirrors the same check on the start element, keeping the XML balanced.
			if (ukitg != null) writer.WriteEndElement();
		}
	}
}
