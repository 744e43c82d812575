/*
 * Serializes one calendar permission entry: the shared permission fields come first from the base
 * permission serializer, then ReadItems if its flag is set, then CalendarPermissionLevel, which is
 * always written. The wrapping element is emitted only when this instance has an element name.
 */
using System.Xml;
using System.Xml.Schema;
namespace xxeeh {
    internal class CalendarPermissionSerializer : sqdeb<terim> {
        private tykjs basePermissionSerializer;
        public static CalendarPermissionSerializer GetInstance(string elementName, string xmlNamespace) {
            CalendarPermissionSerializer serializer = zisuh.wrqqn<CalendarPermissionSerializer>(xmlNamespace + "/" + elementName);
            
            if (serializer == null) {
                serializer = new CalendarPermissionSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        public CalendarPermissionSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            basePermissionSerializer = tykjs.rwzfe(null, xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, xxeeh.terim value) {
            if (zimpc != null) {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            basePermissionSerializer.vbvit(writer, value);
            // The flag marks ReadItems as set; when it is false the element is left out instead of
            // being written with a default value.
            if (value.lqelt == true) {
                ylrii.rjvsn(writer, value.dkfnk, "ReadItems", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            // This write has no flag check, so every serialized entry carries a level.
            ylrii.rjvsn(writer, value.gssqm, "CalendarPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
