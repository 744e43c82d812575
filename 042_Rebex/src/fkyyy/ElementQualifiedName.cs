/*
 * Looks up a shared name instance by namespace URI and local name, creating and registering one
 * when the lookup returns null, and writes that name as an element with no content.
 */
using System.Xml;

namespace fkyyy
{
    internal class ElementQualifiedName : uyiuc
    {
        public static ElementQualifiedName GetOrCreate(string localName, string namespaceUri)
        {
            // The key joins namespace and local name with a slash, e.g. "urn:x" and "item" give
            // "urn:x/item".
            var item = cqupn.wzbad<ElementQualifiedName>(namespaceUri + "/" + localName);
            if (item == null)
            {
                item = new ElementQualifiedName(localName, namespaceUri);
                cqupn.eboan(item);
            }

            return item;
        }

        public ElementQualifiedName(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void WriteEmptyElement(XmlWriter writer, yxdej userAgent)
        {
            if (frvwx != null)
            {
                writer.WriteStartElement(gnmnk.wcjdf(tiyxf), frvwx, tiyxf);
            }

            // Both checks test the same field, so the start and end tags are written together or
            // not at all.
            if (frvwx != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
