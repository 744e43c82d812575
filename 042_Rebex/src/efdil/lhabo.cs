/*
 * Writes a context value as a StartDate element, wrapped in this instance's element when one is
 * named; instances are reused through a lookup keyed by namespace and name.
 */
using System.Xml;

#nullable enable
namespace efdil
{
	internal class lhabo : tfhxp
	{
		public static lhabo toljl(string localName, string namespaceUri)
		{
			// The key joins namespace and name with a slash, so "urn:x" and "Item" give
			// "urn:x/Item".
			lhabo result = wvawi.twxcz<lhabo>(namespaceUri + "/" + localName);
			if (result == null)
			{
				result = new lhabo(localName, namespaceUri);
				wvawi.vfkva(result);
			}
			return result;
		}

        public lhabo(string localName, string namespaceUri) : base(localName, namespaceUri) {}

        public void joatg(System.Xml.XmlWriter writer, cmklu context)
        {
			if (cfskf != null)
			{
				writer.WriteStartElement(xloty.nfcdl(djgxr), cfskf, djgxr);
			}
			eykxm.rciqz(writer, context.aebat, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", umrqw.juapw);
			if (cfskf != null)
			{
				// This closes the wrapper only under the same null check that opened it.
				writer.WriteEndElement();
			}
		}
    }
}
