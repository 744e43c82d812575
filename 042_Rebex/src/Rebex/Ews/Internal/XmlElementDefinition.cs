/*
 * Holds an XML element name, reusing one cached instance per namespace and local name, and writes
 * that name as an empty element.
 */
using System.Xml;

namespace Rebex.Ews.Internal
{
    internal class XmlElementDefinition : XmlNameDefinition
    {
        public static XmlElementDefinition GetOrCreate(string localName, string namespaceUri)
        {
            // The cache key joins the namespace and local name with a slash, so "Item" in "urn:x"
            // is looked up as "urn:x/Item".
            XmlElementDefinition definition = DefinitionCache.Get<XmlElementDefinition>(namespaceUri + "/" + localName);
            if (definition == null)
            {
                definition = new XmlElementDefinition(localName, namespaceUri);
                DefinitionCache.Add(definition);
            }
            return definition;
        }

        public XmlElementDefinition(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void Write(XmlWriter writer, SerializationContext context)
        {
            if (LocalName != null)
            {
                // The prefix comes from the namespace URI.
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null)
            {
                // Closing right after opening gives an element with no content; a null LocalName
                // writes nothing.
                writer.WriteEndElement();
            }
        }
    }

}
