/*
 * Serializes a BLP. Inside an optional wrapper, PCD writes the inherited fields, then the item in
 * value.D is written by the item serializer matching its exact runtime type. Eleven item types are
 * checked, each with a serializer fetched from its cached YT factory under a fixed element name in
 * the types namespace.
 */
using System.Xml;
namespace Rebex.Exchange {
    internal class XCD : VTY<BLP> {
        // constructors
        #region constructors
        public XCD(string localName, string xmlNamespace) : base(localName, xmlNamespace) {
            // Fetched with a null local name, so its cache key is the namespace followed by a lone
            // slash.
            baseSerializer = PCD.YT(null, xmlNamespace);
        }
        #endregion constructors
        // static factories
        #region static factories
        public static XCD YT(string localName, string xmlNamespace) {
            // Looks up namespace + "/" + localName in CW and registers a new XCD on a miss, so
            // later calls share it.
            XCD instance = CW.I<XCD>(xmlNamespace + "/" + localName);
            if (instance == null) {
                instance = new XCD(localName, xmlNamespace);
                CW.W(instance);
            }
            return instance;
        }
        #endregion static factories
        // fields
        #region fields
        private PCD baseSerializer;
        /// <summary>
        /// Each field is replaced by its factory result just before it writes, so only the last
        /// serializer used stays here.
        /// </summary>
        private YVY Task;
        private ZVY PostItem;
        private BQY Item;
        private VUY MeetingCancellation;
        private TQY Message;
        private JNY CalendarItem;
        private TUY Contact;
        private CSY DistributionList;
        private UUY MeetingMessage;
        private OUY MeetingRequest;
        private SUY MeetingResponse;
        #endregion fields
        public override void ZT(XmlWriter XmlWriter, BLP value) {
            if (ElementName != null) {
                XmlWriter.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            // The cast to LLP passes the value to PCD as that type. The base fields precede the
            // item element.
            baseSerializer.ZT(XmlWriter, (LLP)value);
            // Since each check compares exact types, at most one branch runs. A null D, a
            // subclass, or an unlisted type adds nothing after the base fields.
            if (value.D != null) {
                if (value.D.GetType() == typeof(WZP)) {
                    Task = YVY.YT("Task", "http://schemas.microsoft.com/exchange/services/2006/types");
                    Task.ZT(XmlWriter, (WZP)(object)value.D);
                }
                if (value.D.GetType() == typeof(IZP)) {
                    PostItem = ZVY.YT("PostItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                    PostItem.ZT(XmlWriter, (IZP)(object)value.D);
                }
                // D goes to BQY without a cast, unlike the other branches.
                if (value.D.GetType() == typeof(OSD)) {
                    Item = BQY.YT("Item", "http://schemas.microsoft.com/exchange/services/2006/types");
                    Item.ZT(XmlWriter, value.D);
                }
                if (value.D.GetType() == typeof(JZP)) {
                    MeetingCancellation = VUY.YT("MeetingCancellation", "http://schemas.microsoft.com/exchange/services/2006/types");
                    MeetingCancellation.ZT(XmlWriter, (JZP)(object)value.D);
                }
                if (value.D.GetType() == typeof(RSD)) {
                    Message = TQY.YT("Message", "http://schemas.microsoft.com/exchange/services/2006/types");
                    Message.ZT(XmlWriter, (RSD)(object)value.D);
                }
                if (value.D.GetType() == typeof(MOD)) {
                    CalendarItem = JNY.YT("CalendarItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                    CalendarItem.ZT(XmlWriter, (MOD)(object)value.D);
                }
                if (value.D.GetType() == typeof(RRD)) {
                    Contact = TUY.YT("Contact", "http://schemas.microsoft.com/exchange/services/2006/types");
                    Contact.ZT(XmlWriter, (RRD)(object)value.D);
                }
                if (value.D.GetType() == typeof(QYP)) {
                    DistributionList = CSY.YT("DistributionList", "http://schemas.microsoft.com/exchange/services/2006/types");
                    DistributionList.ZT(XmlWriter, (QYP)(object)value.D);
                }
                if (value.D.GetType() == typeof(FZP)) {
                    MeetingMessage = UUY.YT("MeetingMessage", "http://schemas.microsoft.com/exchange/services/2006/types");
                    MeetingMessage.ZT(XmlWriter, (FZP)(object)value.D);
                }
                if (value.D.GetType() == typeof(HZP)) {
                    MeetingRequest = OUY.YT("MeetingRequest", "http://schemas.microsoft.com/exchange/services/2006/types");
                    MeetingRequest.ZT(XmlWriter, (HZP)(object)value.D);
                }
                if (value.D.GetType() == typeof(KZP)) {
                    MeetingResponse = SUY.YT("MeetingResponse", "http://schemas.microsoft.com/exchange/services/2006/types");
                    MeetingResponse.ZT(XmlWriter, (KZP)(object)value.D);
                }
            }
            // The end tag is written only when a start tag was, keeping the output balanced.
            if (ElementName != null) {
                XmlWriter.WriteEndElement();
            }
        }
    }
}
