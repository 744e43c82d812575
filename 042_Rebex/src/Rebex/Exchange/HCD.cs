/*
 * Serializes an ELP. Inside an optional wrapper, FCD first writes the inherited fields, then the
 * folder in value.D is written by one of five folder serializers. The serializer is picked by
 * comparing the folder's exact runtime type, and each one is fetched through its cached YT
 * factory.
 */
using System.Xml;
namespace Rebex.Exchange {
    internal class HCD : VTY<ELP> {
        // constructors
        #region constructors
        public HCD(string localName, string xmlNamespace) : base(localName, xmlNamespace) {
            // Shared base serializer, fetched once per HCD with a null local name. Its cache key
            // is therefore the namespace plus a trailing slash.
            baseSerializer = FCD.YT(null, xmlNamespace);
        }
        #endregion constructors
        // static factories
        #region static factories
        public static HCD YT(string localName, string xmlNamespace) {
            // Returns the cached HCD for namespace/localName, constructing and registering one
            // only if none exists yet.
            HCD instance = CW.I<HCD>(xmlNamespace + "/" + localName);
            if (instance == null) {
                instance = new HCD(localName, xmlNamespace);
                CW.W(instance);
            }
            return instance;
        }
        #endregion static factories
        // fields
        #region fields
        private FCD baseSerializer;
        /// <summary>
        /// These fields are overwritten on every ZT call that needs them and are read immediately
        /// after, so they keep no state that matters between calls.
        /// </summary>
        private MYD Folder;
        private AYD TasksFolder;
        private HYD CalendarFolder;
        private BYD ContactsFolder;
        private EYD SearchFolder;
        #endregion fields
        public override void ZT(XmlWriter XmlWriter, ELP value) {
            if (ElementName != null) {
                XmlWriter.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            // Writes the inherited fields first so they come before the folder element.
            baseSerializer.ZT(XmlWriter, (TLP)value);
            // The exact-type comparisons mean at most one branch fires. A null D, or a type
            // outside these five, writes no folder after the base fields.
            if (value.D != null) {
                if (value.D.GetType() == typeof(ZJP)) {
                    Folder = MYD.YT("Folder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    Folder.ZT(XmlWriter, (ZJP)(object)value.D);
                }
                if (value.D.GetType() == typeof(YJP)) {
                    TasksFolder = AYD.YT("TasksFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    TasksFolder.ZT(XmlWriter, (YJP)(object)value.D);
                }
                if (value.D.GetType() == typeof(EFP)) {
                    CalendarFolder = HYD.YT("CalendarFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    CalendarFolder.ZT(XmlWriter, (EFP)(object)value.D);
                }
                if (value.D.GetType() == typeof(OFP)) {
                    ContactsFolder = BYD.YT("ContactsFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    ContactsFolder.ZT(XmlWriter, (OFP)(object)value.D);
                }
                if (value.D.GetType() == typeof(DJP)) {
                    SearchFolder = EYD.YT("SearchFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    SearchFolder.ZT(XmlWriter, (DJP)(object)value.D);
                }
            }
            if (ElementName != null) {
                XmlWriter.WriteEndElement();
            }
        }
    }
}
