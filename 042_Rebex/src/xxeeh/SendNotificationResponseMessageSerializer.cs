/*
 * Writes a SendNotification response message. The shared response-message content comes first
 * through hyhzx, then a Notification element in the messages namespace when value.khmyb is
 * present. NotificationSerializer writes the subscription ID, watermarks and events.
 */
namespace xxeeh {
    using System.CodeDom.Compiler;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    
    internal class SendNotificationResponseMessageSerializer : sqdeb<hwein> {

        private hyhzx responseMessageSerializer;
        private NotificationSerializer notificationSerializer;
        public static SendNotificationResponseMessageSerializer Get(string elementName, string xmlNamespace)  
        {
            // Looks up the instance for this namespace and element name, creating and registering
            // one when zisuh.wrqqn returns null.
            SendNotificationResponseMessageSerializer serializer = zisuh.wrqqn<SendNotificationResponseMessageSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) { 
                serializer = new SendNotificationResponseMessageSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
    
        public SendNotificationResponseMessageSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace)
        {
            // Fetched once with a null element name, which is the form mrrhq expects for writing
            // the inherited fields.
            responseMessageSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }
    
        public override void mrrhq(System.Xml.XmlWriter writer, hwein value) { 
            if (zimpc != null) {
                writer.WriteStartElement (xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // The common response content is written before the notification, and this ordering
            // sets the child order.
            responseMessageSerializer.mrrhq(writer, value);
            // A null khmyb leaves only the response-message content inside the element.
            if (value.khmyb != null) {
                notificationSerializer = NotificationSerializer.Get("Notification", @"http://schemas.microsoft.com/exchange/services/2006/messages");
                notificationSerializer.mrrhq(writer, value.khmyb);
            }
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
