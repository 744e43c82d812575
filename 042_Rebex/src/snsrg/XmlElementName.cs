/*
 * Keeps one shared instance per namespace and local name pair, creating and registering it on
 * first request, and writes it to an XmlWriter as a childless element.
 */
using System.Xml;

namespace snsrg
{
    internal class XmlElementName : hovin
    {
        public static XmlElementName GetOrCreate(string localName, string namespaceUri)
        {
            // The lookup key joins namespace and name with a slash; for example, "urn:a" and
            // "item" give "urn:a/item".
            XmlElementName element = lqjbm.rgdlf<XmlElementName>(namespaceUri + "/" + localName);
            if (element == null)
            {
                element = new XmlElementName(localName, namespaceUri);
                // Registers the new instance so later calls with the same pair get it back.
                lqjbm.uqhxb(element);
            }
            return element;
        }

        public XmlElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void Write(XmlWriter writer, dhjty context)
        {
            if (vldsf != null)
            {
                writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
            }
            // Closing right after opening leaves the element empty.
            if (vldsf != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
