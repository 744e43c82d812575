/*
 * Writes an XML element with no content. One instance per namespace and name is cached and reused,
 * and writing it emits a start tag that is closed at once.
 */
namespace gjgit
{
    using System.Xml;

    internal class EmptyElementDefinition : ElementDefinition
    {
        // Static methods
        public static EmptyElementDefinition GetOrCreate(string elementName, string xmlNamespace)
        {
            // The cache key joins namespace and name with a slash, so "urn:x" and "Item" give
            // "urn:x/Item".
            EmptyElementDefinition element = DefinitionCache.Get<EmptyElementDefinition>(xmlNamespace + "/" + elementName);
            if (element == null)
            {
                element = new EmptyElementDefinition(elementName, xmlNamespace);
                // Later calls with the same pair get this instance from the cache.
                DefinitionCache.Add(element);
            }
            return element;
        }

        // Constructors
        public EmptyElementDefinition(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        // Methods
        public void Write(XmlWriter writer, WriteContext context)
        {
            // A null name writes nothing at all.
            if (ElementName != null)
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
            }
            // This repeats the start tag's check, so an end tag is only written after a start tag.
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
