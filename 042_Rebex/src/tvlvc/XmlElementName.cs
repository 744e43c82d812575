/*
 * Looks up an element name by namespace and local name, creating and registering one when none is
 * found, and writes it as an element with no content.
 */
using System.Xml;
using tvlvc;
namespace tvlvc
{
    internal class XmlElementName : nisbn
    {
        public static XmlElementName GetOrRegister(string localName, string namespaceUri)
        {
            // For namespace "urn:a" and local name "b" the lookup key is "urn:a/b".
            XmlElementName element = oahkn.mawja<XmlElementName>(namespaceUri + "/" + localName);
            if (element == null)
            {
                element = new XmlElementName(localName, namespaceUri);
                oahkn.zwxaw(element);
            }
            return element;
        }

        public XmlElementName(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }

        public void WriteEmptyElement(XmlWriter writer, cnjbn context)
        {
            if (hefii != null)
            {
                // The prefix is derived from the namespace via vgqtm.lccim.
                writer.WriteStartElement(vgqtm.lccim(woyob), hefii, woyob);
            }

            // Repeating the null check keeps the end element paired with the start; when hefii is
            // null nothing is written.
            if (hefii != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
