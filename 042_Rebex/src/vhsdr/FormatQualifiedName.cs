/*
 * Returns one shared instance per namespace and local name, and writes an element's value as a
 * Format element, optionally wrapped in an outer element.
 */
using System.Xml;

namespace vhsdr
{
	internal class FormatQualifiedName : hodil
	{
		public static FormatQualifiedName GetOrCreate(string localName, string namespaceUri)
		{
			// The cache key joins namespace and name with a slash, so "Item" in "urn:x" becomes
			// "urn:x/Item".
			FormatQualifiedName name = jcmhq.xlbne<FormatQualifiedName>(namespaceUri + "/" + localName);
			if (name == null)
			{
				name = new FormatQualifiedName(localName, namespaceUri);
				jcmhq.zelnz(name);
			}
			return name;
		}

		public FormatQualifiedName(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void WriteFormat(XmlWriter writer, zftat el)
		{
			if (lhfxj != null)
			{
				writer.WriteStartElement(lmscw.dknqk(sxvfy), lhfxj, sxvfy);
			}
			irbyj.cwxeu(writer, el.llnmm, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", qhhai.pvsqb);
			if (lhfxj != null)
			{
				// Closing only when a wrapper was opened keeps start and end elements balanced.
				writer.WriteEndElement();
			}
		}
	}
}
