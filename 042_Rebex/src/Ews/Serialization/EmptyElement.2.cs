/*
 * Writes an XML element with no content, reusing one cached instance per namespace and name pair.
 */
namespace Ews.Serialization
{
    internal class EmptyElement : ElementNameBase
    {
        // Methods
        public static EmptyElement GetOrCreate(string name, string namespaceUri)
        {
            EmptyElement element;
            // The cache key joins namespace and name with a slash, so "urn:x" and "Item" give
            // "urn:x/Item".
            element = ElementNameCache.Find<EmptyElement>(namespaceUri + "/" + name);
            if ((element == null))
            {
                // Adding the new element to the cache makes later calls with the same pair return
                // this instance.
                element = new EmptyElement(name, namespaceUri);
                ElementNameCache.Add(element);
            }

            return element;
        }
        public EmptyElement(string name, string namespaceUri) :
                base(name, namespaceUri)
        {
        }
        public void Write(System.Xml.XmlWriter writer, SerializationContext context)
        {
            // A null local name writes nothing; otherwise the start and end tags are written back
            // to back, giving an element with no children.
            if ((LocalName != null))
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }

            if ((LocalName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
}
