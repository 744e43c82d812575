/*
 * Looks up a definition by the key "ns/name" and creates and registers one when none is found;
 * writes an item's value as an Exchange types "Format" element, optionally wrapped in an outer
 * element.
 */
namespace mjyed
{
	internal class FormatPropertyDefinition : uibwq
	{
		public static FormatPropertyDefinition GetOrCreate(string name, string ns)
		{
			// A null result means no definition exists for this key yet.
			FormatPropertyDefinition definition = jjwvp.ztpsx<FormatPropertyDefinition>(ns + "/" + name);
			if (definition == null)
			{
				definition = new FormatPropertyDefinition(name, ns);
				jjwvp.acpkk(definition);
			}
			return definition;
		}

		public FormatPropertyDefinition(string name, string ns) : base(name, ns)
		{
		}

		public void WriteFormat(System.Xml.XmlWriter writer, xcprj item)
		{
			// Both null checks must match, so that the wrapper is opened and closed together and
			// the XML stays balanced.
			if (this.kmzal != null)
			{
				writer.WriteStartElement(ntysc.uubdq(this.cjxtu), this.kmzal, this.cjxtu);
			}
			qnrhf.odlks(writer, item.uiorl, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", oxguk.tjxhl);
			if (this.kmzal != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
