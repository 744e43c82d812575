/*
 * Describes an XML element with no content, kept in SchemaRegistry by namespace and name, and
 * writes it as a start tag closed at once, or writes nothing when it has no local name.
 */
namespace Rebex.Ews.Schema
{
    using System.Xml;

    internal class EmptyElementType : ElementType
    {
        public static EmptyElementType GetOrCreate(string localName, string namespaceUri)
        {
            // The lookup key joins namespace and name with a slash, e.g. "urn:x" and "Item" give
            // "urn:x/Item".
            EmptyElementType type = SchemaRegistry.Find<EmptyElementType>(namespaceUri + "/" + localName);
            if (type == null)
            {
                type = new EmptyElementType(localName, namespaceUri);
                SchemaRegistry.Register(type);
            }
            return type;
        }

        public EmptyElementType(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        /// <summary>
        /// The context argument is not read here.
        /// </summary>
        public void Write(XmlWriter writer, SerializationContext context)
        {
            if (this.LocalName != null)
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.NamespaceUri), this.LocalName, this.NamespaceUri);
            }
            if (this.LocalName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
