/*
 * Looks up an element name by a key made from namespace and local name, building one and passing
 * it to trkgq.noymn when the lookup returns null; WriteElement writes it as an empty element.
 */
using mtpyo;
using System.Xml;
using ijhbi;
using jomku;

namespace mtpyo
{
    internal class XmlElementName : zjonm
    {
        public static XmlElementName GetOrCreate(string localName, string namespaceUri)
        {
            // Key is namespace, slash, local name, e.g. "urn:x/item".
            XmlElementName elementName = trkgq.ftknl<XmlElementName>(namespaceUri + "/" + localName);
            if (elementName == null)
            {
                elementName = new XmlElementName(localName, namespaceUri);
                trkgq.noymn(elementName);
            }

            return elementName;
        }

        public XmlElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void WriteElement(XmlWriter writer, byfyb context)
        {
            if (ibhdm != null)
            {
                writer.WriteStartElement(omlvh.jyhzb(wqzpj), ibhdm, wqzpj);
            }
            // Ending right after starting gives an empty element; a null ibhdm skips both.
            if (ibhdm != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
