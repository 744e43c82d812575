/*
 * Provides a field type that is reused from a shared registry keyed by namespace and name, and
 * written as an empty XML element.
 */
namespace Rebex.Ews.Internal {
    using System.Xml;
    
    internal class UrlField : FieldDefinition {
    
        public static UrlField GetOrCreate(string name, string namespaceUri) {
            // The key joins namespace and name with a slash, so "ns" and "url" give "ns/url".
            UrlField field = FieldRegistry.Find<UrlField>(namespaceUri + "/" + name);
            if (field == null) {
                field = new UrlField(name, namespaceUri);
                FieldRegistry.Register(field);
            }
            return field;
        }
        
        public UrlField(string name, string namespaceUri) : 
                base(name, namespaceUri)  {
        }
        
        public void WriteElement(System.Xml.XmlWriter writer, WriteContext context) {
            // When LocalName is null nothing is written; otherwise the start and end calls produce
            // an empty element.
            if (LocalName != null) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
        if (LocalName != null) {
            writer.WriteEndElement();
            }
        }
    }
}
