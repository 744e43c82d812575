/*
 * Writes a FieldOrder to XML as its Order enum value, optionally wrapped in an element named by
 * the serializer. GetInstance reuses a cached serializer for the namespace and name, or creates a
 * new one and adds it to SerializerCache.
 */
namespace Rebex.Ews.Serialization
{
    using System.Xml;

    internal class FieldOrderSerializer : ElementSerializer
    {
        public static FieldOrderSerializer GetInstance(string name, string ns)
        {
            FieldOrderSerializer a = SerializerCache.Get<FieldOrderSerializer>(ns + "/" + name);
            if (a == null)
            {
                a = new FieldOrderSerializer(name, ns);
                SerializerCache.Add(a);
            }
            return a;
        }

        public FieldOrderSerializer(string name, string ns) : base(name, ns)
        {
        }

        public void Serialize(XmlWriter writer, FieldOrder value)
        {
            // When ElementName is null, no wrapper element is written, and only the Order value
            // goes to the writer's current position.
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }
            // Order is written as a required value in the types namespace, whatever this
            // serializer's own namespace is.
            XmlValueWriter.WriteEnum(writer, value.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", ValueOccurrence.Required);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
