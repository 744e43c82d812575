/*
 * Writes an item change (brxaq) by checking the exact runtime type of value.rqxwt and handing it
 * to one of eleven item serializers. These are PostItem, MeetingCancellation, Task, Contact,
 * DistributionList, Item, CalendarItem, MeetingMessage, MeetingRequest, MeetingResponse and
 * Message, all in the EWS types namespace. The output sits inside an optional wrapper element.
 * SyncItemsChangesSerializer fetches this class under the names Create and Update. Which element
 * name appears therefore depends on the concrete item class, not on any field of the change.
 */
using System.Xml;

namespace mzyzs
{
    internal class ItemChangeSerializer : mzvyp<brxaq>
    {
        /// <summary>
        /// Each field is filled in only when its branch in dryxx runs, and it is overwritten on
        /// every call that matches.
        /// </summary>
        private ttmxb postItemSerializer;
        private pwfxf meetingCancellationSerializer;
        private dxaye taskSerializer;
        private yngfj contactSerializer;
        private tagna distributionListSerializer;
        private vbztv itemSerializer;
        private riewc calendarItemSerializer;
        private kvdzp meetingMessageSerializer;
        private vqcmg meetingRequestSerializer;
        private pqsgj meetingResponseSerializer;
        private tnmav messageSerializer;

        public static ItemChangeSerializer GetInstance(string name, string ns)
        {
            var serializer = skizu.juqcm<ItemChangeSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new ItemChangeSerializer(name, ns);
                skizu.hjpzy(serializer);
            }

            return serializer;
        }

        public ItemChangeSerializer(string name, string ns) : base(name, ns)
        {
        }

        public override void dryxx(XmlWriter writer, brxaq value)
        {
            if (zgslt != null)
            {
                writer.WriteStartElement(mbdgz.lnstg(lllmd), zgslt, lllmd);
            }
            // A null rqxwt produces no child element, leaving only the optional wrapper.
            if (value.rqxwt != null)
            {
                // The comparisons test exact types, so at most one branch matches. For example, a
                // runtime type of uzwbq reaches MeetingRequest only, even if uzwbq also derives
                // from another listed type such as sawwt. A type not on the list writes nothing.
                if (value.rqxwt.GetType() == typeof(xbbwc))
                {
                    postItemSerializer = ttmxb.jlvtp("PostItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                    postItemSerializer.dryxx(writer, (xbbwc)value.rqxwt);
                }
                if (value.rqxwt.GetType() == typeof(xtuat))
                {
                    meetingCancellationSerializer = pwfxf.fycuj("MeetingCancellation", "http://schemas.microsoft.com/exchange/services/2006/types");
                    meetingCancellationSerializer.dryxx(writer, (xtuat)value.rqxwt);
                }
                if (value.rqxwt.GetType() == typeof(ithij))
                {
                    taskSerializer = dxaye.mmsxx("Task", "http://schemas.microsoft.com/exchange/services/2006/types");
                    taskSerializer.dryxx(writer, (ithij)value.rqxwt);
                }
                if (value.rqxwt.GetType() == typeof(vbkfo))
                {
                    contactSerializer = yngfj.jpsfu("Contact", "http://schemas.microsoft.com/exchange/services/2006/types");
                    contactSerializer.dryxx(writer, (vbkfo)value.rqxwt);
                }
                if (value.rqxwt.GetType() == typeof(ijttk))
                {
                    distributionListSerializer = tagna.achlw("DistributionList", "http://schemas.microsoft.com/exchange/services/2006/types");
                    distributionListSerializer.dryxx(writer, (ijttk)value.rqxwt);
                }
                // This branch passes rqxwt without a cast, so the Item serializer accepts rqxwt's
                // declared type directly.
                if (value.rqxwt.GetType() == typeof(tjemc))
                {
                    itemSerializer = vbztv.ogzhe("Item", "http://schemas.microsoft.com/exchange/services/2006/types");
                    itemSerializer.dryxx(writer, value.rqxwt);
                }
                if (value.rqxwt.GetType() == typeof(irjaq))
                {
                    calendarItemSerializer = riewc.nwlxs("CalendarItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                    calendarItemSerializer.dryxx(writer, (irjaq)value.rqxwt);
                }
                if (value.rqxwt.GetType() == typeof(sawwt))
                {
                    meetingMessageSerializer = kvdzp.eftix("MeetingMessage", "http://schemas.microsoft.com/exchange/services/2006/types");
                    meetingMessageSerializer.dryxx(writer, (sawwt)value.rqxwt);
                }
                if (value.rqxwt.GetType() == typeof(uzwbq))
                {
                    meetingRequestSerializer = vqcmg.htgyx("MeetingRequest", "http://schemas.microsoft.com/exchange/services/2006/types");
                    meetingRequestSerializer.dryxx(writer, (uzwbq)value.rqxwt);
                }
                if (value.rqxwt.GetType() == typeof(ucqpu))
                {
                    meetingResponseSerializer = pqsgj.tzedp("MeetingResponse", "http://schemas.microsoft.com/exchange/services/2006/types");
                    meetingResponseSerializer.dryxx(writer, (ucqpu)value.rqxwt);
                }
                // Message is the last check, but because every test is exact, the order of the
                // checks does not change which serializer runs.
                if (value.rqxwt.GetType() == typeof(wuyed))
                {
                    messageSerializer = tnmav.gnwyw("Message", "http://schemas.microsoft.com/exchange/services/2006/types");
                    messageSerializer.dryxx(writer, (wuyed)value.rqxwt);
                }
            }
            if (zgslt != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
