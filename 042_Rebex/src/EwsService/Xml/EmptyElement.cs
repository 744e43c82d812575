/*
 * Writes an element that has no content, reusing instances through ElementNameCache: Get looks one
 * up by its namespace and local name and adds a new one if none is found.
 */
namespace EwsService.Xml
{
    /// <summary>
    /// Element name that is written as an empty element.
    /// </summary>
    internal class EmptyElement : ElementName
    {
        public static EmptyElement Get(string localName, string namespaceUri)
        {
            // The cache key joins namespace and name with a slash, for example "urn:x" and "Item"
            // give "urn:x/Item".
            EmptyElement instance = ElementNameCache.Find<EmptyElement>(namespaceUri + "/" + localName);
            if (instance == null)
            {
                instance = new EmptyElement(localName, namespaceUri);
                ElementNameCache.Add(instance);
            }
            return instance;
        }

        // ctor
        public EmptyElement(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }

        /// <summary>
        /// Writes the element to XML.
        /// </summary>
        public void Write(System.Xml.XmlWriter writer, SerializationContext context)
        {
            if (LocalName != null)
            {
                // With a null LocalName nothing is written, and the matching check below keeps the
                // start and end tags balanced.
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
