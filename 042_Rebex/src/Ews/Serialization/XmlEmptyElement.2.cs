/*
 * Writes an XML element with no content, a start tag closed at once, and reuses one cached
 * instance for each namespace and local name.
 */
using System.Xml;

namespace Ews.Serialization
{
    internal class XmlEmptyElement : XmlQualifiedElement
    {
        public static XmlEmptyElement GetOrCreate(string localName, string namespaceUri)
        {
            // The lookup key joins namespace and name with a slash, so "urn:x" and "Item" give
            // "urn:x/Item".
            XmlEmptyElement element = ElementCache.Find<XmlEmptyElement>(namespaceUri + "/" + localName);
            if (element == null)
            {
                element = new XmlEmptyElement(localName, namespaceUri);
                ElementCache.Add(element);
            }
            return element;
        }

        public XmlEmptyElement(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }
        public void Write(XmlWriter writer, SerializationContext context)
        {
            // A null LocalName makes Write do nothing, and both checks must agree so each start
            // tag gets its end tag.
            if (LocalName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
