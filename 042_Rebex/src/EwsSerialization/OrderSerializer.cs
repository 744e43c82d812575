/*
 * Writes a sort order as XML: an optional wrapper element, then an Order child element, qualified
 * in the EWS types namespace, holding value.Order through XmlValueWriter.WriteEnumElement. Get
 * reuses a cached instance keyed by namespace + "/" + name, creating and caching one on a miss.
 */
using System.Xml;

namespace EwsSerialization
{
    class OrderSerializer : ElementSerializer
    {
        public OrderSerializer(string elementName, string elementNamespace) : base(elementName, elementNamespace) { }
        public static OrderSerializer Get(string elementName, string elementNamespace)
        {
            OrderSerializer serializer = (OrderSerializer)SerializerCache.Find<OrderSerializer>((elementNamespace + "/" + elementName));
            if ((serializer == null))
            {
                serializer = new OrderSerializer(elementName, elementNamespace);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public void Serialize(System.Xml.XmlWriter writer, OrderValue value)
        {
            // The Order child is written whether or not the wrapper is, so a null ElementName
            // writes it bare.
            if ((this.ElementName != null))
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);
            }
            XmlValueWriter.WriteEnumElement(writer, value.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", FormKind.Qualified);
            if ((this.ElementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
}
