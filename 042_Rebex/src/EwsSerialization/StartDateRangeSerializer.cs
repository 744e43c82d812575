/*
 * Writes a StartDateRange as an optional wrapper element holding one StartDate child in date
 * format. GetInstance reuses a serializer from SerializerCache, keyed by namespace and element
 * name, and creates and registers one when the lookup finds none.
 */
namespace EwsSerialization
{
    internal class StartDateRangeSerializer : XmlTypeSerializer
    {
        public static StartDateRangeSerializer GetInstance(string elementName, string namespaceUri)
        {
            StartDateRangeSerializer serializer = SerializerCache.Find<StartDateRangeSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new StartDateRangeSerializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public StartDateRangeSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
        }

        public void Write(System.Xml.XmlWriter writer, StartDateRange value)
        {
            // A null ElementName skips the wrapper, so StartDate is written straight into whatever
            // element the caller has open.
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // Writes element StartDate.
            ValueWriter.WriteElement(writer, value.StartDate, @"StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", ValueFormat.Date);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
