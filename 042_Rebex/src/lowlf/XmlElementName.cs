/*
 * Writes an XML element name as an empty element, reusing a registered instance found by namespace
 * and local name. If no instance is registered, it creates and registers one.
 */
using System.Xml;

namespace lowlf
{
    class XmlElementName : djyca
    {
        public static XmlElementName Get(string localName, string namespaceUri)
        {
            XmlElementName c;
            // The lookup key joins the namespace and the local name with a slash, so "urn:a" and
            // "item" give "urn:a/item".
            c = tloyu.vkatn<XmlElementName>((namespaceUri + "/" + localName));
            if (c == null)
            {
                c = new XmlElementName(localName, namespaceUri);
                tloyu.imxio(c);
            }
            return (c);
        }
        
        public XmlElementName(string localName, string namespaceUri) :
                base(localName, namespaceUri)
        {
        }
        
        public void WriteEmptyElement(System.Xml.XmlWriter writer, xtuqj context)
        {
            if (sziez != null)
            {
                writer.WriteStartElement(ypxea.gnhqj(bcjaf), sziez, bcjaf);
            }
            if (sziez != null)
            {
                // The end element uses the same null check as the start element, so the start and
                // end tags are always written as a pair.
                writer.WriteEndElement();
            }
        }
    }
}
