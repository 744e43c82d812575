/*
 * Supplies cached empty XML elements keyed by namespace and name, each written as a tag with no
 * content.
 */
using System.Xml;

namespace hljlg
{
    internal class EmptyElement : ElementBase
    {
        public static EmptyElement GetOrCreate(string elementName, string xmlNamespace)
        {
            // The key joins namespace and name with a slash, so namespace "urn:a" and name "item"
            // give "urn:a/item".
            EmptyElement cached = ElementCache.Get<EmptyElement>(xmlNamespace+"/"+elementName);
            EmptyElement element= cached;
            // On a miss, the new element is cached for later calls.
            if (element == null)
            {
                element = new EmptyElement(elementName, xmlNamespace);
                ElementCache.Add(element);
            }
            return element;
        }
        public EmptyElement(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }
        public void Write(XmlWriter writer, WriteContext context)
        {
            // A null name writes nothing; otherwise the start and end tags are paired.
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
