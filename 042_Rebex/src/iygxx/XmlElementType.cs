/*
 * Looks up element-type objects by namespace and local name, creating one on a miss, and writes
 * them to an XmlWriter as empty elements.
 */
namespace iygxx
{
    internal class XmlElementType : fcrvq
    {
        public static XmlElementType GetOrCreate(string localName, string namespaceUri)
        {
            // Key example: "urn:a" and "b" give "urn:a/b".
            XmlElementType elementType = lvzpn.ozsxj<XmlElementType>(namespaceUri + "/" + localName);
            if (elementType == null)
            {
                elementType = new XmlElementType(localName, namespaceUri);
                lvzpn.yptgy(elementType);
            }
            return elementType;
        }

        public XmlElementType(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void WriteXml(System.Xml.XmlWriter writer, axecx context)
        {
            if (ckpup != null)
            {
                // Arguments are prefix, local name, namespace; nothing is written when ckpup is
                // null.
                writer.WriteStartElement(cjbdg.jgccc(abskx), ckpup, abskx);
            }
            if (ckpup != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
