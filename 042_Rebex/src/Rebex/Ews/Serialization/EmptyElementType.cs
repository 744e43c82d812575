/*
 * Describes an XML element that has no content and writes it as a start tag followed at once by an
 * end tag, using the prefix registered for its namespace; GetOrCreate keeps one shared instance
 * per namespace and name.
 */
using System.Xml;
namespace Rebex.Ews.Serialization
{
    internal class EmptyElementType : ElementType
    {
        public static EmptyElementType GetOrCreate(string localName, string namespaceUri)
        {
            // The lookup key joins namespace and local name with a slash, so a second call with
            // the same pair returns the registered instance.
            EmptyElementType elementType = ElementTypeRegistry.Find<EmptyElementType>(namespaceUri + "/" + localName);
            if (elementType == null)
            {
                elementType = new EmptyElementType(localName, namespaceUri);
                ElementTypeRegistry.Register(elementType);
            }
            return elementType;
        }
        public EmptyElementType(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }
        public void Write(XmlWriter writer, WriteContext context)
        {
            // When LocalName is null nothing is written; both calls share this check, so start and
            // end stay paired.
            if (LocalName != null)
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
