/*
 * Gets shared element names through a key of namespace URI, slash and local name, making and
 * registering one when none comes back, and writes a name as an empty element.
 */
using System.Xml;
namespace xdati
{
    internal class XmlElementName : ldoge
    {
        public static XmlElementName Get(string localName, string namespaceUri)
        {
            // Namespace "urn:x" with local name "item" gives the key "urn:x/item".
            XmlElementName name = tgfxx.hdzld<XmlElementName>(namespaceUri + "/" + localName);
            if (name == null)
            {
                name = new XmlElementName(localName, namespaceUri);
                tgfxx.jcoza(name);
            }
            return name;
        }
        public XmlElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }
        public void WriteEmpty(XmlWriter writer, piawh context)
        {
            // When psvfi is null, nothing is written.
            if (psvfi != null)
            {
                // This overload takes prefix, local name and namespace, so the prefix comes from
                // bnije.
                writer.WriteStartElement(cgolf.gewhe(bnije), psvfi, bnije);
            }
            if (psvfi != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
