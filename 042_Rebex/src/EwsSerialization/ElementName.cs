/*
 * Interns element names through a shared cache keyed by namespace and local name, and writes a
 * name as an element with no content.
 */
using System.Xml;


namespace EwsSerialization
{
    internal class ElementName : QualifiedName
    {
        public static ElementName GetOrCreate(string localName, string namespaceUri)
        {
            // The cache key joins namespace, a slash and local name, so namespace "a" with name
            // "B" is looked up as "a/B".
            ElementName elementName = NameCache.Find<ElementName>((namespaceUri + "/") + localName);
            if (elementName == null)
            {
                elementName = new ElementName(localName, namespaceUri);
                NameCache.Add(elementName);
            }
            return elementName;
        }
        
        public ElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }
        
        public void WriteEmpty(XmlWriter writer, WriterContext context)
        {
            // A null local name writes nothing at all.
            if (LocalName != null)
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, this.NamespaceUri);
            }
            if (LocalName != null)
            {
                // Closing right after opening gives the element no content.
                writer.WriteEndElement();
            }
        }
    }
}
