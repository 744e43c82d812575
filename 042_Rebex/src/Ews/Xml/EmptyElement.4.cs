/*
 * Looks up or creates cached element definitions keyed by namespace and name, and writes each one
 * as a start tag followed directly by its end tag.
 */
using System.Xml;

namespace Ews.Xml
{
    internal class EmptyElement : ElementDefinition
    {
        public static EmptyElement GetOrCreate(string elementName, string xmlNamespace)
        {
            // The key joins namespace and name with a slash, so namespace "ns" and name "Item"
            // give "ns/Item".
            EmptyElement element = ElementCache.Get<EmptyElement>((xmlNamespace + "/") + elementName);
            if (element == null)
            {
                element = new EmptyElement(elementName, xmlNamespace);
                ElementCache.Register(element);
            }
            return (element);
        }

        public EmptyElement(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public void Write(XmlWriter writer, WriteContext context)
        {
            // With a null name nothing is written; both checks share one condition, keeping start
            // and end tags paired.
            if ((this.ElementName != null))
            {
                writer.WriteStartElement(
                    NamespacePrefixes.GetPrefix(XmlNamespace), this.ElementName, XmlNamespace);
            }
            if ((this.ElementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
}
