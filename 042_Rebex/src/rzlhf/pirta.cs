/*
 * Looks up or creates an element for a namespace and local name, and writes it as an empty XML
 * element.
 */
using System.Xml;

namespace rzlhf
{
    internal class pirta : onbmr
    {
        public static pirta dhiow(string localName, string namespaceUri)
        {
            // For example, "urn:x" and "item" give the key "urn:x/item".
            pirta element = nuzqb.tdwhs<pirta>(namespaceUri+"/"+localName);
            if (element == null)
            {
                element = new pirta(localName, namespaceUri);
                nuzqb.xvwvo(element);
            }

            return element;
        }

        public pirta(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void uspov(XmlWriter writer, slaoj context)
        {
            if (wmuap != null)
            {
                // Nothing is written between start and end, so the element is empty, and a null
                // wmuap writes nothing.
                writer.WriteStartElement(nmxhm.cmbnm(kkxnr), wmuap, kkxnr);
            }

            if (wmuap != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
