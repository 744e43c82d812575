/*
 * Writes an order's type to XML as an enum element named Order, optionally inside a wrapper
 * element, using instances shared through a cache.
 */
using System.Xml;

namespace Rebex.Net
{
    internal class Order_DTO : XML_DTO
    {
        public static Order_DTO Create(string name, string ns)
        {
            // The cache key is namespace, slash, name; on a miss a new instance is built and
            // registered.
            Order_DTO serializer = CacheSerializer.Get<Order_DTO>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new Order_DTO(name, ns);
                CacheSerializer.Add(serializer);
            }
            return serializer;
        }

        public Order_DTO(string name, string ns) : base(name, ns)
        {
        }
        public void serializeOrderObject(XmlWriter xmlWriter, tmpOrder value)
        {
            // The wrapper is opened only when xmlns is set, and the matching check below closes
            // it, so the two checks must stay in step.
            if (xmlns != null)
            {
                xmlWriter.WriteStartElement(TypeDescriptor.GetPrefix(xmlnsTypeModel), xmlns, xmlnsTypeModel);
            }

            EnumProvider.Serialize(xmlWriter, value.orderType, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", ModelType.Enum);

            if (xmlns != null)
            {
                xmlWriter.WriteEndElement();
            }
        }
    }
}
