/*
 * Gets or creates a schema element keyed by namespace and name, and writes an item's value as an
 * Exchange types "Format" element, wrapped in an outer element when vylrz is set.
 */
using Rebex;
using Rebex.Mime.Headers;
using Rebex.Net;


namespace zifjf {
	internal class FormatSchemaElement : oapbu {
		public static FormatSchemaElement GetOrRegister (string name, string ns)
		{
			// The lookup key is namespace, slash, name; name "a" in namespace "b" gives "b/a".
			FormatSchemaElement element = xrpdl.objmg<FormatSchemaElement> (ns + "/" + name);
			if (element == null) {
				element = new FormatSchemaElement (name, ns);
				xrpdl.uexvo (element);
			}
			return element;
		}

		public FormatSchemaElement (string name, string ns) : base (name, ns) { }

		public void WriteFormat (System.Xml.XmlWriter writer, wjcvi item)
		{
			// Both the start and the end step test vylrz, so an opened wrapper is always closed.
			if (vylrz != null) {
				writer.WriteStartElement (dclgd.adohi (hrgjn), vylrz, hrgjn);
			}
			noplt.ebinv (writer, item.uyhkh, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", gfvws.xcawt);
			if (vylrz != null) {
				writer.WriteEndElement ();
			}
		}
	}
}	// End of namespace zifjf
