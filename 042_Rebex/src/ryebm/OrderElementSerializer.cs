/*
 * Writes an order value as XML. Get looks up a serializer by the key namespaceUri + "/" +
 * localName and creates and registers one when the lookup returns null. Write can wrap the output
 * in an outer element, then passes the value's fvyex to oqoqy.tihxz as an "Order" element.
 */
namespace ryebm
{
    using System.Xml;
   

    internal class OrderElementSerializer : zhnmx
    {
        public static OrderElementSerializer Get(string localName, string namespaceUri)
        {
            OrderElementSerializer result;

            result = rzkcu.djmqq<OrderElementSerializer>(namespaceUri + "/" + localName);
            if (result == null)
            {
                result = new OrderElementSerializer(localName, namespaceUri);
                rzkcu.kofnn(result);
            }
            return result;
        }

        public OrderElementSerializer(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void Write(XmlWriter writer, xfxpg value)
        {
            // When uuadb is null no outer element is written, so the "Order" element goes straight
            // into the writer's current element.
            if (uuadb != null)
            {
                writer.WriteStartElement(xlhnr.trxjy(this.xvyjy), this.uuadb, this.xvyjy);
            }
            oqoqy.tihxz(writer, value.fvyex, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", ojdgm.obofv);
            if (uuadb != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
