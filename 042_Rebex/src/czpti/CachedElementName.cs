/*
 * Keeps one shared element-name object per namespace and local name, and writes it as an XML
 * element. GetOrCreate looks it up and creates and registers it on a miss.
 */
namespace czpti {
    using czpti.mmddj;
    using XmlWriter = System.Xml.XmlWriter;

    internal class CachedElementName : zvbxx
    {
        public static CachedElementName GetOrCreate(string localName, string namespaceUri)
        {
            // The lookup key joins namespace and local name with a slash, e.g. "urn:a" and "b"
            // give "urn:a/b".
            CachedElementName element = swofx.rmcfm<CachedElementName>(namespaceUri + "/" + localName);

            if (element == null)
            {
                element = new CachedElementName(localName, namespaceUri);
                swofx.myyhn(element);
            }

            return element;
        }

        public CachedElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void WriteElement(XmlWriter writer, vxecm context)
        {
            if (btflv != null)
            {
                // Nothing is written between start and end, so the element comes out empty.
                writer.WriteStartElement(aaccz.surnw(hakfi), btflv, hakfi);
            }

            // The same null check as above keeps start and end tags paired.
            if (btflv != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
