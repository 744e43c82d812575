/*
 * Writes a BVW as JZE's content for the same object, followed by one folder element picked by the
 * exact runtime type of value.J: TasksFolder, Folder, SearchFolder, CalendarFolder or
 * ContactsFolder. JZE is fetched with a null element name and itself delegates to TZE, so the
 * inherited content sits directly inside this element. The folder serializers are fetched on each
 * matching write, and the fields keep only the last one.
 */
namespace Rebex.Exchange {
    using System.Xml.Serialization;
    using System.Xml;
    internal class YZE : UTE<BVW> {
        private JZE baseSerializer;
        private PBE tasksFolderSerializer;
        private RBE folderSerializer;
        private NBE searchFolderSerializer;
        private GBE calendarFolderSerializer;
        private BBE contactsFolderSerializer;
        public YZE(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            // JZE is fetched once per YZE instance. Its null element name means no extra nesting.
            baseSerializer = JZE.YB(null, namespaceUri);
        }
        public static YZE YB(string elementName, string namespaceUri) {
            // The key is namespaceUri + "/" + elementName. A new YZE is built and registered
            // through HO.M only when HO.Q returns null.
            YZE serializer = HO.Q<YZE>((namespaceUri + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new YZE(elementName, namespaceUri);
                HO.M(serializer);
            }
            return serializer;
        }
        public override void JB(XmlWriter writer, BVW value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // The inherited content comes before the folder element. Moving this call would
            // reorder the output.
            baseSerializer.JB(writer, value);
            // A null value.J writes no folder. GetType is compared with exact types, so an object
            // of a type derived from ANT, ZNT, ONT, BNT or INT matches no branch. Folder is
            // written only for an object that is exactly ZNT.
            if ((value.J != null)) {
                if ((value.J.GetType() == typeof(ANT))) {
                    tasksFolderSerializer = PBE.YB("TasksFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    tasksFolderSerializer.JB(writer, ((ANT)(value.J)));
                }
                if ((value.J.GetType() == typeof(ZNT))) {
                    folderSerializer = RBE.YB("Folder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    folderSerializer.JB(writer, ((ZNT)(value.J)));
                }
                if ((value.J.GetType() == typeof(ONT))) {
                    searchFolderSerializer = NBE.YB("SearchFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    searchFolderSerializer.JB(writer, ((ONT)(value.J)));
                }
                if ((value.J.GetType() == typeof(BNT))) {
                    calendarFolderSerializer = GBE.YB("CalendarFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    calendarFolderSerializer.JB(writer, ((BNT)(value.J)));
                }
                if ((value.J.GetType() == typeof(INT))) {
                    contactsFolderSerializer = BBE.YB("ContactsFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    contactsFolderSerializer.JB(writer, ((INT)(value.J)));
                }
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
