/*
 * Writes a calendar item as XML. First the base item's fields are written through the vbybz
 * serializer, then every calendar-specific field follows in a fixed order, which sets the order of
 * the child elements in the output. Value fields are guarded by their boolean companion flags.
 * Object fields are written only when non-null, each by its own serializer fetched by element name
 * just before use. Lists are wrapped in a "t"-prefixed container element with one child per entry.
 */
namespace alvodor
{
    using System;
    using System.Xml;

    internal class CalendarItemSerializer : nchqh<dhbei>
    {
        /// <summary>
        /// Only itemSerializer is set once, in the constructor. Every other field here is
        /// reassigned inside jsriw immediately before it is used, so none of them carries meaning
        /// between calls.
        /// </summary>
        private vbybz itemSerializer;
        private lnjgf organizerSerializer;
        private AttendeeSerializer attendeeSerializer;
        private odqlp meetingsSerializer;
        private xhkqb recurrenceSerializer;
        private nihxy occurrenceSerializer;
        private bweuh deletedOccurrenceSerializer;
        private nvyme meetingTimeZoneSerializer;
        private tvqoc timeZoneSerializer;
        private nikdn enhancedLocationSerializer;
        private gtvor onlineMeetingSettingsSerializer;

        public static CalendarItemSerializer GetInstance(string name, string ns)
        {
            // Key example: name "CalendarItem" in namespace "urn:x" gives "urn:x/CalendarItem".
            // ItemAttachmentSerializer requests this key for calendar items found in attachments.
            CalendarItemSerializer instance = cilai.uohqr<CalendarItemSerializer>(ns + "/" + name);
            if (instance == null)
            {
                instance = new CalendarItemSerializer(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }

        public CalendarItemSerializer(string name, string ns) : base(name, ns)
        {
            // The base item serializer is fetched with a null name, the same way the attachment
            // serializers fetch AttachmentSerializer. It is later called inside this element
            // rather than beside it.
            this.itemSerializer = vbybz.fronc(null, ns);
        }

        public override void jsriw(XmlWriter writer, dhbei value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            // The base item fields must be written first, so that they sit in the same element
            // ahead of all the calendar fields below.
            itemSerializer.jsriw(writer, value);
            // UID is passed to nvzew.ahnxp with no guard, as are Location, When, Duration,
            // TimeZone and the URL and time-zone-id strings further down. Any skipping of absent
            // values is left to that helper.
            nvzew.ahnxp(writer, value.mtagq, "UID", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            // From here on each value field needs its flag. For example, with qhcwb false,
            // RecurrenceId is omitted even when wsnqs holds a date.
            if (value.qhcwb)
            {
                nvzew.alceg(writer, value.wsnqs, "RecurrenceId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.shbld)
            {
                nvzew.alceg(writer, value.tawer, "DateTimeStamp", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.grdla)
            {
                nvzew.alceg(writer, value.akjju, "Start", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.svpgo)
            {
                nvzew.alceg(writer, value.xugvm, "End", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.zbgbv)
            {
                nvzew.alceg(writer, value.xomob, "OriginalStart", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.cjatg)
            {
                nvzew.faipr(writer, value.nsfpp, "IsAllDayEvent", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.nudev)
            {
                // LegacyFreeBusyStatus, CalendarItemType, MyResponseType and
                // IntendedFreeBusyStatus are written with nvzew.cnbca, while the true/false fields
                // use faipr and the timestamps use alceg.
                nvzew.cnbca(writer, value.psxtb, "LegacyFreeBusyStatus", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            nvzew.ahnxp(writer, value.dfslb, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, value.mungs, "When", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (value.cemin)
            {
                nvzew.faipr(writer, value.zqicw, "IsMeeting", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.ufmsp)
            {
                nvzew.faipr(writer, value.uxswl, "IsCancelled", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.rctii)
            {
                nvzew.faipr(writer, value.uxoen, "IsRecurring", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.pfjan)
            {
                nvzew.faipr(writer, value.lrmpu, "MeetingRequestWasSent", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.jxrxq)
            {
                nvzew.faipr(writer, value.zatub, "IsResponseRequested", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.cgsle)
            {
                nvzew.cnbca(writer, value.qssri, "CalendarItemType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.bgnhi)
            {
                nvzew.cnbca(writer, value.saelp, "MyResponseType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            // Organizer is written only when vbwce is non-null, by an lnjgf serializer looked up
            // under the element name "Organizer".
            if (value.vbwce != null)
            {
                this.organizerSerializer = lnjgf.dgrtc("Organizer", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.organizerSerializer.jsriw(writer, value.vbwce);
            }
            // A non-null list always gets its RequiredAttendees wrapper, so an empty list produces
            // an empty wrapper and a null list produces nothing. Each entry is written as an
            // Attendee element.
            if (value.kzhxz != null)
            {
                writer.WriteStartElement("t", "RequiredAttendees", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (hrlhy requiredAttendee in value.kzhxz)
                {
                    // The lookup repeats on every iteration with the same key, the namespace plus
                    // "/Attendee". Only the loop variable changes between calls.
                    this.attendeeSerializer = AttendeeSerializer.GetInstance("Attendee", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.attendeeSerializer.jsriw(writer, requiredAttendee);
                }
                writer.WriteEndElement();
            }
            // OptionalAttendees and Resources follow the same pattern as RequiredAttendees. All
            // three use the hrlhy item type and share the one attendeeSerializer field.
            if (value.njzxd != null)
            {
                writer.WriteStartElement("t", "OptionalAttendees", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (hrlhy optionalAttendee in value.njzxd)
                {
                    this.attendeeSerializer = AttendeeSerializer.GetInstance("Attendee", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.attendeeSerializer.jsriw(writer, optionalAttendee);
                }
                writer.WriteEndElement();
            }
            if (value.ayfpz != null)
            {
                writer.WriteStartElement("t", "Resources", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (hrlhy resource in value.ayfpz)
                {
                    this.attendeeSerializer = AttendeeSerializer.GetInstance("Attendee", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.attendeeSerializer.jsriw(writer, resource);
                }
                writer.WriteEndElement();
            }
            // ConflictingMeetingCount, AdjacentMeetingCount, AppointmentSequenceNumber,
            // AppointmentState and ConferenceType all go through nvzew.xyxyo, each behind its own
            // flag.
            if (value.fkvli)
            {
                nvzew.xyxyo(writer, value.gdaxb, "ConflictingMeetingCount", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.imyzg)
            {
                nvzew.xyxyo(writer, value.lxhfa, "AdjacentMeetingCount", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            // One meetingsSerializer field serves both ConflictingMeetings and AdjacentMeetings.
            // It is fetched again with the matching element name before each use, so the second
            // fetch replaces the first.
            if (value.ysnqt != null)
            {
                this.meetingsSerializer = odqlp.qpigv("ConflictingMeetings", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.meetingsSerializer.jsriw(writer, value.ysnqt);
            }
            if (value.oulwo != null)
            {
                this.meetingsSerializer = odqlp.qpigv("AdjacentMeetings", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.meetingsSerializer.jsriw(writer, value.oulwo);
            }
            nvzew.ahnxp(writer, value.rfhvr, "Duration", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, value.lseta, "TimeZone", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (value.pydbd)
            {
                nvzew.alceg(writer, value.zkclz, "AppointmentReplyTime", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.vhmbp)
            {
                nvzew.xyxyo(writer, value.emsyk, "AppointmentSequenceNumber", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.zbpwt)
            {
                nvzew.xyxyo(writer, value.kijry, "AppointmentState", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            // Recurrence is written only for a non-null alvjg, through an xhkqb serializer.
            if (value.alvjg != null)
            {
                this.recurrenceSerializer = xhkqb.ojypa("Recurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.recurrenceSerializer.jsriw(writer, value.alvjg);
            }
            // FirstOccurrence, LastOccurrence and each ModifiedOccurrences entry all use nihxy
            // serializers and differ only in the element name passed to qhpnu.
            if (value.dcupt != null)
            {
                this.occurrenceSerializer = nihxy.qhpnu("FirstOccurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.occurrenceSerializer.jsriw(writer, value.dcupt);
            }
            if (value.ecxub != null)
            {
                this.occurrenceSerializer = nihxy.qhpnu("LastOccurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.occurrenceSerializer.jsriw(writer, value.ecxub);
            }
            // The pjbsw entries are each written as an Occurrence element inside
            // ModifiedOccurrences. As with the attendee lists, an empty list still produces the
            // wrapper.
            if (value.kmuha != null)
            {
                writer.WriteStartElement("t", "ModifiedOccurrences", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (pjbsw occurrence in value.kmuha)
                {
                    this.occurrenceSerializer = nihxy.qhpnu("Occurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.occurrenceSerializer.jsriw(writer, occurrence);
                }
                writer.WriteEndElement();
            }
            // Each sblrb entry becomes a DeletedOccurrence element through bweuh. A null eooan
            // omits the wrapper entirely.
            if (value.eooan != null)
            {
                writer.WriteStartElement("t", "DeletedOccurrences", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (sblrb deletedOccurrence in value.eooan)
                {
                    this.deletedOccurrenceSerializer = bweuh.zkhok("DeletedOccurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.deletedOccurrenceSerializer.jsriw(writer, deletedOccurrence);
                }
                writer.WriteEndElement();
            }
            // MeetingTimeZone has its own nvyme serializer. StartTimeZone and EndTimeZone below
            // share timeZoneSerializer and the tvqoc type, differing only in element name.
            if (value.vjivv != null)
            {
                this.meetingTimeZoneSerializer = nvyme.qpumh("MeetingTimeZone", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.meetingTimeZoneSerializer.jsriw(writer, value.vjivv);
            }
            if (value.eowct != null)
            {
                this.timeZoneSerializer = tvqoc.izurs("StartTimeZone", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.timeZoneSerializer.jsriw(writer, value.eowct);
            }
            if (value.kqkbg != null)
            {
                this.timeZoneSerializer = tvqoc.izurs("EndTimeZone", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.timeZoneSerializer.jsriw(writer, value.kqkbg);
            }
            if (value.xqalr)
            {
                nvzew.xyxyo(writer, value.ajgvz, "ConferenceType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.izome)
            {
                nvzew.faipr(writer, value.zuicz, "AllowNewTimeProposal", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.mnkdl)
            {
                nvzew.faipr(writer, value.vwlyf, "IsOnlineMeeting", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            nvzew.ahnxp(writer, value.iboov, "MeetingWorkspaceUrl", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, value.rfbuz, "NetShowUrl", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (value.qucpu != null)
            {
                this.enhancedLocationSerializer = nikdn.grpvq("EnhancedLocation", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.enhancedLocationSerializer.jsriw(writer, value.qucpu);
            }
            // StartWallClock and EndWallClock are timestamps like Start and End, but they have
            // their own flags (nfqca, wdjfu) and are written separately.
            if (value.nfqca)
            {
                nvzew.alceg(writer, value.nkygt, "StartWallClock", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.wdjfu)
            {
                nvzew.alceg(writer, value.whaxn, "EndWallClock", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            nvzew.ahnxp(writer, value.tgjhx, "StartTimeZoneId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, value.brblm, "EndTimeZoneId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (value.pvcal)
            {
                nvzew.cnbca(writer, value.uatxw, "IntendedFreeBusyStatus", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            nvzew.ahnxp(writer, value.dfcpc, "JoinOnlineMeetingUrl", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            // OnlineMeetingSettings is written only when fxvvq is non-null. It comes after
            // JoinOnlineMeetingUrl and before IsOrganizer, the last child element.
            if (value.fxvvq != null)
            {
                this.onlineMeetingSettingsSerializer = gtvor.mcarg("OnlineMeetingSettings", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.onlineMeetingSettingsSerializer.jsriw(writer, value.fxvvq);
            }
            if (value.ohzdy)
            {
                nvzew.faipr(writer, value.btovj, "IsOrganizer", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            // This closes the wrapper opened at the top. Both steps test uhbjz, so no end tag is
            // written unless a start tag was.
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
