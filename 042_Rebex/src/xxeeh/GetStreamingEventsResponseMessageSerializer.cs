/*
 * Writes a GetStreamingEvents response message. It writes the shared response-message content
 * first, then an optional Notifications list, an optional ErrorSubscriptionIds list of plain
 * strings, and an optional ConnectionStatus value. Each list gets its own wrapper element, opened
 * and closed here, with one child element per array entry. The wrappers use the literal prefix m,
 * while the outer element's prefix comes from xhyby.ddnpf.
 */
namespace xxeeh {
    using System.CodeDom.Compiler;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    
    internal class GetStreamingEventsResponseMessageSerializer : sqdeb<fgwin> {

        private hyhzx responseMessageSerializer;
        private NotificationSerializer notificationSerializer;
        public static GetStreamingEventsResponseMessageSerializer Get(string elementName, string xmlNamespace)  
        {
            GetStreamingEventsResponseMessageSerializer serializer = zisuh.wrqqn<GetStreamingEventsResponseMessageSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) { 
                serializer = new GetStreamingEventsResponseMessageSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
    
        public GetStreamingEventsResponseMessageSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace)
        {
            // Fetched with a null element name, so mrrhq can delegate the inherited response
            // fields to it.
            responseMessageSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }
    
        public override void mrrhq(System.Xml.XmlWriter writer, fgwin value) { 
            if (zimpc != null) {
                writer.WriteStartElement (xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            responseMessageSerializer.mrrhq(writer, value);
            if (value.vxyrj != null) {
                // A null vxyrj writes nothing. An empty array still writes an empty Notifications
                // element, because the wrapper is opened before the loop and closed after it.
                writer.WriteStartElement("m", @"Notifications", @"http://schemas.microsoft.com/exchange/services/2006/messages");
                for (int i = 0; (i < value.vxyrj.Length); i = (i + 1)) {
                    bdgzu item = value.vxyrj[i];
                    // Each entry is written as a Notification element in the types namespace. The
                    // serializer lookup is repeated for every item, and its result is kept in the
                    // field.
                    notificationSerializer = NotificationSerializer.Get("Notification", @"http://schemas.microsoft.com/exchange/services/2006/types");
                    notificationSerializer.mrrhq(writer, item);
                }
                writer.WriteEndElement();
            }
            if (value.hdzor != null) {
                // Same wrapper pattern as Notifications. For example, two IDs in hdzor give one
                // ErrorSubscriptionIds element holding two SubscriptionId children.
                writer.WriteStartElement("m", @"ErrorSubscriptionIds", @"http://schemas.microsoft.com/exchange/services/2006/messages");
                for (int i = 0; (i < value.hdzor.Length); i = (i + 1)) {
                    string item = value.hdzor[i];
                    ylrii.zvqnb(writer, item, @"SubscriptionId", @"http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
                }
                writer.WriteEndElement();
            }
            // nywaw controls whether ConnectionStatus appears. When it is false, hanzo is ignored
            // whatever its value.
            if (value.nywaw) {
                ylrii.rjvsn(writer, value.hanzo, @"ConnectionStatus", @"http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            }
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
