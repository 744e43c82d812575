/*
 * Supplies one shared definition per enum property name and namespace, and writes a value's Format
 * content to XML, wrapped in an element when mfpqy is set.
 */
using System.Xml;

namespace aoeen
{
	internal class EnumPropertyDefinition : aopuy {
		public static EnumPropertyDefinition Get (string name, string namespaceUri) {
			// Looks up by namespace, a slash, then name, so namespace "ns" and name "Color" share
			// the key "ns/Color".
			var definition = vodre.shmiv< EnumPropertyDefinition> (namespaceUri + "/" + name);
			if (definition == null) {
				definition = new EnumPropertyDefinition (name, namespaceUri);
				// Registers the new definition so later calls with the same key reuse it.
				vodre.fiqxt (definition);
			}
			return definition;
		}

		public EnumPropertyDefinition (string name, string namespaceUri): base(name, namespaceUri) {
		}

		public void WriteValue (XmlWriter writer, ivxdz value) {
			if (mfpqy != null)
				writer.WriteStartElement (xmzcm.abtqr (rwbjf), mfpqy, rwbjf);
			fyqsz.vbdqa (writer, value.yxzap, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", kpafn.ffocj);
			// Same check as the start, so the end element pairs with the start element.
			if (mfpqy != null)
				writer.WriteEndElement ();
		}
	}
}
