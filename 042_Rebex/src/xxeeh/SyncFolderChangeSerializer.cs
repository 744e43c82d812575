/*
 * Writes one folder sync change by choosing a serializer from the runtime type of the folder it
 * carries. Five folder types are recognized, each written under its own element name: TasksFolder,
 * ContactsFolder, SearchFolder, Folder and CalendarFolder. FolderChangesSerializer uses this class
 * for both Create and Update elements, and the chosen folder element is nested inside that
 * wrapper.
 */
using System.Xml;
using System.Xml.Schema;
namespace xxeeh {
    internal class SyncFolderChangeSerializer : sqdeb<mmrcb> {
        private bnfiu tasksFolderSerializer;
        private ContactsFolderSerializer contactsFolderSerializer;
        private jkotg searchFolderSerializer;
        private cqorb folderSerializer;
        private CalendarFolderSerializer calendarFolderSerializer;
        public static SyncFolderChangeSerializer GetInstance(string elementName, string xmlNamespace) {
            SyncFolderChangeSerializer serializer = zisuh.wrqqn<SyncFolderChangeSerializer>(xmlNamespace + "/" + elementName);
            
            if (serializer == null) {
                serializer = new SyncFolderChangeSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        public SyncFolderChangeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }
        public override void mrrhq(System.Xml.XmlWriter writer, xxeeh.mmrcb value) {
            if (zimpc != null) {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // A null folder leaves the wrapper element empty.
            if (value.tfufa != null) {
                // These checks compare exact types, so a subclass of a listed type matches none of
                // them and writes nothing. Because each listed type is distinct, at most one
                // branch runs per call.
                if (value.tfufa.GetType() == typeof(xxeeh.rtmre)) {
                    // The serializer is fetched by name on each call and kept in a field that the
                    // next call overwrites.
                    tasksFolderSerializer = bnfiu.jissu("TasksFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    tasksFolderSerializer.mrrhq(writer, (xxeeh.rtmre)value.tfufa);
                }
                if (value.tfufa.GetType() == typeof(xxeeh.vldcz)) {
                    contactsFolderSerializer = ContactsFolderSerializer.GetInstance("ContactsFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    contactsFolderSerializer.mrrhq(writer, (xxeeh.vldcz)value.tfufa);
                }
                if (value.tfufa.GetType() == typeof(xxeeh.fyrmv)) {
                    searchFolderSerializer = jkotg.mxsgm("SearchFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    searchFolderSerializer.mrrhq(writer, (xxeeh.fyrmv)value.tfufa);
                }
                if (value.tfufa.GetType() == typeof(xxeeh.tskyc)) {
                    folderSerializer = cqorb.qpzfd("Folder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    folderSerializer.mrrhq(writer, (xxeeh.tskyc)value.tfufa);
                }
                // Example: an nvmir folder inside an Update change yields an Update element
                // containing a CalendarFolder element, whose content CalendarFolderSerializer
                // writes.
                if (value.tfufa.GetType() == typeof(xxeeh.nvmir)) {
                    calendarFolderSerializer = CalendarFolderSerializer.GetInstance("CalendarFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    calendarFolderSerializer.mrrhq(writer, (xxeeh.nvmir)value.tfufa);
                }
            }
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
