/*
 * Writes a Subscribe response message. It writes the shared response-message content, then
 * SubscriptionId and Watermark in the messages namespace. Neither of those two has a presence flag
 * or null check here.
 */
namespace xxeeh {
    using System.CodeDom.Compiler;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    
    internal class SubscribeResponseMessageSerializer : sqdeb<buevs> {

        private hyhzx responseMessageSerializer;
        public static SubscribeResponseMessageSerializer Get(string elementName, string xmlNamespace)  
        {
            // Returns the registered instance for the namespace-slash-element-name key, or creates
            // and registers one.
            SubscribeResponseMessageSerializer serializer = zisuh.wrqqn<SubscribeResponseMessageSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) { 
                serializer = new SubscribeResponseMessageSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
    
        public SubscribeResponseMessageSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace)
        {
            // Base response serializer fetched with a null element name, in the same namespace as
            // this one.
            responseMessageSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }
    
        public override void mrrhq(System.Xml.XmlWriter writer, buevs value) { 
            if (zimpc != null) {
                writer.WriteStartElement (xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // The inherited fields go first, followed by SubscriptionId and then Watermark.
            responseMessageSerializer.mrrhq(writer, value);
            ylrii.zvqnb(writer, value.ipbfr, @"SubscriptionId", @"http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            ylrii.zvqnb(writer, value.yzfon, @"Watermark", @"http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
