/*
 * Writes a sort-order element whose order value goes out as an Order attribute in the Exchange
 * types namespace, with instances shared through a keyed registry.
 */
namespace EWSClient
{
    internal class FieldOrder : BaseGenericXmlElement
    {
        public static FieldOrder GetInstance(string elementName, string xmlNamespace)
        {
            // The registry key is namespace, slash, name, e.g. "ns/FieldOrder"; on a miss a new
            // instance is built and registered.
            FieldOrder obj = (FieldOrder)(GetInstance(
                        xmlNamespace + "/" + elementName));
            if (obj == null)
            {
                obj = new FieldOrder(elementName, xmlNamespace);
                AddToInstances(obj);
            }
            return obj;
        }
        
        public FieldOrder(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace)
        {
        }
        
        public void Serialize(System.Xml.XmlWriter writer, FieldOrderType objValue)
        {
            // With a null element name no wrapper is opened, so the attribute lands on whatever
            // element the caller already has open.
            if ((XmlElementName != null))
            {
                writer.WriteStartElement(EwsClient.NSPrefix(this.XmlElementNamespace), XmlElementName, this.XmlElementNamespace);
            }
            XmlSerializationHelper.WriteEnum(writer, objValue.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Attribute);
            if ((XmlElementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
}
