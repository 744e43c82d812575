/*
 * Writes an order definition as an optional wrapping element that carries only the Order value, as
 * an enum attribute in the Exchange types namespace. GetInstance returns the SerializerCache entry
 * for namespace plus "/" plus element name, or creates and registers one on a miss.
 */
using Rebex.Ews.Serialization;

#pragma warning disable 1591 // eliminate warnings about missing documentation
namespace Rebex.Ews.Serialization
{
    internal class OrderDefinitionSerializer : XmlSerializerBase
    {
        public static OrderDefinitionSerializer GetInstance(string elementName, string namespaceUri)
        {
            OrderDefinitionSerializer serializer  = SerializerCache.Get<OrderDefinitionSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new OrderDefinitionSerializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        
        public OrderDefinitionSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        }
        
        public void Serialize(System.Xml.XmlWriter writer, OrderDefinition value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }
            // Written right after the start element and before any content, as XmlWriter requires
            // for attributes. With ElementName null it goes onto the element the caller left open.
            XmlValueWriter.WriteEnum(writer, value.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Attribute);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
#pragma warning restore 1591
