/*
 * Caches element names by namespace and local name, and writes one empty element when wwxre is
 * set.
 */
namespace ekzwm
{
    internal class ElementName : flhhl
    {
        public static ElementName GetOrCreate(string localName, string namespaceUri)
        {
            // The key is namespace, slash, local name: "urn:a" and "b" give "urn:a/b".
            ElementName name = unlnv.ctsjp<ElementName>(namespaceUri + "/" + localName);
            if (name == null)
            {
                // A miss registers the new name so later calls with that pair return it.
                name = new ElementName(localName, namespaceUri);
                unlnv.zmwkj(name);
            }
            return name;
        }

        public ElementName(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }

        public void WriteEmptyElement(System.Xml.XmlWriter writer, mmdcm context)
        {
            if (wwxre != null)
            {
                // XmlWriter takes prefix, local name, then namespace.
                writer.WriteStartElement(tnwai.uylbc(epkmj), wwxre, epkmj);
            }

            if (wwxre != null)
            {
                // Same condition as the start, so start and end stay paired.
                writer.WriteEndElement();
            }
        }
    }
}
