/*
 * Writes the shared part of every notification event, which is a single Watermark element in the
 * types namespace taken from value.mhcqd. ObjectChangedEventSerializer writes this first for each
 * changed event, and NotificationSerializer uses it on its own for StatusEvent entries.
 */
namespace xxeeh {
    using System.CodeDom.Compiler;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    
    internal class BaseNotificationEventSerializer : sqdeb<zqhni> {

        /// <summary>
        /// Asks zisuh.wrqqn for an instance under the key made of namespace, a slash and element
        /// name. If none is found, it builds one and passes it to zisuh.gbcdu. With a null element
        /// name the key is just the namespace followed by a slash.
        /// </summary>
        public static BaseNotificationEventSerializer Get(string elementName, string xmlNamespace)  
        {
            BaseNotificationEventSerializer serializer = zisuh.wrqqn<BaseNotificationEventSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) { 
                serializer = new BaseNotificationEventSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
    
        public BaseNotificationEventSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace)
        {
        }
    
        /// <summary>
        /// The wrapper element is optional. When zimpc is null, Watermark goes straight into
        /// whatever element the caller already has open.
        /// </summary>
        public override void mrrhq(System.Xml.XmlWriter writer, zqhni value) { 
            if (zimpc != null) {
                writer.WriteStartElement (xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            ylrii.zvqnb(writer, value.mhcqd, @"Watermark", @"http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
