/*
 * Returns one shared instance per namespace and local name, creating and registering it on first
 * request, and writes that instance as an empty XML element.
 */
using System.Xml;

namespace qtyrc
{
    internal class nogak : vxjaw
    {
        public static nogak utdws(string localName, string namespaceUri)
        {
            // The lookup key joins namespace and name with a slash, so "urn:a" and "b" give
            // "urn:a/b".
            nogak element = bdsin.czmyb<nogak>(namespaceUri + "/" + localName);
            if (element == null)
            {
                element = new nogak(localName, namespaceUri);
                bdsin.xqlqt(element);
            }
            return element;
        }

        public nogak(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void kcjha(XmlWriter writer, nikrj context)
        {
            if (tcmqm != null)
            {
                // Start and end share the same null check, so they are always written as a pair,
                // producing an empty element.
                writer.WriteStartElement(dilpg.ntkfq(qckuw), tcmqm, qckuw);
            }
            if (tcmqm != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
