/*
 * Represents an XML element with no content, shared per namespace and local name, and writes it as
 * a single empty element.
 */
using Rebex.Ews.Serialization;
namespace Rebex.Ews.Serialization
{
    internal class EmptyElementType : XmlTypeBase
    {
        public static EmptyElementType GetOrCreate(string localName, string namespaceUri)
        {
            // The cache key joins namespace and local name with a slash, so "urn:a" and "Item"
            // give "urn:a/Item".
            EmptyElementType type = XmlTypeRegistry.Find<EmptyElementType>(namespaceUri + "/" + localName);
            if (type == null)
            {
                type = new EmptyElementType(localName, namespaceUri);
                // Registering makes later calls with the same pair return this instance.
                XmlTypeRegistry.Register(type);
            }
            return type;
        }

        public EmptyElementType(string localName, string namespaceUri) : base(localName, namespaceUri) { }

        public void Write(System.Xml.XmlWriter writer, SerializationContext context)
        {
            // With a null name nothing is written; otherwise XmlWriter closes the element with no
            // content as a self-closing tag.
            if (Name != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), Name, Namespace);
            }
            if (Name != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
