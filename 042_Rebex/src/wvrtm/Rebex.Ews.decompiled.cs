/*
 * Looks up element names by namespace and local name, registering a new one when none is found,
 * and writes a name as an empty element.
 */
namespace wvrtm
{
    internal class XmlElementName : ncnvr
    {
        public static XmlElementName GetOrCreate(string localName, string namespaceUri)
        {
            // The key joins namespace and local name with a slash, so "urn:a" and "Item" give
            // "urn:a/Item".
            XmlElementName name = oqtuw.trnbg<XmlElementName>(namespaceUri + "/" + localName);
            if (name == null)
            {
                name = new XmlElementName(localName, namespaceUri);
                oqtuw.phrva(name);
            }
            return name;
        }

        public XmlElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void WriteElement(System.Xml.XmlWriter writer, jvkuu context)
        {
            if (ecksa != null)
            {
                // Nothing is written between start and end, so the element is empty.
                writer.WriteStartElement(vyxpf.hubki(ginua), ecksa, ginua);
            }
            if (ecksa != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
