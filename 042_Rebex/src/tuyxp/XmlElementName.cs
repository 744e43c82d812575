/*
 * Looks up XML element names by namespace and local name, registering a new one with zyvjj when
 * the lookup returns null, and writes the name as an empty element.
 */
using System.Xml;

namespace tuyxp
{
    internal class XmlElementName : iabpz
    {
        public static XmlElementName GetOrCreate(string localName, string namespaceUri)
        {
            // The lookup key joins namespace and local name with a slash, e.g. "urn:x" and "item"
            // give "urn:x/item".
            XmlElementName elementName = zyvjj.ddpea<XmlElementName>(namespaceUri + "/" + localName);
            if (elementName == null)
            {
                elementName = new XmlElementName(localName, namespaceUri);
                zyvjj.ylnzi(elementName);
            }
            return elementName;
        }

        public XmlElementName(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }

        public void WriteElement(XmlWriter writer, rglws options)
        {
            // Both start and end are written only when pawua is non-null, giving an empty element;
            // otherwise nothing is written.
            if (pawua != null)
            {
                writer.WriteStartElement(scqrg.drfjx(guwey), pawua, guwey);
            }
            if (pawua != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
