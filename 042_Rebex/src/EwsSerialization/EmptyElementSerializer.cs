/*
 * Writes an EmptyElement as a bare start and end tag with no attributes or content, ignoring the
 * value passed in. GetInstance looks up a shared serializer in SerializerCache and creates and
 * registers one only when none is found.
 */
namespace EwsSerialization
{
    internal class EmptyElementSerializer : XmlTypeSerializer
    {
        public static EmptyElementSerializer GetInstance(string elementName, string namespaceUri)
        {
            // The cache key joins namespace and name with a slash, so "urn:t" and "Flag" give
            // "urn:t/Flag".
            EmptyElementSerializer serializer = SerializerCache.Find<EmptyElementSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new EmptyElementSerializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public EmptyElementSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
        }

        public void Write(System.Xml.XmlWriter writer, EmptyElement value)
        {
            // With a null ElementName nothing at all is written.
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
