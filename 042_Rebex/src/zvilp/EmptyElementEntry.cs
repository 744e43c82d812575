/*
 * Finds an entry by type and entry name or creates one and passes it to ehrrm, and writes an entry
 * as an empty XML element only when qpsll is set.
 */
using System.Xml;
namespace zvilp {
	internal class EmptyElementEntry :bqhrd {
		public static EmptyElementEntry GetOrCreate(string entryName, string typeName) {
			// The lookup key joins both names with a slash, so type "A" and entry "b" give "A/b".
			EmptyElementEntry a = ehrrm.sicpl<EmptyElementEntry> (typeName + "/" + entryName);
			if (a == null) {
				a = new EmptyElementEntry (entryName, typeName);
				ehrrm.nrifj (a);
			}
			return a;
		}
		public EmptyElementEntry(string entryName, string typeName) : base (entryName, typeName) {
		}
		public void Write(XmlWriter writer, eephr context) {
			if (qpsll != null) {
				writer.WriteStartElement (wnqgs.adjtw(fslmq), qpsll, fslmq);
			}
			if (qpsll != null) {
				writer.WriteEndElement ();
			}
		}
	}
}
