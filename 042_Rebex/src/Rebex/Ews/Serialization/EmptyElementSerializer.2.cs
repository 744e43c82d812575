/*
 * Writes an empty XML element through serializers cached by namespace and name; Write emits a
 * start tag followed straight by its end tag, and writes nothing at all when ElementName is null.
 */
namespace Rebex.Ews.Serialization
{
    internal class EmptyElementSerializer : ElementSerializer
    {
        public static EmptyElementSerializer GetOrCreate(string name, string ns)
        {
            // The cache key is the namespace, a slash, then the name, so "urn:t" and "X" give
            // "urn:t/X"; on a miss a new serializer is built and added to the cache for later
            // calls.
            EmptyElementSerializer serializer = SerializerCache.Find<EmptyElementSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new EmptyElementSerializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public EmptyElementSerializer(string name, string ns) : base(name, ns)
        {
        }

        public void Write(System.Xml.XmlWriter writer, EmptyElement value)
        {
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
