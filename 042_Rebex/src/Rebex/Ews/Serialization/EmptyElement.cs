/*
 * Writes an element with no content, and keeps one shared instance per namespace and local name in
 * ElementCache, so repeated lookups reuse the cached object.
 */
namespace Rebex.Ews.Serialization
{
    internal class EmptyElement : QualifiedElement
    {
        public static EmptyElement GetOrCreate(string localName, string namespaceUri) 
        {
            // The cache key joins namespace and local name with a slash, for example "ns" and
            // "Item" give "ns/Item".
            var r = ElementCache.Find<EmptyElement>(namespaceUri + "/" + localName);
            if (r == null)
            {
                r = new EmptyElement(localName, namespaceUri);
                ElementCache.Add(r);
            }

            return r;
        }

        public EmptyElement(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void Write(System.Xml.XmlWriter writer, SerializationContext context)
        {

            if (LocalName != null)
            {
                // With a null LocalName nothing is written; otherwise the end follows the start
                // directly, leaving the element empty.
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null)
                writer.WriteEndElement();
        }
    }
    
}
