/*
 * Writes an element with no content. Instances are shared through a cache keyed by p1, "/" and p0,
 * and each one writes a start tag with its namespace prefix and then closes it at once.
 */
namespace Rebex.Ews.Serialization {
    using System.Xml;
    internal class EmptyElementSerializer : XmlSerializerBase {
        public static EmptyElementSerializer GetOrCreate(string p0, string p1) {
            // For example, p0 "A" and p1 "B" give the key "B/A"; a miss creates the serializer and
            // stores it in the cache.
            EmptyElementSerializer a = SerializerCache.Get<EmptyElementSerializer>(p1 + "/" + p0);
            if (a == null) {
                a = new EmptyElementSerializer(p0, p1);
                SerializerCache.Add(a);
            }
            return a;
        }
        public EmptyElementSerializer(string p0, string p1) : base(p0, p1) {
        }
        public void WriteElement(XmlWriter writer, EmptyElementValue instance) {
            // A null ElementName writes nothing at all, since both the start and the end tag are
            // skipped.
            if (ElementName != null) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
