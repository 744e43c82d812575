/*
 * Serializes a calendar permission set as up to two child lists, CalendarPermissions and
 * UnknownEntries, inside an optional wrapping element. Each permission in the first list goes to
 * the registered CalendarPermissionSerializer for element CalendarPermission, and each unknown
 * entry is written as a plain UnknownEntry string element.
 */
using System.Xml;
using System.Xml.Schema;
namespace xxeeh {
    internal class CalendarPermissionSetSerializer : sqdeb<wdcrv> {
        private CalendarPermissionSerializer permissionSerializer;
        public static CalendarPermissionSetSerializer GetInstance(string elementName, string xmlNamespace) {
            CalendarPermissionSetSerializer serializer = zisuh.wrqqn<CalendarPermissionSetSerializer>(xmlNamespace + "/" + elementName);
            
            if (serializer == null) {
                serializer = new CalendarPermissionSetSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        public CalendarPermissionSetSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }
        public override void mrrhq(System.Xml.XmlWriter writer, xxeeh.wdcrv value) {
            if (zimpc != null) {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // A null list omits the CalendarPermissions element entirely, while an empty list
            // still writes an empty CalendarPermissions element.
            if (value.ivcjt != null) {
                // The prefix is fixed to t here, unlike the wrapping element, whose prefix is
                // looked up from the namespace.
                writer.WriteStartElement("t", "CalendarPermissions", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (xxeeh.terim permission in value.ivcjt) {
                    permissionSerializer = CalendarPermissionSerializer.GetInstance("CalendarPermission", "http://schemas.microsoft.com/exchange/services/2006/types");
                    permissionSerializer.mrrhq(writer, permission);
                }
                writer.WriteEndElement();
            }
            // Same null versus empty rule as above: three strings give three UnknownEntry
            // children, and an empty list gives an empty UnknownEntries element.
            if (value.pujot != null) {
                writer.WriteStartElement("t", "UnknownEntries", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string entry in value.pujot) {
                    ylrii.zvqnb(writer, entry, "UnknownEntry", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
                }
                writer.WriteEndElement();
            }
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
