/*
 * Returns a cached or newly registered element definition keyed by namespace and name, and writes
 * it as an XML element with no content.
 */
using System.Xml;

namespace ymnzg
{
    internal class EmptyElementDefinition : fcwjg
    {
        public static EmptyElementDefinition GetOrCreate(string elementName, string xmlNamespace)
        {
            // The key joins namespace and name with a slash, so "urn:x" and "item" give
            // "urn:x/item".
            EmptyElementDefinition definition = sqsmg.pavyk<EmptyElementDefinition>(xmlNamespace + "/" + elementName);
            if (definition != null)
            {
                return definition;
            }
            definition = new EmptyElementDefinition(elementName, xmlNamespace);
            // Registering lets later calls with the same key return this instance.
            sqsmg.rruah(definition);
            return definition;
        }

        public EmptyElementDefinition(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {}

        public void WriteTo(XmlWriter writer, xlwhc context)
        {
            // When robgd is null, nothing is written.
            if (this.robgd != null)
            {
                writer.WriteStartElement(spvmq.uueoy(wpvsq), this.robgd, wpvsq);
                writer.WriteEndElement();
            }
        }
    }
}
