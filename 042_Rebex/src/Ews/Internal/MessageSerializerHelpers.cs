/*
 * Writes two kinds of XML request elements to an XmlWriter: a paged view carrying an optional
 * maximum entry count, and an element with no content. Each serializer is obtained through
 * GetInstance, which returns a cached instance for the same namespace and local name or creates
 * and caches a new one. When LocalName is null, only the inner content is written, with no
 * wrapping element.
 */
using System.Xml;

namespace Ews.Internal
{
    internal class PagedViewSerializer : ElementSerializer
    {
        public static PagedViewSerializer GetInstance(string localName, string namespaceUri)
        {
            // The lookup key joins namespace and local name with a slash; on a miss a new
            // serializer is built and added to the cache.
            PagedViewSerializer serializer = SerializerCache.Get<PagedViewSerializer>(namespaceUri + "/" + localName);
            if (serializer == null)
            {
                serializer = new PagedViewSerializer(localName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public PagedViewSerializer(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void Serialize(XmlWriter writer, PagedView value)
        {
            // With a null LocalName no wrapping element is written, only the content.
            if (LocalName != null)
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            // The count is written only when its Specified flag is set, so an unset count produces
            // no child element rather than a zero.
            if (value.MaxEntriesReturnedSpecified)
            {
                ValueWriter.WriteElement(writer, value.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", ValueKind.Int);
            }
            if (LocalName != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class EmptyElementSerializer : ElementSerializer
    {
        public static EmptyElementSerializer GetInstance(string localName, string namespaceUri)
        {
            EmptyElementSerializer serializer = SerializerCache.Get<EmptyElementSerializer>(namespaceUri + "/" + localName);
            if (serializer == null)
            {
                serializer = new EmptyElementSerializer(localName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public EmptyElementSerializer(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void Serialize(XmlWriter writer, EmptyElement value)
        {
            if (LocalName != null)
            {
                // The start and end are written back to back, giving an element with no children
                // or attributes; the value argument is never read.
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
