/*
 * Writes an FVW in three parts: an optional wrapper, then the content WZE produces for the same
 * object (FVW is accepted where WZE takes an HVW), then one item element picked by the exact
 * runtime type of value.J. Eleven item types map to eleven element names, from Task through
 * MeetingResponse. EZE fetches this serializer under the name AppendToItemField for each FVW in
 * its update list. The per-type fields are reassigned on every matching write and only hold the
 * last serializer fetched.
 */
namespace Rebex.Exchange {
    using System.Xml.Serialization;
    using System.Xml;
    internal class DZE : UTE<FVW> {
        private WZE baseSerializer;
        private VCE taskSerializer;
        private KCE postItemSerializer;
        private MYE itemSerializer;
        private UGE meetingCancellationSerializer;
        private BYE messageSerializer;
        private JLE calendarItemSerializer;
        private BGE contactSerializer;
        private GQE distributionListSerializer;
        private IGE meetingMessageSerializer;
        private AGE meetingRequestSerializer;
        private ZGE meetingResponseSerializer;
        public DZE(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            // The base serializer is fetched once per instance, under the key namespaceUri + "/",
            // with a null element name. WZE therefore opens no element of its own, and its content
            // merges into this element.
            baseSerializer = WZE.YB(null, namespaceUri);
        }
        /// <summary>
        /// Looks up the key namespaceUri + "/" + elementName with HO.Q. A new DZE is built and
        /// passed to HO.M only when that lookup returns null.
        /// </summary>
        public static DZE YB(string elementName, string namespaceUri) {
            DZE serializer = HO.Q<DZE>((namespaceUri + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new DZE(elementName, namespaceUri);
                HO.M(serializer);
            }
            return serializer;
        }
        public override void JB(XmlWriter writer, FVW value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // The base content has to come first: the inherited part precedes the item element.
            // Moving this call after the type tests would reorder the XML.
            baseSerializer.JB(writer, value);
            // A null value.J writes only the wrapper and the base content. Each test below
            // compares GetType() with one exact type, so an object of a derived type matches none
            // and is dropped without error. The types all differ, so at most one branch writes.
            if ((value.J != null)) {
                if ((value.J.GetType() == typeof(LMT))) {
                    taskSerializer = VCE.YB("Task", "http://schemas.microsoft.com/exchange/services/2006/types");
                    taskSerializer.JB(writer, ((LMT)(value.J)));
                }
                if ((value.J.GetType() == typeof(YMT))) {
                    postItemSerializer = KCE.YB("PostItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                    postItemSerializer.JB(writer, ((YMT)(value.J)));
                }
                // value.J is passed here without a cast, so its declared type already fits MYE.JB.
                // The plain Item element is written only when the object is exactly IQT, not any
                // of the other ten types.
                if ((value.J.GetType() == typeof(IQT))) {
                    itemSerializer = MYE.YB("Item", "http://schemas.microsoft.com/exchange/services/2006/types");
                    itemSerializer.JB(writer, value.J);
                }
                if ((value.J.GetType() == typeof(TMT))) {
                    meetingCancellationSerializer = UGE.YB("MeetingCancellation", "http://schemas.microsoft.com/exchange/services/2006/types");
                    meetingCancellationSerializer.JB(writer, ((TMT)(value.J)));
                }
                if ((value.J.GetType() == typeof(UQT))) {
                    messageSerializer = BYE.YB("Message", "http://schemas.microsoft.com/exchange/services/2006/types");
                    messageSerializer.JB(writer, ((UQT)(value.J)));
                }
                if ((value.J.GetType() == typeof(FHT))) {
                    calendarItemSerializer = JLE.YB("CalendarItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                    calendarItemSerializer.JB(writer, ((FHT)(value.J)));
                }
                if ((value.J.GetType() == typeof(UFT))) {
                    contactSerializer = BGE.YB("Contact", "http://schemas.microsoft.com/exchange/services/2006/types");
                    contactSerializer.JB(writer, ((UFT)(value.J)));
                }
                if ((value.J.GetType() == typeof(SBT))) {
                    distributionListSerializer = GQE.YB("DistributionList", "http://schemas.microsoft.com/exchange/services/2006/types");
                    distributionListSerializer.JB(writer, ((SBT)(value.J)));
                }
                if ((value.J.GetType() == typeof(EMT))) {
                    meetingMessageSerializer = IGE.YB("MeetingMessage", "http://schemas.microsoft.com/exchange/services/2006/types");
                    meetingMessageSerializer.JB(writer, ((EMT)(value.J)));
                }
                if ((value.J.GetType() == typeof(DMT))) {
                    meetingRequestSerializer = AGE.YB("MeetingRequest", "http://schemas.microsoft.com/exchange/services/2006/types");
                    meetingRequestSerializer.JB(writer, ((DMT)(value.J)));
                }
                if ((value.J.GetType() == typeof(WMT))) {
                    meetingResponseSerializer = ZGE.YB("MeetingResponse", "http://schemas.microsoft.com/exchange/services/2006/types");
                    meetingResponseSerializer.JB(writer, ((WMT)(value.J)));
                }
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
