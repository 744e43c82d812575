/*
 * Writes one attendee as XML: an optional Mailbox child, then response details, each written only
 * when its flag is set. When uhbjz is not null, everything is wrapped in an element named by uhbjz
 * in namespace tjnea.
 */
namespace alvodor
{
    using System.Xml;

    internal class AttendeeSerializer : nchqh<hrlhy>
    {
        private awaij mailboxSerializer;

        public static AttendeeSerializer GetInstance(string name, string ns)
        {
            // Key example: name "Attendee" in namespace "urn:x" gives "urn:x/Attendee".
            // CalendarItemSerializer asks for exactly this key for each entry of its attendee
            // lists.
            AttendeeSerializer instance = cilai.uohqr<AttendeeSerializer>(ns + "/" + name);
            if (instance == null)
            {
                instance = new AttendeeSerializer(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }

        public AttendeeSerializer(string name, string ns) : base(name, ns)
        {
        }

        public override void jsriw(XmlWriter writer, hrlhy value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            // Mailbox is written only when gstsl is non-null. The awaij serializer is fetched
            // fresh and stored in the field before each use.
            if (value.gstsl != null)
            {
                this.mailboxSerializer = awaij.umwlp("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.mailboxSerializer.jsriw(writer, value.gstsl);
            }
            // Each of the four flags (hfdii, zrrea, dszqp, xvpuk) controls one element. If
            // ProposedStart's flag is true but ProposedEnd's is false, only the start is written.
            if (value.hfdii)
            {
                nvzew.cnbca(writer, value.phzln, "ResponseType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.zrrea)
            {
                nvzew.alceg(writer, value.fiedy, "LastResponseTime", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.dszqp)
            {
                nvzew.alceg(writer, value.anabp, "ProposedStart", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.xvpuk)
            {
                nvzew.alceg(writer, value.jfdzl, "ProposedEnd", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
