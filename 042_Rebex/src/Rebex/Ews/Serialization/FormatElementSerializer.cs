/*
 * Serializes a FormatOptions value as XML whose only child is the required Format enum element in
 * the Exchange types namespace. Instances are looked up and shared through SerializerCache.
 */
using System.Xml;

namespace Rebex.Ews.Serialization{
    internal class FormatElementSerializer:ElementSerializer {
        public static FormatElementSerializer GetInstance(string elementName, string namespaceUri) {
            // The cache key joins namespace and name, so "urn:x" with "Item" gives "urn:x/Item".
            FormatElementSerializer serializer = SerializerCache.Get<FormatElementSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new FormatElementSerializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }

            return serializer;
        }

        public FormatElementSerializer(string elementName, string namespaceUri):base(elementName, namespaceUri) {
        }

        public void Write(XmlWriter writer, FormatOptions value) {
            // A null ElementName writes only the Format child into the caller's open element. The
            // matching check below keeps start and end balanced.
            if (ElementName != null) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }

            XmlWriterHelper.WriteEnumElement(writer, value.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOptions.Required);
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
