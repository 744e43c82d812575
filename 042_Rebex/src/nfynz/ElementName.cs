/*
 * Caches element names keyed by namespace and local name, creating and registering one when the
 * lookup misses, and writes an empty XML element.
 */
using Rebex.Security.Cryptography;
using System.Xml;

namespace nfynz
{
    internal class ElementName : onomh
    {
        public static ElementName GetOrCreate(string localName, string namespaceUri)
        {
            // The key joins namespace and local name with a slash, so "urn:a" and "b" give
            // "urn:a/b".
            ElementName a = ttmob.tflfg<ElementName>(namespaceUri + '/' + localName);
            if (a == null)
            {
                a = new ElementName(localName, namespaceUri);
                ttmob.xaxxz(a);
            }
            return a;
        }

        public ElementName(string name, string namespaceUri)
            : base(name, namespaceUri)
        {
        }

        public void WriteEmptyElement(XmlWriter writer, btexn context)
        {
            // When icqhm is null, nothing is written.
            if (icqhm != null)
            {
                writer.WriteStartElement(avfvd.foffb(bryac), icqhm, bryac);
            }
            if (icqhm != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
