/*
 * Writes an EWS ordering value as XML: a serializer cached per element name and namespace writes
 * an optional wrapper element, then the Order enum as an attribute in the Exchange types
 * namespace.
 */
namespace Rebex.Ews.Serialization
{
    internal class OrderSerializer : XmlElementSerializer
    {
        public static OrderSerializer GetInstance(string p0, string p1)
        {
            // The cache key is namespace, slash, element name, so GetInstance("SortOrder", "ns")
            // looks up "ns/SortOrder".
            OrderSerializer @as = SerializerCache.Get<OrderSerializer>(p1 + "/" + p0);

            if (@as == null)
            {
                @as = new OrderSerializer(p0, p1);
                SerializerCache.Add(@as);
            }

            return @as;
        }

        public OrderSerializer(string p0, string p1)
            : base(p0, p1)
        {
        }

        public void Serialize(System.Xml.XmlWriter p0, OrderContainer p1)
        {
            if (ElementName != null)
            {
                p0.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }

            // When ElementName is null, no element is opened, so the attribute goes on whatever
            // element the caller has open.
            XmlValueWriter.WriteEnum(p0, p1.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Attribute);

            if (ElementName != null)
            {
                p0.WriteEndElement();
            }
        }

    }
}
