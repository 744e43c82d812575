/*
 * Describes an XML element with no content, reused through a cache lookup, and writes it as an
 * empty tag prefixed for its namespace.
 */
using System.Xml;

namespace ExchangeWebServices.Xml
{
    internal class EmptyXmlElement : XmlElementDescriptor
    {

        public static EmptyXmlElement GetOrCreate(string localName, string namespaceUri)
        {
            // Lookup key joins namespace and name, e.g. "urn:a" and "Item" give "urn:a/Item".
            EmptyXmlElement element = XmlElementCache.Get<EmptyXmlElement>(namespaceUri + "/" + localName);

            if (element == null)
            {
                element = new EmptyXmlElement(localName, namespaceUri);
                XmlElementCache.Add(element);
            }

            return element;
        }

        public EmptyXmlElement(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void Write(XmlWriter writer, XmlSerializationContext context)
        {
            // A null LocalName writes nothing; otherwise the end call closes the contentless start
            // tag.
            if (this.LocalName != null) writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            if (this.LocalName != null) writer.WriteEndElement();
        }
    }
}
