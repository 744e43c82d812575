/*
 * Writes paging settings and empty values to an XmlWriter, with one serializer kept per element
 * namespace and name pair in a shared cache. GetInstance checks the cache and, on a miss, creates
 * a serializer and registers it. Each Write opens and closes a wrapping element only when an
 * element name is set, so a null name writes just the content.
 */
namespace Rebex.Ews.Serialization
{
    internal class BasePagingTypeSerializer : XmlElementSerializerBase
    {
        public static BasePagingTypeSerializer GetInstance(string elementName, string elementNamespace)
        {
            // The lookup key joins namespace and name with a slash: namespace "ns" and name
            // "Paging" give "ns/Paging", and a null name gives "ns/".
            BasePagingTypeSerializer serializer = SerializerCache.Get<BasePagingTypeSerializer>(elementNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new BasePagingTypeSerializer(elementName, elementNamespace);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public BasePagingTypeSerializer(string elementName, string elementNamespace) : base(elementName, elementNamespace)
        {
        }
        public void Write(System.Xml.XmlWriter writer, BasePagingType value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }
            // When the Specified flag is false, nothing is written inside the wrapper, which then
            // comes out as an empty element.
            if (value.MaxEntriesReturnedSpecified)
            {
                // This child element always uses the fixed types namespace, whatever namespace the
                // wrapper has.
                XmlValueWriter.WriteElement(writer, value.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Integer);
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    internal class EmptyTypeSerializer : XmlElementSerializerBase
    {
        public static EmptyTypeSerializer GetInstance(string elementName, string elementNamespace)
        {
            EmptyTypeSerializer serializer = SerializerCache.Get<EmptyTypeSerializer>(elementNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new EmptyTypeSerializer(elementName, elementNamespace);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public EmptyTypeSerializer(string elementName, string elementNamespace) : base(elementName, elementNamespace)
        {
        }
        public void Write(System.Xml.XmlWriter writer, EmptyType value)
        {
            // No content is written, so a set name gives an empty element and a null name writes
            // nothing at all.
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
