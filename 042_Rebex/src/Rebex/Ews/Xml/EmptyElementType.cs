/*
 * Writes an XML element with no content, reusing one instance per namespace and local name through
 * TypeRegistry and creating and registering it on first request.
 */
using System.Xml;

namespace Rebex.Ews.Xml
{
	class EmptyElementType : XmlQualifiedType
    {
        public static EmptyElementType GetOrCreate( string localName, string namespaceUri )
        {
            // The lookup key joins namespace and local name with a slash, so "urn:x" and "Item"
            // give "urn:x/Item".
            var elementType = TypeRegistry.Find<EmptyElementType>(namespaceUri + "/" + localName);
            if (elementType == null)
            {
                elementType = new EmptyElementType(localName, namespaceUri);
                TypeRegistry.Register(elementType);
            }
            return elementType;
        }

        public EmptyElementType( string localName, string namespaceUri )
            : base(localName, namespaceUri)
        {
        }


        public void Write( XmlWriter writer, SerializationContext context )
        {
            if ( LocalName != null )
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            // With no content written in between, WriteEndElement produces a self-closing tag; the
            // same null check keeps start and end paired.
            if ( LocalName != null )
            {
                writer.WriteEndElement();
            }
        }
    }
}
