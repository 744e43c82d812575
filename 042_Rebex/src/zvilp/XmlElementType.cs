/*
 * Finds or creates element types keyed by namespace and local name, and writes one as an empty XML
 * element.
 */
using System.Xml;

namespace zvilp
{
    class XmlElementType : bqhrd
    {
        public static XmlElementType GetOrCreate(string localName, string namespaceUri)
        {
            // The key joins namespace and local name with a slash, so "urn:a" and "item" give
            // "urn:a/item".
            XmlElementType type = ehrrm.sicpl<XmlElementType>(namespaceUri + "/" + localName);
            if (type == null)
            {
                type = new XmlElementType(localName, namespaceUri);
                ehrrm.nrifj(type);
            }

            return type;
        }

        public XmlElementType(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void WriteElement(XmlWriter writer, vbpei context)
        {
            // A null qpsll writes nothing; otherwise start and end are written with no content
            // between.
            if (qpsll != null)
            {
                writer.WriteStartElement(wnqgs.adjtw(fslmq), qpsll, fslmq);
            }

            if (qpsll != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
