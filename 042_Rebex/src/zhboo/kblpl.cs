/*
 * Returns the kblpl found under a combined namespace-and-name key, creating and registering one
 * with dwdvu when none is found, and writes it as an empty XML element.
 */
using System.Xml;

namespace zhboo
{
	class kblpl : yagnn
	{
        public static kblpl tkhfw(string localName, string namespaceUri)
        {
            // The key joins URI and name with a slash, e.g. "urn:a" and "item" give "urn:a/item".
            kblpl element = dwdvu.soegr<kblpl>(namespaceUri + "/" + localName);
            if (null == element)
            {
                element = new kblpl(localName, namespaceUri);
                dwdvu.biury(element);
            }
            return element;
        }

        public kblpl(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }

		public void fwjan(XmlWriter writer, kmonj context)
        {
            if (fciaz != null)
            {
                // The prefix comes from lxcoo.vjvcg(rjlom), and fciaz is the local name; with
                // fciaz null, nothing is written.
                writer.WriteStartElement(lxcoo.vjvcg(rjlom), fciaz, rjlom);
            }

            if (fciaz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
