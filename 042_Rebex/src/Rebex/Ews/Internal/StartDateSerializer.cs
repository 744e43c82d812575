/*
 * Writes the start date of time-zone data as an XML element, optionally wrapped in an outer
 * element, and keeps one cached serializer for each element name and namespace.
 */
namespace Rebex.Ews.Internal
{
    internal class StartDateSerializer : ElementSerializerBase
    {
        public static StartDateSerializer GetOrCreate(string elementName, string elementNamespace)
        {
            // The cache key joins the namespace and the name with a slash, so the name "Period" in
            // namespace "ns" gives "ns/Period".
            StartDateSerializer serializer = SerializerCache.Find<StartDateSerializer>(elementNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new StartDateSerializer(elementName, elementNamespace);
                SerializerCache.Register(serializer);
            }
            return serializer;
        }
        public StartDateSerializer(global::System.String elementName, global::System.String elementNamespace) : base(elementName, elementNamespace)
        {
        }
        public void Write(global::System.Xml.XmlWriter writer, SerializableTimeZoneData value)
        {
            // When ElementName is null, the inner StartDate element is written with no wrapper,
            // and the matching check below keeps the start and end elements balanced.
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }
            // StartDate always uses the Exchange types namespace and date formatting, whatever
            // namespace the wrapper has.
            XmlValueWriter.WriteElement(writer, value.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Date);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
