/*
 * Writes an OrderedField's Order value as an Order attribute in the EWS types namespace, inside
 * this serializer's own element when ElementName is set. GetInstance shares one instance per key
 * through SerializerCache, creating and registering it on a miss.
 */
namespace EwsSchema {
    using System.Xml.Serialization;

    internal class OrderAttributeSerializer : ElementSerializer {

        public static OrderAttributeSerializer GetInstance(string absoluteUri, string attributeXPath) {
            OrderAttributeSerializer result = SerializerCache.Find<OrderAttributeSerializer>(attributeXPath + "/" + absoluteUri);
            if (result == null) {
                result = new OrderAttributeSerializer(absoluteUri, attributeXPath);
                SerializerCache.Add(result);
            }
            return result;
        }

        public OrderAttributeSerializer(string absoluteUri, string attributeXPath)
            : base(absoluteUri, attributeXPath) {
        }

        public void Write(System.Xml.XmlWriter writer, OrderedField value) {
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }
            // With a null ElementName the attribute lands on the element the caller has open,
            // which must not yet have content.
            XmlValueWriter.WriteEnum(writer, value.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", XmlItemKind.Attribute);
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
