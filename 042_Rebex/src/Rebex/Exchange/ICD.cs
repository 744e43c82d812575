/*
 * Serializes an NLP. Inside an optional wrapper, PCD writes the inherited fields, then the item in
 * value.D is written by whichever of eleven item serializers matches its exact runtime type. Each
 * serializer comes from its cached YT factory with a fixed element name in the types namespace.
 * This dispatch mirrors XCD, which checks the same item types in a different order.
 */
using System.Xml;
namespace Rebex.Exchange {
    internal class ICD : VTY<NLP> {
        // constructors
        #region constructors
        public ICD(string localName, string xmlNamespace) : base(localName, xmlNamespace) {
            // Fetched with a null local name. Because string concatenation treats null as empty,
            // the cache key is the namespace followed by a slash.
            baseSerializer = PCD.YT(null, xmlNamespace);
        }
        #endregion constructors
        // static factories
        #region static factories
        public static ICD YT(string localName, string xmlNamespace) {
            // Cache lookup keyed by namespace + "/" + localName. A miss builds and registers a new
            // ICD that later calls reuse.
            ICD instance = CW.I<ICD>(xmlNamespace + "/" + localName);
            if (instance == null) {
                instance = new ICD(localName, xmlNamespace);
                CW.W(instance);
            }
            return instance;
        }
        #endregion static factories
        // fields
        #region fields
        private PCD baseSerializer;
        /// <summary>
        /// Each field is refreshed from its factory right before it writes, so it holds only the
        /// last serializer used.
        /// </summary>
        private TQY Message;
        private JNY CalendarItem;
        private TUY Contact;
        private CSY DistributionList;
        private BQY Item;
        private VUY MeetingCancellation;
        private UUY MeetingMessage;
        private OUY MeetingRequest;
        private SUY MeetingResponse;
        private ZVY PostItem;
        private YVY Task;
        #endregion fields
        public override void ZT(XmlWriter XmlWriter, NLP value) {
            if (ElementName != null) {
                XmlWriter.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            // The cast to LLP hands PCD the value as the type it serializes. The base fields are
            // written ahead of the item element.
            baseSerializer.ZT(XmlWriter, (LLP)value);
            // Because GetType() is compared for equality, exactly one branch or none runs. An item
            // of a subclass, or of any unlisted type, adds nothing after the base fields.
            if (value.D != null) {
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
                // Unlike the other branches, D is passed to BQY without a cast.
                if (value.D.GetType() == typeof(OSD)) {
                    Item = BQY.YT("Item", "http://schemas.microsoft.com/exchange/services/2006/types");
                    Item.ZT(XmlWriter, value.D);
                }
                if (value.D.GetType() == typeof(JZP)) {
                    MeetingCancellation = VUY.YT("MeetingCancellation", "http://schemas.microsoft.com/exchange/services/2006/types");
                    MeetingCancellation.ZT(XmlWriter, (JZP)(object)value.D);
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
                if (value.D.GetType() == typeof(IZP)) {
                    PostItem = ZVY.YT("PostItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                    PostItem.ZT(XmlWriter, (IZP)(object)value.D);
                }
                if (value.D.GetType() == typeof(WZP)) {
                    Task = YVY.YT("Task", "http://schemas.microsoft.com/exchange/services/2006/types");
                    Task.ZT(XmlWriter, (WZP)(object)value.D);
                }
            }
            // Closes the wrapper only when one was opened above, so the start and end calls stay
            // paired.
            if (ElementName != null) {
                XmlWriter.WriteEndElement();
            }
        }
    }
}
