/*
 * Serializes an MLP. FCD writes the inherited fields, then the folder in value.D is written by the
 * folder serializer matching its exact type, all inside an optional wrapper. It checks the same
 * five folder types as HCD, in a different order.
 */
using System.Xml;
namespace Rebex.Exchange {
    internal class JCD : VTY<MLP> {
        // constructors
        #region constructors
        public JCD(string localName, string xmlNamespace) : base(localName, xmlNamespace) {
            // Base serializer fetched with a null local name, whose cache key is the namespace
            // plus a trailing slash.
            baseSerializer = FCD.YT(null, xmlNamespace);
        }
        #endregion constructors
        // static factories
        #region static factories
        public static JCD YT(string localName, string xmlNamespace) {
            // Reuses the CW-cached JCD for this namespace and local name, creating and registering
            // one on the first request.
            JCD instance = CW.I<JCD>(xmlNamespace + "/" + localName);
            if (instance == null) {
                instance = new JCD(localName, xmlNamespace);
                CW.W(instance);
            }
            return instance;
        }
        #endregion static factories
        // fields
        #region fields
        private FCD baseSerializer;
        /// <summary>
        /// Reassigned from the factories inside ZT each time a matching folder is written, and used
        /// right away.
        /// </summary>
        private AYD TasksFolder;
        private MYD Folder;
        private EYD SearchFolder;
        private HYD CalendarFolder;
        private BYD ContactsFolder;
        #endregion fields
        public override void ZT(XmlWriter XmlWriter, MLP value) {
            if (ElementName != null) {
                XmlWriter.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            // Inherited fields come first, so the folder element follows them inside the wrapper.
            baseSerializer.ZT(XmlWriter, (TLP)value);
            // The exact-type equality checks select at most one serializer. A null folder, or one
            // whose type is not listed, writes nothing more.
            if (value.D != null) {
                if (value.D.GetType() == typeof(YJP)) {
                    TasksFolder = AYD.YT("TasksFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    TasksFolder.ZT(XmlWriter, (YJP)(object)value.D);
                }
                if (value.D.GetType() == typeof(ZJP)) {
                    Folder = MYD.YT("Folder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    Folder.ZT(XmlWriter, (ZJP)(object)value.D);
                }
                if (value.D.GetType() == typeof(DJP)) {
                    SearchFolder = EYD.YT("SearchFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    SearchFolder.ZT(XmlWriter, (DJP)(object)value.D);
                }
                if (value.D.GetType() == typeof(EFP)) {
                    CalendarFolder = HYD.YT("CalendarFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    CalendarFolder.ZT(XmlWriter, (EFP)(object)value.D);
                }
                if (value.D.GetType() == typeof(OFP)) {
                    ContactsFolder = BYD.YT("ContactsFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    ContactsFolder.ZT(XmlWriter, (OFP)(object)value.D);
                }
            }
            if (ElementName != null) {
                XmlWriter.WriteEndElement();
            }
        }
    }
}
