/*
 * Returns one shared ElementName per namespace and local name, creating and registering it on
 * first request, and writes it to an XmlWriter as an element with no content.
 */
namespace tvlvc
{
    internal class ElementName : nisbn
    {
        public static ElementName GetOrCreate(string localName, string namespaceUri)
        {
            // Key joins namespace and local name with a slash, e.g. "urn:a" and "item" give
            // "urn:a/item".
            ElementName element = oahkn.mawja<ElementName>(namespaceUri + "/" + localName);
            if (element == null)
            {
                element = new ElementName(localName, namespaceUri);
                // Later calls with the same pair get this instance.
                oahkn.zwxaw(element);
            }
            return element;
        }
        public ElementName(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }
        public void WriteElement(System.Xml.XmlWriter writer, dxtap context)
        {
            // Nothing is written when hefii is null.
            if (hefii != null)
            {
                writer.WriteStartElement(vgqtm.lccim(woyob), hefii, woyob);
            }
            // Repeats the opening check so the end tag is written only when a start tag was.
            if (hefii != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
