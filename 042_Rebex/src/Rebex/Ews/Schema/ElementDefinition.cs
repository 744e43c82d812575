/*
 * Hands out one shared, cached definition per namespace and name, and writes each as an XML
 * element with no content.
 */
using System.Xml;

namespace Rebex.Ews.Schema
{
    internal class ElementDefinition : QualifiedNameDefinition
    {
        public static ElementDefinition GetOrCreate(string name, string ns){
            // The cache key joins namespace and name with a slash, so namespace "urn:x" and name
            // "Item" give "urn:x/Item".
            ElementDefinition definition = DefinitionCache.Find<ElementDefinition>(ns + "/" + name);
            if (definition == null)
            {
                definition = new ElementDefinition(name, ns);
                DefinitionCache.Add(definition);
            }
            return definition;
        }
        public ElementDefinition(string name, string ns): base(name, ns)
        {

        }
        public void Write(XmlWriter writer, SerializationContext context) 
        {
            // With a null Name nothing is written; otherwise the start tag takes its prefix from
            // NamespacePrefixes and is closed immediately.
            if (Name != null)
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), Name, Namespace);
            }
            if (Name != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
