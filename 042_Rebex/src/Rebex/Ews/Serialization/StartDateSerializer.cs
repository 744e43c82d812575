/*
 * Writes an XmlStartDateType as a StartDate child in the Exchange types namespace, optionally
 * wrapped in an outer element; instances are shared through a cache keyed by namespace and element
 * name.
 */
namespace Rebex.Ews.Serialization {
    internal class StartDateSerializer : XmlSerializerBase {

        public static StartDateSerializer GetInstance(string elementName, string elementNamespace) {
            // The key joins namespace and name with a slash, e.g. "ns/Foo".
            StartDateSerializer serializer = SerializerCache.Get<StartDateSerializer>(elementNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new StartDateSerializer(elementName, elementNamespace);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public StartDateSerializer(string elementName, string elementNamespace) : base(elementName, elementNamespace) {
        }

        public void Serialize(System.Xml.XmlWriter writer, XmlStartDateType value) {
            // With a null ElementName no wrapper is written, so StartDate lands inside the
            // caller's open element; the matching check below keeps start and end balanced.
            if (this.ElementName != null) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
            }
            XmlValueWriter.WriteDateTime(writer, value.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", DateTimeFormat.Date);
            if (this.ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
