/*
 * Finds or registers a shared empty-element definition and writes it as a tag closed with no
 * content.
 */
using System.Xml.Serialization;

namespace Rebex.Ews.Internal
{
    internal class EmptyElement : ElementDefinition
    {
        public static EmptyElement GetOrCreate(string name, string xmlNamespace)
        {
            // The key joins namespace and name with a slash, so "urn:x" and "Item" give
            // "urn:x/Item".
            EmptyElement element = ElementRegistry.Find<EmptyElement>(xmlNamespace + "/" + name);
            if (element == null)
            {
                element = new EmptyElement(name, xmlNamespace);
                ElementRegistry.Register(element);
            }
            return element;
        }
        public void Write(System.Xml.XmlWriter writer, WriterContext context)
        {
            // A null name writes nothing, and both tags share this check, which keeps them paired.
            if (ElementName != null)
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
        public EmptyElement(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }
    }
}
