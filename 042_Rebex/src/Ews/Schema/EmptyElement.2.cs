/*
 * Defines an XML element with no content, shares one instance per namespace and name through a
 * cache, and writes it as a start tag closed straight away.
 */
using System.Xml;

namespace Ews.Schema;

internal class EmptyElement : ElementDefinition
{
    public static EmptyElement Get(string localName, string namespaceUri)
    {
        // The cache key joins namespace and local name, e.g. "ns/Item"; a miss creates and
        // registers a new instance.
        EmptyElement element = ElementCache.Find<EmptyElement>(namespaceUri + "/" + localName);
        if (element == null)
        {
            element = new EmptyElement(localName, namespaceUri);
            ElementCache.Add(element);
        }
        return element;
    }

    public EmptyElement(string localName, string namespaceUri) : base(localName, namespaceUri)
    {
    }

    public void Write(XmlWriter writer, SerializationContext context)
    {
        // With a null LocalName nothing is written; otherwise start and end come back to back, so
        // the element has no content.
        if (LocalName != null)
        {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
        }
        if (LocalName != null)
        {
            writer.WriteEndElement();
        }
    }
}
