/*
 * Writes a GetEvents response message. The shared response-message content comes first, then one
 * Notification element in the messages namespace when value.jcovq is set. NotificationSerializer
 * produces the notification body, including its watermarks and event list.
 */
namespace xxeeh {
    using System.CodeDom.Compiler;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    
    internal class GetEventsResponseMessageSerializer : sqdeb<fetwt> {

        private hyhzx responseMessageSerializer;
        private NotificationSerializer notificationSerializer;
        public static GetEventsResponseMessageSerializer Get(string elementName, string xmlNamespace)  
        {
            // The key joins namespace and element name with a slash, so the same class yields
            // separate instances for different element names.
            GetEventsResponseMessageSerializer serializer = zisuh.wrqqn<GetEventsResponseMessageSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) { 
                serializer = new GetEventsResponseMessageSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
    
        public GetEventsResponseMessageSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace)
        {
            // The null element name means the base response serializer is looked up under the key
            // of the namespace plus a trailing slash.
            responseMessageSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }
    
        public override void mrrhq(System.Xml.XmlWriter writer, fetwt value) { 
            if (zimpc != null) {
                writer.WriteStartElement (xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // The base fields must come first, because the element order in the output follows the
            // order of these calls.
            responseMessageSerializer.mrrhq(writer, value);
            if (value.jcovq != null) {
                // The Notification serializer is looked up each time a notification is present and
                // then stored in the field.
                notificationSerializer = NotificationSerializer.Get("Notification", @"http://schemas.microsoft.com/exchange/services/2006/messages");
                notificationSerializer.mrrhq(writer, value.jcovq);
            }
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
