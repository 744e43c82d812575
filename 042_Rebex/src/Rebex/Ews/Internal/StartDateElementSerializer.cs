/*
 * Writes a StartDate value to XML, either inside a wrapper element or directly, and keeps one
 * cached serializer for each namespace and local name pair.
 */
using System.Xml;

namespace Rebex.Ews.Internal
{
    internal class StartDateElementSerializer : ElementSerializerBase
    {
        public static StartDateElementSerializer GetOrCreate(string localName, string namespaceUri)
        {
            // The cache key joins the namespace and the local name with a slash, so "ns" and
            // "Period" give "ns/Period".
            StartDateElementSerializer serializer = SerializerCache.Find<StartDateElementSerializer>(namespaceUri + "/" + localName);
            if (serializer == null)
            {
                serializer = new StartDateElementSerializer(localName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public StartDateElementSerializer(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void Write(XmlWriter writer, StartDateSource source)
        {
            // With a null ElementName no wrapper is written, and StartDate lands in the writer's
            // current element.
            if (ElementName != null)
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // The child's name and namespace are fixed, whatever this serializer's own name is.
            XmlValueWriter.WriteElement(writer, source.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", DateTimeFormat.Default);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
