/*
 * Serializes a contacts folder in the same shape as the calendar folder: optional wrapping
 * element, the base folder fields, then SharingEffectiveRights when flagged and a PermissionSet
 * when present. The permission set is written by lxkng rather than by
 * CalendarPermissionSetSerializer.
 */
using System.Xml;
using System.Xml.Schema;
namespace xxeeh {
    internal class ContactsFolderSerializer : sqdeb<vldcz> {
        private vgrri baseFolderSerializer;
        private lxkng permissionSetSerializer;
        public static ContactsFolderSerializer GetInstance(string elementName, string xmlNamespace) {
            ContactsFolderSerializer serializer = zisuh.wrqqn<ContactsFolderSerializer>(xmlNamespace + "/" + elementName);
            
            if (serializer == null) {
                serializer = new ContactsFolderSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        public ContactsFolderSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            baseFolderSerializer = vgrri.iiotj(null, xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, xxeeh.vldcz value) {
            if (zimpc != null) {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // Base fields are written before the contacts-specific ones, so they come first among
            // the child elements.
            baseFolderSerializer.mtjhs(writer, value);
            if (value.jejrs == true) {
                ylrii.rjvsn(writer, value.anbjd, "SharingEffectiveRights", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            // A null permission set writes no PermissionSet element at all.
            if (value.vkepo != null) {
                permissionSetSerializer = lxkng.jlqpu("PermissionSet", "http://schemas.microsoft.com/exchange/services/2006/types");
                permissionSetSerializer.mrrhq(writer, value.vkepo);
            }
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
