/*
 * Writes a vqcec object as XML: an optional wrapper element, then the fields handled by an eipfk
 * helper, then each calendar field in a fixed order. The static factory azecv returns the helper
 * for a namespace and element name, and mrrhq does the writing. Value fields are written only when
 * a matching boolean flag on the item is true. Nested objects and arrays are written only when
 * non-null, each by a child helper fetched from its own static factory with the child element
 * name. The helper fields are reassigned just before each use, so each one refers to the last
 * helper fetched.
 */
using xxeee;
using System;
using System.Xml;
namespace xxeeh
{
    /// <summary>
    /// Class help manage objects of type 'CalendarItem'.
    /// </summary>
    internal class ldjzd: sqdeb<vqcec>
    {
        /// <summary>
        /// The 'Items' property helper.
        /// </summary>
        private eipfk itemsHelper;
        /// <summary>
        /// The 'Organizer' property helper.
        /// </summary>
        private tssys organizerHelper;
        /// <summary>
        /// The 'Attendee' property helper.
        /// </summary>
        private bgpyg attendeeHelper;
        /// <summary>
        /// The 'ConflictingMeetings' and 'AdjacentMeetings' property helper.
        /// </summary>
        private jteyy meetingsHelper;
        /// <summary>
        /// The 'Recurrence' property helper.
        /// </summary>
        private rsowc recurrenceHelper;
        /// <summary>
        /// The 'Occurrence' property helper.
        /// </summary>
        private gxeqa occurrenceHelper;
        /// <summary>
        /// The 'DeletedOccurrence' property helper.
        /// </summary>
        private pmohb deletedOccurrenceHelper;
        /// <summary>
        /// The 'MeetingTimeZone' property helper.
        /// </summary>
        private nkhcf meetingTimeZoneHelper;
        /// <summary>
        /// The 'StartTimeZone' and 'EndTimeZone' property helper.
        /// </summary>
        private crkdm timeZoneHelper;
        /// <summary>
        /// The 'EnhancedLocation' property helper.
        /// </summary>
        private hqglr enhancedLocationHelper;
        /// <summary>
        /// The 'ChangeHighlights' property helper.
        /// </summary>
        private sqkov changeHighlightsHelper;
        /// <summary>
        /// Provides instances of 'CalendarItem' helper classes.
        /// </summary>
        public static ldjzd azecv(string elementName, string xmlNamespace)
        {
            // The lookup key joins the namespace and element name with a slash. For example,
            // namespace "ns" and element "CalendarItem" give "ns/CalendarItem", so the same
            // element name in two namespaces yields two different keys.
            ldjzd helper;
            if ((helper = zisuh.wrqqn<ldjzd>(xmlNamespace + "/" + elementName)) == null)
            {
                // When wrqqn returns null, a new helper is built with the same name and namespace.
                // The assignment inside the call sets the local variable, so the instance passed
                // to zisuh.gbcdu is the one returned below.
                zisuh.gbcdu(helper = new ldjzd(elementName, xmlNamespace));
            }
            return helper;
        }
        /// <summary>
        /// Constructs a class instance for given element name and namespace.
        /// </summary>
        public ldjzd(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
        {
            // The fields handled by eipfk are written through a helper obtained with a null
            // element name, so that helper is not asked for a wrapper element of its own. It uses
            // this helper's namespace.
            this.itemsHelper = eipfk.cenfx(null, xmlNamespace);
        }
        /// <summary>
        /// Writes the specified object as XML.
        /// </summary>
        public override void mrrhq(System.Xml.XmlWriter writer, vqcec item)
        {
            // A wrapper element is opened only when zimpc is non-null. Its prefix comes from
            // xhyby.ddnpf applied to namespace xtwsz. When zimpc is null, every field is written
            // straight into whatever element the caller has open.
            if (this.zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // These fields are written first, so they come before every calendar element in the
            // output. Element order follows call order, so moving this call reorders the XML.
            this.itemsHelper.mrrhq(writer, item);
            // Each value field has its own boolean flag on the item, and its element is written
            // only when that flag is true. A field left at its default with the flag false
            // produces no element at all.
            if (item.ixrcm)
            {
                ylrii.rjvsn(writer, item.ibchi, "MeetingRequestType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (item.chlso)
            {
                ylrii.rjvsn(writer, item.faqur, "IntendedFreeBusyStatus", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (item.pywvr)
            {
                ylrii.jupmx(writer, item.vbazc, "Start", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (item.zqvcd)
            {
                ylrii.jupmx(writer, item.cqmju, "End", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (item.eieru)
            {
                ylrii.jupmx(writer, item.fktls, "OriginalStart", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (item.trxsx)
            {
                ylrii.qazrt(writer, item.jaqny, "IsAllDayEvent", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (item.cdqug)
            {
                ylrii.rjvsn(writer, item.uvedd, "LegacyFreeBusyStatus", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            // Location and When are passed with no flag check, so whether their elements appear
            // depends on ylrii.zvqnb.
            ylrii.zvqnb(writer, item.glbho, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, item.pyjju, "When", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (item.gthpz)
            {
                ylrii.qazrt(writer, item.fqmyw, "IsMeeting", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (item.uqxuh)
            {
                ylrii.qazrt(writer, item.gqnvu, "IsCancelled", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (item.oexzt)
            {
                ylrii.qazrt(writer, item.hdsfa, "IsRecurring", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (item.ephoz)
            {
                ylrii.qazrt(writer, item.xvtko, "MeetingRequestWasSent", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (item.kluja)
            {
                ylrii.rjvsn(writer, item.vywff, "CalendarItemType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (item.yclyz)
            {
                ylrii.rjvsn(writer, item.izggv, "MyResponseType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            // Organizer is written through a tssys helper fetched for the element name Organizer,
            // and only when the item holds a non-null value.
            if (item.dbbqx != null)
            {
                this.organizerHelper = tssys.conwu("Organizer", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.organizerHelper.mrrhq(writer, item.dbbqx);
            }
            if (item.nyagf != null)
            {
                // A null array writes nothing, while an empty array still writes an empty
                // RequiredAttendees element. This wrapper uses the fixed prefix t, unlike the
                // outer wrapper, whose prefix comes from xhyby.ddnpf.
                writer.WriteStartElement("t", "RequiredAttendees", "http://schemas.microsoft.com/exchange/services/2006/types");
                var attendees = item.nyagf;
                  for (int i = 0; i < attendees.Length; i++)
                {
                    var attendee = attendees[i];
                    // The factory is called again for every entry with the same name and
                    // namespace. For example, three attendees give three lookups and three
                    // Attendee children inside the wrapper.
                    this.attendeeHelper = bgpyg.kdjjm("Attendee", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.attendeeHelper.mrrhq(writer, attendee);
                }
                // The wrapper is closed only after the loop, so every Attendee element nests
                // inside RequiredAttendees.
                writer.WriteEndElement();
            }
            if (item.ntwes != null)
            {
                // Optional attendees follow the same null, empty and per-entry rules, under an
                // OptionalAttendees wrapper.
                writer.WriteStartElement("t", "OptionalAttendees", "http://schemas.microsoft.com/exchange/services/2006/types");
                var attendees = item.ntwes;
                  for (int i = 0; i < attendees.Length; i++)
                {
                    var attendee = attendees[i];
                    this.attendeeHelper = bgpyg.kdjjm("Attendee", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.attendeeHelper.mrrhq(writer, attendee);
                }
                writer.WriteEndElement();
            }
            if (item.eaboi != null)
            {
                // Resources reuse the attendee helper, so each resource is also written as an
                // Attendee element, here inside Resources.
                writer.WriteStartElement("t", "Resources", "http://schemas.microsoft.com/exchange/services/2006/types");
                var attendees = item.eaboi;
                  for (int i = 0; i < attendees.Length; i++)
                {
                    var attendee = attendees[i];
                    this.attendeeHelper = bgpyg.kdjjm("Attendee", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.attendeeHelper.mrrhq(writer, attendee);
                }
                writer.WriteEndElement();
            }
            // Both meeting counts are flag-guarded like the other value fields. They are written
            // before the ConflictingMeetings and AdjacentMeetings lists below.
            if (item.zhqoa)
            {
                ylrii.kivny(writer, item.jggoq, "ConflictingMeetingCount", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (item.pwwnh)
            {
                ylrii.kivny(writer, item.veazv, "AdjacentMeetingCount", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (item.jzspa != null)
            {
                // One jteyy field serves both meeting lists. It is refetched with each element
                // name, so AdjacentMeetings is never written under the ConflictingMeetings name.
                this.meetingsHelper = jteyy.xvfvp("ConflictingMeetings", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.meetingsHelper.mrrhq(writer, item.jzspa);
            }
            if (item.vhphx != null)
            {
                this.meetingsHelper = jteyy.xvfvp("AdjacentMeetings", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.meetingsHelper.mrrhq(writer, item.vhphx);
            }
            // Duration and TimeZone, like Location and When, are passed without a flag check.
            ylrii.zvqnb(writer, item.yjrpl, "Duration", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, item.cvvbd, "TimeZone", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (item.qvtld)
            {
                ylrii.jupmx(writer, item.zkmlm, "AppointmentReplyTime", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (item.jcpga)
            {
                ylrii.kivny(writer, item.oaucc, "AppointmentSequenceNumber", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (item.wbdmu)
            {
                ylrii.kivny(writer, item.jkajl, "AppointmentState", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (item.hxhwp != null)
            {
                this.recurrenceHelper = rsowc.hnvme("Recurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.recurrenceHelper.mrrhq(writer, item.hxhwp);
            }
            if (item.noumi != null)
            {
                // FirstOccurrence, LastOccurrence and every modified occurrence share the gxeqa
                // helper field. It is refetched with the matching element name before each write.
                this.occurrenceHelper = gxeqa.bschg("FirstOccurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.occurrenceHelper.mrrhq(writer, item.noumi);
            }
            if (item.uymls != null)
            {
                this.occurrenceHelper = gxeqa.bschg("LastOccurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.occurrenceHelper.mrrhq(writer, item.uymls);
            }
            if (item.ywmjg != null)
            {
                // Each modified occurrence becomes an Occurrence child of a ModifiedOccurrences
                // wrapper with prefix t. A null array writes nothing, and an empty array writes an
                // empty wrapper.
                writer.WriteStartElement("t", "ModifiedOccurrences", "http://schemas.microsoft.com/exchange/services/2006/types");
                var occurrences = item.ywmjg;
                  for (int j = 0; j < occurrences.Length; j++)
                {
                    var occurrence = occurrences[j];
                    this.occurrenceHelper = gxeqa.bschg("Occurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.occurrenceHelper.mrrhq(writer, occurrence);
                }
                writer.WriteEndElement();
            }
            if (item.voriz != null)
            {
                // Deleted occurrences follow the same wrapper rules, with pmohb helpers writing
                // each entry as a DeletedOccurrence child.
                writer.WriteStartElement("t", "DeletedOccurrences", "http://schemas.microsoft.com/exchange/services/2006/types");
                var deletedOccurrences = item.voriz;
                  for (int k = 0; k < deletedOccurrences.Length; k++)
                {
                    var deletedOccurrence = deletedOccurrences[k];
                    this.deletedOccurrenceHelper = pmohb.ufjwa("DeletedOccurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.deletedOccurrenceHelper.mrrhq(writer, deletedOccurrence);
                }
                writer.WriteEndElement();
            }
            // MeetingTimeZone is written before StartTimeZone and EndTimeZone, each only when its
            // value is non-null.
            if (item.znzln != null)
            {
                this.meetingTimeZoneHelper = nkhcf.xmgav("MeetingTimeZone", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.meetingTimeZoneHelper.mrrhq(writer, item.znzln);
            }
            if (item.olawa != null)
            {
                // StartTimeZone and EndTimeZone share one crkdm helper field, which is refetched
                // with each element name.
                this.timeZoneHelper = crkdm.scodz("StartTimeZone", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.timeZoneHelper.mrrhq(writer, item.olawa);
            }
            if (item.ahjou != null)
            {
                this.timeZoneHelper = crkdm.scodz("EndTimeZone", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.timeZoneHelper.mrrhq(writer, item.ahjou);
            }
            // ConferenceType, AllowNewTimeProposal and IsOnlineMeeting each depend on their own
            // flag.
            if (item.yzmgp)
            {
                ylrii.kivny(writer, item.jcqrg, "ConferenceType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (item.yfsci)
            {
                ylrii.qazrt(writer, item.hfhom, "AllowNewTimeProposal", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (item.wtlkw)
            {
                ylrii.qazrt(writer, item.qqyst, "IsOnlineMeeting", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            // The two URL values are passed with no flag check.
            ylrii.zvqnb(writer, item.rlvcd, "MeetingWorkspaceUrl", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, item.ogrfp, "NetShowUrl", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (item.asstz != null)
            {
                this.enhancedLocationHelper = hqglr.ueioh("EnhancedLocation", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.enhancedLocationHelper.mrrhq(writer, item.asstz);
            }
            if (item.teocg != null)
            {
                // ChangeHighlights is written through sqkov, whose mrrhq applies its own flag
                // checks to each child.
                this.changeHighlightsHelper = sqkov.rtimu("ChangeHighlights", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.changeHighlightsHelper.mrrhq(writer, item.teocg);
            }
            // The two wall-clock times are flag-guarded, and the two time zone ids after them are
            // written last, without a guard.
            if (item.ntdab)
            {
                ylrii.jupmx(writer, item.hqnny, "StartWallClock", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (item.ixglg)
            {
                ylrii.jupmx(writer, item.vvozx, "EndWallClock", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            ylrii.zvqnb(writer, item.bmfyf, "StartTimeZoneId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, item.lwvin, "EndTimeZoneId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // The same zimpc test as at the start decides whether to close the wrapper, so start
            // and end calls stay paired.
            if (this.zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
