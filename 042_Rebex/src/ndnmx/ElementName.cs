/*
 * Returns one ElementName per namespace and local name pair, building and handing a new one to
 * dnazc.hhnub when the lookup finds none, and writes it as an empty element.
 */
namespace ndnmx
{
    internal class ElementName : ryqsw
    {
        public static ElementName GetOrCreate(string localName, string namespaceUri)
        {
            // The lookup key is namespaceUri, a slash and localName, so "urn:a" and "item" give
            // "urn:a/item".
            ElementName name = dnazc.lzfot<ElementName>(namespaceUri + "/" + localName);
            if (name == null)
            {
                name = new ElementName(localName, namespaceUri);
                dnazc.hhnub(name);
            }
            return name;
        }

        public ElementName(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }

        public void WriteEmptyElement(System.Xml.XmlWriter writer, hksli context)
        {
            // Both steps share this null check, so the start and end tags stay paired; a null
            // value writes nothing.
            if (vfrnu != null)
            {
                writer.WriteStartElement(uqfyq.rgmdr(ylrrx), vfrnu, ylrrx);
            }

            if (vfrnu != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
