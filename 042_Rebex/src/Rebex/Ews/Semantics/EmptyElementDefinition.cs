/*
 * Emits an XML element with nothing between its start and end tags. GetOrCreate looks for a cached
 * definition keyed by namespace, slash and name, and creates and registers one if none is found.
 */
namespace Rebex.Ews.Semantics {
    using System.Xml;
    internal class EmptyElementDefinition: ElementDefinition {
        public static EmptyElementDefinition GetOrCreate(string elementName, string xmlNamespace) {
            // For example, namespace "urn:a" and name "Item" give the key "urn:a/Item".
            EmptyElementDefinition cached = ElementDefinitionCache.Find<EmptyElementDefinition>(xmlNamespace + '/' + elementName);
            EmptyElementDefinition definition = cached;
            if (definition == null) {
                definition = new EmptyElementDefinition(elementName, xmlNamespace);
                ElementDefinitionCache.Register(definition);
            }
            return definition;
        }
        public EmptyElementDefinition(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
        }
        public void Write(XmlWriter writer, WriteContext context) {
            if (ElementName != null) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
            }
            // This repeats the start-tag check, so the end tag is written only when a start tag
            // was, keeping the writer balanced; a null name writes nothing.
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
