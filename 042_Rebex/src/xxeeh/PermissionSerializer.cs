/*
 * Serializes a general folder permission entry in the same shape as the calendar variant: the base
 * permission fields first through tykjs, then ReadItems when its flag is set, then
 * PermissionLevel, which is always written.
 */
using System.Xml;
using System.Xml.Schema;
namespace xxeeh {
    internal class PermissionSerializer : sqdeb<cjdzu> {
        private tykjs basePermissionSerializer;
        public static PermissionSerializer GetInstance(string elementName, string xmlNamespace) {
            PermissionSerializer serializer = zisuh.wrqqn<PermissionSerializer>(xmlNamespace + "/" + elementName);
            
            if (serializer == null) {
                serializer = new PermissionSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        public PermissionSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            // Created with a null element name, which in the serializers shown here means no extra
            // wrapper is written around the base fields.
            basePermissionSerializer = tykjs.rwzfe(null, xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, xxeeh.cjdzu value) {
            if (zimpc != null) {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            basePermissionSerializer.vbvit(writer, value);
            // Leaving the flag false omits ReadItems entirely.
            if (value.dlyom == true) {
                ylrii.rjvsn(writer, value.vepvo, "ReadItems", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            // PermissionLevel follows ReadItems, the same write order as in the calendar variant.
            ylrii.rjvsn(writer, value.avevi, "PermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
