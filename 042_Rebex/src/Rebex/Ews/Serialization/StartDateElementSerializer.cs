/*
 * Writes a StartDateElement as XML: an optional wrapper element named by the serializer, holding
 * one StartDate child in the Exchange types namespace formatted as a date-time.
 */
namespace Rebex.Ews.Serialization
{
    internal class StartDateElementSerializer : ElementSerializer
    {
        public static StartDateElementSerializer GetOrCreate(string name, string ns)
        {
            StartDateElementSerializer serializer = SerializerCache.Find<StartDateElementSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new StartDateElementSerializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public StartDateElementSerializer(string name, string ns) : base(name, ns)
        {
        }

        public void Write(System.Xml.XmlWriter writer, StartDateElement value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);
            }
            // This child is written even when ElementName is null, so the StartDate then lands
            // directly inside whatever element the writer currently has open.
            XmlValueWriter.WriteElement(writer, value.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueFormat.DateTime);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
