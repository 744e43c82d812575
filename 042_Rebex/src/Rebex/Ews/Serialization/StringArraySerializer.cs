/*
 * Serializes an ArrayOfStringsType to XML, reusing one cached serializer per namespace and
 * element-name pair.
 */
namespace Rebex.Ews.Serialization {
    internal class StringArraySerializer : XmlSerializerBase<ArrayOfStringsType> {
        public static StringArraySerializer GetInstance(string name, string ns) {
            // The cache key joins namespace and name with a slash, so ns "a" and name "B" give
            // "a/B".
            StringArraySerializer serializer = SerializerCache.Find<StringArraySerializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new StringArraySerializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public StringArraySerializer(string name, string ns) : base(name, ns) {
        }
        public override void Write(System.Xml.XmlWriter writer, ArrayOfStringsType value) {
            // With a null ElementName, no wrapper element is written and the strings go straight
            // into the writer's current element.
            if (ElementName != null) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }
            // Null Strings still produce an empty wrapper element.
            if (value.Strings != null) {
                foreach (string item in value.Strings) {
                    // Each item becomes a "String" element in the fixed types namespace, not in
                    // this serializer's Namespace.
                    XmlHelper.WriteElementString(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueFormat.Default);
                }
            }
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
