/*
 * Describes an XML element with no content, shared through a cache per namespace and name, which
 * writes itself as an immediately closed element.
 */
namespace Rebex.Ews
{
    internal class EmptyElementType : ElementTypeBase
    {
        public static EmptyElementType GetOrCreate(string name, string namespaceUri)
        {
            // The cache key joins namespace URI and name with a slash.
            EmptyElementType type = ElementTypeCache.Find<EmptyElementType>(namespaceUri + "/" + name);
            // On a miss the new instance is registered, so later lookups with the same pair reuse
            // it.
            if (type == null)
            {
                type = new EmptyElementType(name, namespaceUri);
                ElementTypeCache.Register(type);
            }
            return type;
        }

        public EmptyElementType(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        public void Write(System.Xml.XmlWriter writer, WriteContext context)
        {
            if (LocalName != null)
            {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            // This matches the start-tag check, so a null LocalName writes nothing and tags stay
            // balanced.
            if (LocalName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
