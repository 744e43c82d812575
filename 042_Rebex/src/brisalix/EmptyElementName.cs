/*
 * Builds cached element names that write themselves as an empty XML element, a start tag followed
 * at once by its end tag.
 */
namespace brisalix
{
    internal class EmptyElementName : XmlElementName
    {
        public static EmptyElementName Get(string localName, string namespaceUri)
        {
            // The cache key joins namespace and local name with a slash, so a later call with the
            // same pair can get back the instance added here.
            EmptyElementName name = ElementNameCache.Find<EmptyElementName>(namespaceUri + "/" + localName);
            if (name == null)
            {
                name = new EmptyElementName(localName, namespaceUri);
                ElementNameCache.Add(name);
            }
            return name;
        }
        public EmptyElementName(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        { }
        /// <summary>
        /// Writes nothing when LocalName is null; otherwise the start tag uses the prefix looked up
        /// for NamespaceUri.
        /// </summary>
        public void Write(System.Xml.XmlWriter writer, SerializationContext context)
        {
            if (LocalName != null)
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            // Repeats the same test, so an end tag is written only when a start tag was.
            if (LocalName != null)
                writer.WriteEndElement();
        }
    }
}
