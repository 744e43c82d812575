/*
 * Writes a calendar folder value as XML: an optional wrapping element, then the shared folder
 * fields from the base folder serializer, then the optional sharing rights and permission set.
 * Instances come from GetInstance, which reuses one registered instance per namespace and element
 * name.
 */
using System.Xml;
using System.Xml.Schema;
namespace xxeeh {
    internal class CalendarFolderSerializer : sqdeb<nvmir> {
        private vgrri baseFolderSerializer;
        private CalendarPermissionSetSerializer permissionSetSerializer;
        public static CalendarFolderSerializer GetInstance(string elementName, string xmlNamespace) {
            // The lookup key joins namespace and element name with a slash, e.g. the types
            // namespace plus "/CalendarFolder"; a null result means none is registered yet, so one
            // is built and registered.
            CalendarFolderSerializer serializer = zisuh.wrqqn<CalendarFolderSerializer>(xmlNamespace + "/" + elementName);
            
            if (serializer == null) {
                serializer = new CalendarFolderSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        public CalendarFolderSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            // Built with a null element name; in the serializers shown here a null element name
            // skips the wrapping start and end elements.
            baseFolderSerializer = vgrri.iiotj(null, xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, xxeeh.nvmir value) {
            if (zimpc != null) {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            baseFolderSerializer.mtjhs(writer, value);
            if (value.etptp == true) {
                ylrii.rjvsn(writer, value.smfnj, "SharingEffectiveRights", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (value.rkqja != null) {
                permissionSetSerializer = CalendarPermissionSetSerializer.GetInstance("PermissionSet", "http://schemas.microsoft.com/exchange/services/2006/types");
                permissionSetSerializer.mrrhq(writer, value.rkqja);
            }
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
