/*
 * Returns one shared ElementName per namespace and local name, creating it on first request, and
 * writes that element with no content to an XmlWriter.
 */
using System.Xml;

namespace hbhcc
{
    internal class ElementName : vjmye
    {
        public static ElementName GetOrCreate(string localName, string namespaceUri)
        {
            // The lookup key is the namespace, a slash, then the local name, so "urn:x" and "item"
            // give "urn:x/item".
            ElementName a = cghzs.izbmr<ElementName>(namespaceUri + "/" + localName);
            if (a == null)
            {
                a = new ElementName(localName, namespaceUri);
                cghzs.eblxw(a);
            }
            return a;
        }

        public ElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void WriteEmptyElement(System.Xml.XmlWriter writer, tskcq context)
        {
            // When bfjxl is null, neither tag is written, so the writer receives nothing.
            if (this.bfjxl != null)
            {
                writer.WriteStartElement(pobox.syisj(this.uqdqh), this.bfjxl, this.uqdqh);
            }
            if (this.bfjxl != null)
            {
                writer.WriteEndElement();
            }
        }

    }
}
