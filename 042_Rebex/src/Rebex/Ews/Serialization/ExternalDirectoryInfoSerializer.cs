/*
 * Writes an ExternalDirectoryInfo as XML. The output is an optional wrapper element holding one
 * ExternalDirectoryObjectId child in the types namespace, and that child is left out when the id
 * is null.
 */
namespace Rebex.Ews.Serialization {
    internal class ExternalDirectoryInfoSerializer : EwsSerializer<ExternalDirectoryInfo> {
        public static ExternalDirectoryInfoSerializer GetInstance(string elementName, string ns) {
            // The cache key is the namespace, a slash, then the element name, so ns "a" with
            // element "B" is looked up as "a/B". A null result means nothing is cached yet, so one
            // is built and added.
            ExternalDirectoryInfoSerializer serializer = SerializerCache.Get<ExternalDirectoryInfoSerializer>(ns + "/" + elementName);
            if (serializer == null) {
                serializer = new ExternalDirectoryInfoSerializer(elementName, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public ExternalDirectoryInfoSerializer(string elementName, string ns) : base(elementName, ns) {
        }
        public override void Serialize(System.Xml.XmlWriter writer, ExternalDirectoryInfo value) {
            // When ElementName is null, no wrapper is written and the child goes straight into
            // whatever element the caller already has open.
            if (ElementName != null) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }
            XmlWriterHelper.WriteElement(writer, value.ExternalDirectoryObjectId, "ExternalDirectoryObjectId", "http://schemas.microsoft.com/exchange/services/2006/types", ElementWriteOptions.SkipIfNull);
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
