/*
 * Writes an XML element with no content, and shares instances per namespace and local name,
 * creating and registering one on first request.
 */
using System.Xml;

namespace xmsdr
{
    internal class EmptyElement : lirxq
    {
        public static EmptyElement GetOrCreate(string localName, string namespaceUri)
        {
            // Key example: "urn:a" and "b" give "urn:a/b".
            EmptyElement element = iwjhn.dypxw<EmptyElement>(namespaceUri + '/' + localName);
            if (element == null)
            {
                element = new EmptyElement(localName, namespaceUri);
                iwjhn.obexm(element);
            }
            return element;
        }

        public EmptyElement(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        { }

        public void WriteTo(XmlWriter writer, dcwph context)
        {
            if (yapev != null)
            {
                // yapev serves as the local name and glwic as the namespace.
                writer.WriteStartElement(upgxu.vcqip(glwic), yapev, glwic);
            }
            if (yapev != null)
            {
                // Closed at once, so the element has no children.
                writer.WriteEndElement();
            }
        }
    }
}
