using System.Xml;

namespace pghaz
{
    class ElementName : revbh
    {
        // Create an instance if one does not exist or find the one that exists and return it
        public static ElementName GetOrCreate(string localName, string namespaceUri)
        {
            // The lookup key is namespace, slash, local name, so "urn:a" and "Item" give
            // "urn:a/Item".
            ElementName name = eqcxy.chjjr<ElementName>(namespaceUri + '/' + localName);
            if (name == null)
            {
                name = new ElementName(localName, namespaceUri);
                eqcxy.mylhb(name);
            }
            return name;
        }

        // Create an instance
        public ElementName(string localName, string namespaceUri) : base(localName, namespaceUri) { }

        // Write the element as an empty element
        public void WriteEmptyElement(XmlWriter writer, yqkue context)
        {
            if (qdfsi != null)
            {
                writer.WriteStartElement(dfvjb.rtdul(ejesk), qdfsi, ejesk);
            }
            // Same test as the start, so the end always pairs with it; with nothing written
            // between, XmlWriter closes it as an empty tag.
            if (qdfsi != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
