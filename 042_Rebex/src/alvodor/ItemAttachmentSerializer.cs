/*
 * Writes an item attachment: the shared attachment fields first, then the attached item, if any,
 * as one child element. The child element's name and serializer are picked by the item's exact
 * runtime type. Each candidate serializer is fetched by element name at the moment its type
 * matches and is stored in its own field.
 */
namespace alvodor
{
    using System.Xml;

    internal class ItemAttachmentSerializer : nchqh<sufwq>
    {
        private AttachmentSerializer attachmentSerializer;
        private dbbuu meetingRequestSerializer;
        private lczft taskSerializer;
        private yidhz meetingResponseSerializer;
        private mefut meetingMessageSerializer;
        private vbybz itemSerializer;
        private jcacn postItemSerializer;
        private iiiwf messageSerializer;
        private ejola contactSerializer;
        private CalendarItemSerializer calendarItemSerializer;
        /// <summary>
        /// Apart from attachmentSerializer, which is set in the constructor, these fields are
        /// assigned only inside jsriw when the matching type is found.
        /// </summary>
        private ndsja meetingCancellationSerializer;

        public static ItemAttachmentSerializer GetInstance(string name, string ns)
        {
            ItemAttachmentSerializer instance = cilai.uohqr<ItemAttachmentSerializer>(ns + "/" + name);
            if (instance == null)
            {
                instance = new ItemAttachmentSerializer(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }

        public ItemAttachmentSerializer(string name, string ns) : base(name, ns)
        {
            // AttachmentSerializer is fetched with a null name, matching FileAttachmentSerializer
            // and ReferenceAttachmentSerializer. The shared fields are therefore written inside
            // this element.
            this.attachmentSerializer = AttachmentSerializer.GetInstance(null, ns);
        }

        public override void jsriw(XmlWriter writer, sufwq value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            // The common attachment fields are written before the item so they lead the element.
            attachmentSerializer.jsriw(writer, value);
            // A null tgyot writes no item element, leaving only the attachment fields.
            if (value.tgyot != null)
            {
                // GetType() == typeof(...) compares exact types, so an object whose class derives
                // from one of these types matches none of the checks and no item element is
                // written for it. Since a runtime type equals only one of them, at most one branch
                // runs even though the checks are not chained with else.
                if (value.tgyot.GetType() == typeof(buydx))
                {
                    this.meetingRequestSerializer = dbbuu.ktukp("MeetingRequest", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.meetingRequestSerializer.jsriw(writer, (buydx) value.tgyot);
                }
                if (value.tgyot.GetType() == typeof(lwxjt))
                {
                    this.taskSerializer = lczft.ctwvb("Task", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.taskSerializer.jsriw(writer, (lwxjt) value.tgyot);
                }
                if (value.tgyot.GetType() == typeof(kuqap))
                {
                    this.meetingResponseSerializer = yidhz.qljgt("MeetingResponse", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.meetingResponseSerializer.jsriw(writer, (kuqap) value.tgyot);
                }
                if (value.tgyot.GetType() == typeof(vjnlb))
                {
                    this.meetingMessageSerializer = mefut.aptdt("MeetingMessage", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.meetingMessageSerializer.jsriw(writer, (vjnlb) value.tgyot);
                }
                // The svmgk case passes tgyot to vbybz without a cast, under the element name
                // "Item". CalendarItemSerializer uses vbybz with a null name for its base fields
                // instead.
                if (value.tgyot.GetType() == typeof(svmgk))
                {
                    this.itemSerializer = vbybz.fronc("Item", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.itemSerializer.jsriw(writer, value.tgyot);
                }
                if (value.tgyot.GetType() == typeof(toyac))
                {
                    this.postItemSerializer = jcacn.ugvsl("PostItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.postItemSerializer.jsriw(writer, (toyac) value.tgyot);
                }
                if (value.tgyot.GetType() == typeof(xirjv))
                {
                    this.messageSerializer = iiiwf.wosed("Message", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.messageSerializer.jsriw(writer, (xirjv) value.tgyot);
                }
                if (value.tgyot.GetType() == typeof(beerq))
                {
                    this.contactSerializer = ejola.nlfqz("Contact", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.contactSerializer.jsriw(writer, (beerq) value.tgyot);
                }
                // A dhbei item is written as a CalendarItem element through
                // CalendarItemSerializer. That serializer first writes the base item fields and
                // then the calendar ones.
                if (value.tgyot.GetType() == typeof(dhbei))
                {
                    this.calendarItemSerializer = CalendarItemSerializer.GetInstance("CalendarItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.calendarItemSerializer.jsriw(writer, (dhbei) value.tgyot);
                }
                if (value.tgyot.GetType() == typeof(gvrqf))
                {
                    this.meetingCancellationSerializer = ndsja.saeyy("MeetingCancellation", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.meetingCancellationSerializer.jsriw(writer, (gvrqf) value.tgyot);
                }
            }
            // This matches the wrapper opened at the top. The same uhbjz test decides both the
            // start and the end tag.
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
