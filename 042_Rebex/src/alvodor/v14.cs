/*
 * Writes a family of object types as XML elements in the types namespace through an XmlWriter,
 * with one converter class per type. Each converter is obtained through a static factory. The
 * factory looks the converter up by namespace + "/" + element name, and on a miss it creates one
 * and passes it to cilai.mmgtf. Each jsriw override may open its own wrapper element, may first
 * hand the value to a base converter for shared fields, and then writes its own children in a
 * fixed order. Flag fields on the value gate the optional scalars. Null checks gate nested objects
 * and lists, which are written by other converters fetched through the same kind of factory.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

#pragma warning disable 169
#pragma warning disable 414
#pragma warning disable 649

namespace alvodor {
    /// <summary>
    /// Writes a kuqap value: an optional wrapper, then the fields handled by the mefut converter,
    /// then Start, End, Location, Recurrence, CalendarItemType, ProposedStart, ProposedEnd and
    /// EnhancedLocation in that order.
    /// </summary>
    internal class yidhz : nchqh<kuqap> {
        /// <summary>
        /// Built once in the constructor with a null first argument and this converter's namespace.
        /// Its output comes before any element this class writes, so inherited fields always lead.
        /// </summary>
        private mefut baseConverter;
        /// <summary>
        /// Not set by the constructor. jsriw fetches it again just before each use, so any earlier
        /// value it held is never read.
        /// </summary>
        private xhkqb recurrenceConverter;
        private nikdn enhancedLocationConverter;

        public static yidhz qljgt(System.String p0, System.String p1) {
            yidhz res = cilai.uohqr<yidhz>(p1 + "/" + p0);
            if (res == null) {
                res = new yidhz(p0, p1);
                // Registration happens only after a miss. If mmgtf stores the instance under the
                // same key, later calls with the same pair get it back without building a new one.
                cilai.mmgtf(res);
            }
            return res;
        }

        /// <summary>
        /// Passes both arguments to the base and builds only the mefut converter here. Every other
        /// converter field is fetched inside jsriw, and only when its value is non-null.
        /// </summary>
        public yidhz(System.String p0, System.String p1)
            : base(p0, p1) {

            baseConverter = mefut.aptdt(null, p1);
        }

        /// <summary>
        /// The order of the calls below is the order of the child elements in the output, so moving
        /// a block moves its element. A false flag or a null object leaves its element out
        /// completely.
        /// </summary>
        public override void jsriw(System.Xml.XmlWriter writer, kuqap value) {
            // A wrapper element is opened only when uhbjz is set. Its prefix comes from
            // ugqqb.kaynr for namespace tjnea. When uhbjz is null, the children go straight into
            // whatever element the caller has open.
            if (uhbjz != null) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            // Goes before every field of this class, so the inherited elements come first inside
            // the wrapper.
            baseConverter.jsriw(writer, value);
            // dltyf decides whether ecpif is written at all. When it is false, no Start element
            // appears, whatever ecpif holds.
            if (value.dltyf) {
                nvzew.alceg(writer, value.ecpif, "Start", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.znejh) {
                nvzew.alceg(writer, value.yopgu, "End", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            // Location has no flag check, so this call is made on every write. Any handling of a
            // null lzhfw is left to nvzew.ahnxp.
            nvzew.ahnxp(writer, value.lzhfw, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (value.yatyc != null) {
                // Fetched from the registry by name on each write, then used right away. The field
                // keeps only the last fetched converter.
                recurrenceConverter = xhkqb.ojypa("Recurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                recurrenceConverter.jsriw(writer, value.yatyc);
            }
            nvzew.ahnxp(writer, value.dbjgv, "CalendarItemType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (value.phqnt) {
                nvzew.alceg(writer, value.etnqr, "ProposedStart", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.hmfif) {
                nvzew.alceg(writer, value.xjour, "ProposedEnd", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            // EnhancedLocation is the last child, written only when vhaqp is not null.
            if (value.vhaqp != null) {
                enhancedLocationConverter = nikdn.grpvq("EnhancedLocation", "http://schemas.microsoft.com/exchange/services/2006/types");
                enhancedLocationConverter.jsriw(writer, value.vhaqp);
            }
            // Repeats the opening test so that each WriteStartElement above has exactly one
            // matching WriteEndElement.
            if (uhbjz != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a buydx value: the fields from the mefut converter first, then a long fixed sequence
    /// of child elements. Some are flag-gated scalars, some are written unconditionally, and some
    /// are nested objects or lists handed to other converters.
    /// </summary>
    internal class dbbuu : nchqh<buydx> {
        /// <summary>
        /// Created with a null first argument like the one in yidhz, so the inherited fields are
        /// written inside this converter's element.
        /// </summary>
        private mefut baseConverter;
        private lnjgf organizerConverter;
        /// <summary>
        /// One attendee converter serves three lists. It is fetched under the element name
        /// "Attendee" for required, optional and resource entries alike.
        /// </summary>
        private aqtbg attendeeConverter;
        /// <summary>
        /// Shared by ConflictingMeetings and AdjacentMeetings. Each use fetches it again under its
        /// own element name before writing.
        /// </summary>
        private odqlp meetingListConverter;
        private xhkqb recurrenceConverter;
        /// <summary>
        /// Reused for FirstOccurrence, LastOccurrence and each entry of ModifiedOccurrences. It is
        /// fetched again under the right name before every write.
        /// </summary>
        private nihxy occurrenceConverter;
        private bweuh deletedOccurrenceConverter;
        private nvyme meetingTimeZoneConverter;
        /// <summary>
        /// Reused for StartTimeZone and EndTimeZone, with a fetch under the matching name before
        /// each.
        /// </summary>
        private tvqoc timeZoneConverter;
        private nikdn enhancedLocationConverter;
        private wbvfm changeHighlightsConverter;

        /// <summary>
        /// Same lookup-or-create scheme as the other factories, keyed by p1 + "/" + p0.
        /// </summary>
        public static dbbuu ktukp(System.String p0, System.String p1) {
            dbbuu res = cilai.uohqr<dbbuu>(p1 + "/" + p0);
            if (res == null) {
                res = new dbbuu(p0, p1);
                cilai.mmgtf(res);
            }
            return res;
        }

        /// <summary>
        /// Only the mefut converter is made here. All the other converter fields stay unset until
        /// jsriw needs them.
        /// </summary>
        public dbbuu(System.String p0, System.String p1)
            : base(p0, p1) {

            baseConverter = mefut.aptdt(null, p1);
        }

        /// <summary>
        /// The nvzew method varies with the field. alceg writes the Start/End-style times, faipr
        /// the Is-flags, xyxyo the counts, AppointmentState and ConferenceType, and cnbca the type,
        /// status and response fields. ahnxp writes the text fields that have no flag.
        /// </summary>
        public override void jsriw(System.Xml.XmlWriter writer, buydx value) {
            if (uhbjz != null) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            // The shared fields go first, so a reader meets them before MeetingRequestType.
            baseConverter.jsriw(writer, value);
            // Each flag from here down pairs with the value written inside its block. For example,
            // suwoh true with hzwnu set writes MeetingRequestType, and suwoh false writes nothing
            // for it.
            if (value.suwoh) {
                nvzew.cnbca(writer, value.hzwnu, "MeetingRequestType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.tarym) {
                nvzew.cnbca(writer, value.txquo, "IntendedFreeBusyStatus", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.okrra) {
                nvzew.alceg(writer, value.tqyhf, "Start", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.sfnvu) {
                nvzew.alceg(writer, value.sjkqy, "End", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.pqmvr) {
                nvzew.alceg(writer, value.liixm, "OriginalStart", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.ddjwi) {
                nvzew.faipr(writer, value.slkqh, "IsAllDayEvent", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.sksqv) {
                nvzew.cnbca(writer, value.jhcjk, "LegacyFreeBusyStatus", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            // Location and When are written on every call, with no flag. Any null handling is left
            // to ahnxp.
            nvzew.ahnxp(writer, value.qnnmh, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, value.sepbr, "When", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (value.ayyok) {
                nvzew.faipr(writer, value.dwryl, "IsMeeting", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.ebcnd) {
                nvzew.faipr(writer, value.yjugf, "IsCancelled", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.uvdnm) {
                nvzew.faipr(writer, value.xaxvx, "IsRecurring", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.qmzro) {
                nvzew.faipr(writer, value.ivmco, "MeetingRequestWasSent", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.nndsn) {
                nvzew.cnbca(writer, value.kotiv, "CalendarItemType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.ruiiw) {
                nvzew.cnbca(writer, value.jswxt, "MyResponseType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            // Organizer is written by its own converter only when tvplt is not null. No wrapper is
            // added here, because the lnjgf converter is fetched with the element name
            // "Organizer".
            if (value.tvplt != null) {
                organizerConverter = lnjgf.dgrtc("Organizer", "http://schemas.microsoft.com/exchange/services/2006/types");
                organizerConverter.jsriw(writer, value.tvplt);
            }
            // A null list writes nothing. An empty list still writes an empty RequiredAttendees
            // element, because the start and end calls sit outside the loop. The prefix "t" is a
            // literal here, not taken from ugqqb.kaynr.
            if (value.buczp != null) {
                writer.WriteStartElement("t", "RequiredAttendees", "http://schemas.microsoft.com/exchange/services/2006/types");
                // Each entry becomes one Attendee child. With three attendees, this writes
                // RequiredAttendees holding three Attendee elements, in the list's order.
                foreach (hrlhy attendee in value.buczp) {
                    attendeeConverter = aqtbg.ohpxd("Attendee", "http://schemas.microsoft.com/exchange/services/2006/types");
                    attendeeConverter.jsriw(writer, attendee);
                }
                writer.WriteEndElement();
            }
            if (value.shndi != null) {
                writer.WriteStartElement("t", "OptionalAttendees", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (hrlhy attendee in value.shndi) {
                    attendeeConverter = aqtbg.ohpxd("Attendee", "http://schemas.microsoft.com/exchange/services/2006/types");
                    attendeeConverter.jsriw(writer, attendee);
                }
                writer.WriteEndElement();
            }
            // Resources uses the same attendee converter and the same "Attendee" child name as the
            // two attendee lists. Only the wrapper name differs.
            if (value.idzqr != null) {
                writer.WriteStartElement("t", "Resources", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (hrlhy resource in value.idzqr) {
                    attendeeConverter = aqtbg.ohpxd("Attendee", "http://schemas.microsoft.com/exchange/services/2006/types");
                    attendeeConverter.jsriw(writer, resource);
                }
                writer.WriteEndElement();
            }
            // The two counts are gated by their own flags, separately from the matching lists
            // below. So a count can appear without its list, and a list without its count.
            if (value.biqhb) {
                nvzew.xyxyo(writer, value.yjjui, "ConflictingMeetingCount", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.kihcr) {
                nvzew.xyxyo(writer, value.cngtp, "AdjacentMeetingCount", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            // Conflicting and adjacent meetings share one converter type. The name passed to
            // odqlp.qpigv picks the element each one is written under.
            if (value.ixryp != null) {
                meetingListConverter = odqlp.qpigv("ConflictingMeetings", "http://schemas.microsoft.com/exchange/services/2006/types");
                meetingListConverter.jsriw(writer, value.ixryp);
            }
            if (value.texvy != null) {
                meetingListConverter = odqlp.qpigv("AdjacentMeetings", "http://schemas.microsoft.com/exchange/services/2006/types");
                meetingListConverter.jsriw(writer, value.texvy);
            }
            // Duration and TimeZone are written on every call, like Location and When.
            nvzew.ahnxp(writer, value.druty, "Duration", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, value.guxiq, "TimeZone", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (value.jqbnj) {
                nvzew.alceg(writer, value.hqliz, "AppointmentReplyTime", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.zxlcf) {
                nvzew.xyxyo(writer, value.tfmcr, "AppointmentSequenceNumber", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.ffvyv) {
                nvzew.xyxyo(writer, value.gzdmb, "AppointmentState", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.jxbmt != null) {
                recurrenceConverter = xhkqb.ojypa("Recurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                recurrenceConverter.jsriw(writer, value.jxbmt);
            }
            // FirstOccurrence and LastOccurrence are single objects, each written under its own
            // name only when present.
            if (value.wddxb != null) {
                occurrenceConverter = nihxy.qhpnu("FirstOccurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                occurrenceConverter.jsriw(writer, value.wddxb);
            }
            if (value.hczbs != null) {
                occurrenceConverter = nihxy.qhpnu("LastOccurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                occurrenceConverter.jsriw(writer, value.hczbs);
            }
            // ModifiedOccurrences wraps one Occurrence element per entry. As with the attendee
            // lists, an empty collection still produces the empty wrapper.
            if (value.eeool != null) {
                writer.WriteStartElement("t", "ModifiedOccurrences", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (pjbsw occurrence in value.eeool) {
                    occurrenceConverter = nihxy.qhpnu("Occurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    occurrenceConverter.jsriw(writer, occurrence);
                }
                writer.WriteEndElement();
            }
            // DeletedOccurrences has its own item type, sblrb, and its own converter, with one
            // DeletedOccurrence child per entry.
            if (value.hgotf != null) {
                writer.WriteStartElement("t", "DeletedOccurrences", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (sblrb deletedOccurrence in value.hgotf) {
                    deletedOccurrenceConverter = bweuh.zkhok("DeletedOccurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    deletedOccurrenceConverter.jsriw(writer, deletedOccurrence);
                }
                writer.WriteEndElement();
            }
            // The older MeetingTimeZone element comes before the StartTimeZone/EndTimeZone pair,
            // which uses a different converter type.
            if (value.iwsco != null) {
                meetingTimeZoneConverter = nvyme.qpumh("MeetingTimeZone", "http://schemas.microsoft.com/exchange/services/2006/types");
                meetingTimeZoneConverter.jsriw(writer, value.iwsco);
            }
            if (value.jmdhn != null) {
                timeZoneConverter = tvqoc.izurs("StartTimeZone", "http://schemas.microsoft.com/exchange/services/2006/types");
                timeZoneConverter.jsriw(writer, value.jmdhn);
            }
            if (value.hclqg != null) {
                timeZoneConverter = tvqoc.izurs("EndTimeZone", "http://schemas.microsoft.com/exchange/services/2006/types");
                timeZoneConverter.jsriw(writer, value.hclqg);
            }
            if (value.skked) {
                nvzew.xyxyo(writer, value.asylc, "ConferenceType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.ltumo) {
                nvzew.faipr(writer, value.hajfk, "AllowNewTimeProposal", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.uqwix) {
                nvzew.faipr(writer, value.kijkv, "IsOnlineMeeting", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            // Both URL elements are written on every call, with no flag.
            nvzew.ahnxp(writer, value.ebzza, "MeetingWorkspaceUrl", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, value.czuin, "NetShowUrl", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (value.ptkeh != null) {
                enhancedLocationConverter = nikdn.grpvq("EnhancedLocation", "http://schemas.microsoft.com/exchange/services/2006/types");
                enhancedLocationConverter.jsriw(writer, value.ptkeh);
            }
            // ChangeHighlights is written by the wbvfm converter defined below in this namespace.
            if (value.jpcdq != null) {
                changeHighlightsConverter = wbvfm.dctgm("ChangeHighlights", "http://schemas.microsoft.com/exchange/services/2006/types");
                changeHighlightsConverter.jsriw(writer, value.jpcdq);
            }
            if (value.peiuu) {
                nvzew.alceg(writer, value.mwgrr, "StartWallClock", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.yjbsi) {
                nvzew.alceg(writer, value.wdegj, "EndWallClock", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            // The time-zone ID strings close the sequence. They are written unconditionally, after
            // the flag-gated wall-clock times.
            nvzew.ahnxp(writer, value.cuvlo, "StartTimeZoneId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, value.ojtjn, "EndTimeZoneId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (uhbjz != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a gcxam value as an optional wrapper, then alternating changed-flags and values:
    /// HasLocationChanged, Location, HasStartTimeChanged, Start, HasEndTimeChanged, End.
    /// </summary>
    internal class wbvfm : nchqh<gcxam> {

        /// <summary>
        /// Factory keyed by p1 + "/" + p0. dbbuu calls it with "ChangeHighlights" and the types
        /// namespace.
        /// </summary>
        public static wbvfm dctgm(System.String p0, System.String p1) {
            wbvfm res = cilai.uohqr<wbvfm>(p1 + "/" + p0);
            if (res == null) {
                res = new wbvfm(p0, p1);
                cilai.mmgtf(res);
            }
            return res;
        }

        /// <summary>
        /// No helper converters are needed, since every field is written directly through nvzew.
        /// </summary>
        public wbvfm(System.String p0, System.String p1)
            : base(p0, p1) {

        }

        public override void jsriw(System.Xml.XmlWriter writer, gcxam value) {
            if (uhbjz != null) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            // Each Has...Changed element has its own flag, separate from the flag on the value
            // that follows it. So a changed-flag can be written without its value, or the value
            // without the flag.
            if (value.khnjg) {
                nvzew.faipr(writer, value.xlhnc, "HasLocationChanged", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            // Location is written on every call, between the two flag-gated Has elements.
            nvzew.ahnxp(writer, value.epgvo, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (value.zmgfw) {
                nvzew.faipr(writer, value.lzcym, "HasStartTimeChanged", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.ajxkh) {
                nvzew.alceg(writer, value.nvmps, "Start", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.cdxcn) {
                nvzew.faipr(writer, value.aolyz, "HasEndTimeChanged", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.fnnfg) {
                nvzew.alceg(writer, value.tjwmm, "End", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (uhbjz != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a toyac value: the fields from the vbybz base converter, then conversation, sender
    /// and post details in a fixed order.
    /// </summary>
    internal class jcacn : nchqh<toyac> {
        /// <summary>
        /// A different base type from mefut. It is created with a null first argument, so its
        /// elements land inside this converter's element.
        /// </summary>
        private vbybz baseConverter;
        /// <summary>
        /// Used for both From and Sender. It is fetched under the matching element name right
        /// before each use.
        /// </summary>
        private lnjgf mailboxConverter;

        public static jcacn ugvsl(System.String p0, System.String p1) {
            jcacn res = cilai.uohqr<jcacn>(p1 + "/" + p0);
            if (res == null) {
                res = new jcacn(p0, p1);
                cilai.mmgtf(res);
            }
            return res;
        }

        public jcacn(System.String p0, System.String p1)
            : base(p0, p1) {

            baseConverter = vbybz.fronc(null, p1);
        }

        /// <summary>
        /// From is written before InternetMessageId, and Sender comes last. That order is set by
        /// the call order below, not by the layout of the value's fields.
        /// </summary>
        public override void jsriw(System.Xml.XmlWriter writer, toyac value) {
            if (uhbjz != null) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            baseConverter.jsriw(writer, value);
            // ConversationIndex is written through zyaqt with no flag check, on every call.
            nvzew.zyaqt(writer, value.roupc, "ConversationIndex", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, value.pvlbd, "ConversationTopic", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (value.otcxo != null) {
                mailboxConverter = lnjgf.dgrtc("From", "http://schemas.microsoft.com/exchange/services/2006/types");
                mailboxConverter.jsriw(writer, value.otcxo);
            }
            nvzew.ahnxp(writer, value.cngna, "InternetMessageId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            // IsRead and PostedTime are the only fields here gated by flags. All the other scalars
            // are passed to nvzew on every call.
            if (value.uzvsc) {
                nvzew.faipr(writer, value.pxoja, "IsRead", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.gvhey) {
                nvzew.alceg(writer, value.xyfxr, "PostedTime", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            nvzew.ahnxp(writer, value.vdljm, "References", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (value.fxdgu != null) {
                mailboxConverter = lnjgf.dgrtc("Sender", "http://schemas.microsoft.com/exchange/services/2006/types");
                mailboxConverter.jsriw(writer, value.fxdgu);
            }
            if (uhbjz != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an lwxjt value: the vbybz base fields first, then a long fixed sequence of task-style
    /// elements, including two string lists and an optional Recurrence.
    /// </summary>
    internal class lczft : nchqh<lwxjt> {
        private vbybz baseConverter;
        /// <summary>
        /// Holds a boxak converter, fetched under "Recurrence" only when the value's recurrence
        /// object is not null.
        /// </summary>
        private boxak recurrenceConverter;

        public static lczft ctwvb(System.String p0, System.String p1) {
            lczft res = cilai.uohqr<lczft>(p1 + "/" + p0);
            if (res == null) {
                res = new lczft(p0, p1);
                cilai.mmgtf(res);
            }
            return res;
        }

        public lczft(System.String p0, System.String p1)
            : base(p0, p1) {

            baseConverter = vbybz.fronc(null, p1);
        }

        /// <summary>
        /// Flags gate the numeric, date, status and boolean fields. BillingInformation, Delegator,
        /// Mileage, Owner and StatusDescription are written on every call.
        /// </summary>
        public override void jsriw(System.Xml.XmlWriter writer, lwxjt value) {
            if (uhbjz != null) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            baseConverter.jsriw(writer, value);
            if (value.gizam) {
                nvzew.xyxyo(writer, value.xdonv, "ActualWork", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.ckvxf) {
                nvzew.alceg(writer, value.dzqrh, "AssignedTime", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            nvzew.ahnxp(writer, value.ntbdn, "BillingInformation", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (value.knnuc) {
                nvzew.xyxyo(writer, value.dwapo, "ChangeCount", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            // Companies wraps each string in a "String" child. For the list ["A", "B"] it writes
            // Companies holding two String elements. An empty list still writes an empty Companies
            // element, and null writes none.
            if (value.pxvwz != null) {
                writer.WriteStartElement("t", "Companies", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (System.String company in value.pxvwz) {
                    nvzew.ahnxp(writer, company, "String", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
                }
                writer.WriteEndElement();
            }
            if (value.supfx) {
                nvzew.alceg(writer, value.saqer, "CompleteDate", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            // Contacts follows the same pattern as Companies and sits after CompleteDate in the
            // output order.
            if (value.vrojx != null) {
                writer.WriteStartElement("t", "Contacts", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (System.String contact in value.vrojx) {
                    nvzew.ahnxp(writer, contact, "String", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
                }
                writer.WriteEndElement();
            }
            if (value.krlyl) {
                nvzew.cnbca(writer, value.heowo, "DelegationState", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            nvzew.ahnxp(writer, value.xzjjt, "Delegator", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (value.qzdmy) {
                nvzew.alceg(writer, value.rpmvi, "DueDate", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            // IsAssignmentEditable goes through xyxyo, the same method used for ActualWork,
            // ChangeCount and TotalWork, not faipr as the other Is fields do.
            if (value.pwqtj) {
                nvzew.xyxyo(writer, value.vdssb, "IsAssignmentEditable", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.qqzvt) {
                nvzew.faipr(writer, value.nazjp, "IsComplete", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.snlba) {
                nvzew.faipr(writer, value.qyugo, "IsRecurring", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.ppwun) {
                nvzew.faipr(writer, value.jiuxm, "IsTeamTask", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            nvzew.ahnxp(writer, value.kcjaz, "Mileage", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, value.rkqne, "Owner", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            // PercentComplete is the only field written through svnre.
            if (value.qnims) {
                nvzew.svnre(writer, value.yjtdf, "PercentComplete", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            // The recurrence is handed to the boxak converter, which picks the pattern and range
            // elements from the runtime types of the recurrence's parts.
            if (value.ibjfr != null) {
                recurrenceConverter = boxak.ebojg("Recurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                recurrenceConverter.jsriw(writer, value.ibjfr);
            }
            if (value.xvcrf) {
                nvzew.alceg(writer, value.lvulj, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.xihwi) {
                nvzew.cnbca(writer, value.kjgis, "Status", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            nvzew.ahnxp(writer, value.okjfa, "StatusDescription", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (value.ksujz) {
                nvzew.xyxyo(writer, value.mzboc, "TotalWork", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (uhbjz != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an osuvx value by choosing child elements from runtime types. txgrn selects at most
    /// one pattern element, and iirfb selects at most one range element. Each converter is fetched
    /// under the element name that matches the type it writes.
    /// </summary>
    internal class boxak : nchqh<osuvx> {
        /// <summary>
        /// Each field here is set only in the branch for its own type, and is fetched again every
        /// time that branch runs.
        /// </summary>
        private epysa monthlyRegenerationConverter;
        private owfui weeklyRegenerationConverter;
        private rhctn yearlyRegenerationConverter;
        private lkxdu relativeMonthlyConverter;
        private awtfh relativeYearlyConverter;
        private cccft weeklyRecurrenceConverter;
        private xauln absoluteMonthlyConverter;
        private qgbyc absoluteYearlyConverter;
        private nxkij dailyRecurrenceConverter;
        private uyivg dailyRegenerationConverter;
        private pkmnk noEndConverter;
        private bltxl endDateConverter;
        private kujsd numberedConverter;

        public static boxak ebojg(System.String p0, System.String p1) {
            boxak res = cilai.uohqr<boxak>(p1 + "/" + p0);
            if (res == null) {
                res = new boxak(p0, p1);
                cilai.mmgtf(res);
            }
            return res;
        }

        public boxak(System.String p0, System.String p1)
            : base(p0, p1) {

        }

        /// <summary>
        /// The pattern is written before the range. If txgrn or iirfb is null, the matching part is
        /// left out entirely, and the wrapper may then contain only the other part or nothing.
        /// </summary>
        public override void jsriw(System.Xml.XmlWriter writer, osuvx value) {
            if (uhbjz != null) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            // Types are compared with GetType() == typeof(...), so only an exact type match writes
            // anything. A subclass of rrjce, or any type not listed, produces no pattern element.
            if (value.txgrn != null) {
                // The checks are separate ifs, not else-ifs, but an exact type comparison can
                // succeed for at most one of them. So at most one pattern element is written.
                if ((value.txgrn.GetType() == typeof(rrjce))) {
                    monthlyRegenerationConverter = epysa.recui("MonthlyRegeneration", "http://schemas.microsoft.com/exchange/services/2006/types");
                    // The cast through object is required by the language to turn the field's
                    // static type into rrjce. The preceding type check ensures the cast succeeds.
                    monthlyRegenerationConverter.jsriw(writer, (rrjce)(object)(value.txgrn));
                }
                if ((value.txgrn.GetType() == typeof(dqggt))) {
                    weeklyRegenerationConverter = owfui.bsibm("WeeklyRegeneration", "http://schemas.microsoft.com/exchange/services/2006/types");
                    weeklyRegenerationConverter.jsriw(writer, (dqggt)(object)(value.txgrn));
                }
                if ((value.txgrn.GetType() == typeof(knytb))) {
                    yearlyRegenerationConverter = rhctn.dbnsf("YearlyRegeneration", "http://schemas.microsoft.com/exchange/services/2006/types");
                    yearlyRegenerationConverter.jsriw(writer, (knytb)(object)(value.txgrn));
                }
                // Relative and absolute monthly and yearly patterns each have their own type and
                // their own converter. Each is fetched under the element name for that pattern.
                if ((value.txgrn.GetType() == typeof(wlgjy))) {
                    relativeMonthlyConverter = lkxdu.rssru("RelativeMonthlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    relativeMonthlyConverter.jsriw(writer, (wlgjy)(object)(value.txgrn));
                }
                if ((value.txgrn.GetType() == typeof(qztnm))) {
                    relativeYearlyConverter = awtfh.pqzpn("RelativeYearlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    relativeYearlyConverter.jsriw(writer, (qztnm)(object)(value.txgrn));
                }
                if ((value.txgrn.GetType() == typeof(frwgq))) {
                    weeklyRecurrenceConverter = cccft.puyea("WeeklyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    weeklyRecurrenceConverter.jsriw(writer, (frwgq)(object)(value.txgrn));
                }
                if ((value.txgrn.GetType() == typeof(oftcx))) {
                    absoluteMonthlyConverter = xauln.hckbx("AbsoluteMonthlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    absoluteMonthlyConverter.jsriw(writer, (oftcx)(object)(value.txgrn));
                }
                if ((value.txgrn.GetType() == typeof(cfzou))) {
                    absoluteYearlyConverter = qgbyc.vcmim("AbsoluteYearlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    absoluteYearlyConverter.jsriw(writer, (cfzou)(object)(value.txgrn));
                }
                if ((value.txgrn.GetType() == typeof(yfanu))) {
                    dailyRecurrenceConverter = nxkij.xwiub("DailyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    dailyRecurrenceConverter.jsriw(writer, (yfanu)(object)(value.txgrn));
                }
                if ((value.txgrn.GetType() == typeof(aejmf))) {
                    dailyRegenerationConverter = uyivg.nqgou("DailyRegeneration", "http://schemas.microsoft.com/exchange/services/2006/types");
                    dailyRegenerationConverter.jsriw(writer, (aejmf)(object)(value.txgrn));
                }
            }
            // The range works the same way as the pattern. Exactly one of owroh, niebq or xvgjc
            // gives NoEndRecurrence, EndDateRecurrence or NumberedRecurrence, and any other type
            // writes nothing.
            if (value.iirfb != null) {
                if ((value.iirfb.GetType() == typeof(owroh))) {
                    noEndConverter = pkmnk.jqghw("NoEndRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    noEndConverter.jsriw(writer, (owroh)(object)(value.iirfb));
                }
                if ((value.iirfb.GetType() == typeof(niebq))) {
                    endDateConverter = bltxl.sfwmx("EndDateRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    endDateConverter.jsriw(writer, (niebq)(object)(value.iirfb));
                }
                if ((value.iirfb.GetType() == typeof(xvgjc))) {
                    numberedConverter = kujsd.niyei("NumberedRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    numberedConverter.jsriw(writer, (xvgjc)(object)(value.iirfb));
                }
            }
            if (uhbjz != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an iyxye value as a HeaderName element followed by the content of saayi.
    /// </summary>
    internal class tdsut : nchqh<iyxye> {

        public static tdsut pfmzb(System.String p0, System.String p1) {
            tdsut res = cilai.uohqr<tdsut>(p1 + "/" + p0);
            if (res == null) {
                res = new tdsut(p0, p1);
                cilai.mmgtf(res);
            }
            return res;
        }

        public tdsut(System.String p0, System.String p1)
            : base(p0, p1) {

        }

        /// <summary>
        /// Unlike every other converter here, HeaderName passes bitfo.uspwn as the last argument
        /// instead of bitfo.rnoyk.
        /// </summary>
        public override void jsriw(System.Xml.XmlWriter writer, iyxye value) {
            if (uhbjz != null) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            nvzew.ahnxp(writer, value.csjiz, "HeaderName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            // saayi is handed to nvzew.edyij with no element name or namespace. Whatever edyij
            // writes goes straight after HeaderName inside the same wrapper.
            nvzew.edyij(writer, value.saayi);
            if (uhbjz != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Adds the optional wrapper element around output written by an atcrt element writer.
    /// </summary>
    internal class xwgkv : nchqh<cfdfo> {
        /// <summary>
        /// Created once in the constructor with a null first argument and this converter's
        /// namespace, then used on every write.
        /// </summary>
        private atcrt elementWriter;

        public static xwgkv srutx(System.String p0, System.String p1) {
            xwgkv res = cilai.uohqr<xwgkv>(p1 + "/" + p0);
            if (res == null) {
                res = new xwgkv(p0, p1);
                cilai.mmgtf(res);
            }
            return res;
        }

        public xwgkv(System.String p0, System.String p1)
            : base(p0, p1) {

            elementWriter = atcrt.jzkxz(null, p1);
        }

        /// <summary>
        /// All of the value's content comes from atcrt.nddzx. This method adds only the optional
        /// open and close around it.
        /// </summary>
        public override void jsriw(System.Xml.XmlWriter writer, cfdfo value) {
            if (uhbjz != null) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            elementWriter.nddzx(writer, value);
            if (uhbjz != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Adds another optional wrapper around what an inner xwgkv converter writes. With both names
    /// set, the output is this converter's element, holding the xwgkv element, holding the atcrt
    /// output.
    /// </summary>
    internal class vyjgb : nchqh<cjrpw> {
        /// <summary>
        /// Fetched through xwgkv.srutx with a null element name. It therefore uses the same lookup
        /// key scheme, and its own wrapper depends on how its base handles that null name.
        /// </summary>
        private xwgkv elementConverter;

        public static vyjgb zsulm(System.String p0, System.String p1) {
            vyjgb res = cilai.uohqr<vyjgb>(p1 + "/" + p0);
            if (res == null) {
                res = new vyjgb(p0, p1);
                cilai.mmgtf(res);
            }
            return res;
        }

        public vyjgb(System.String p0, System.String p1)
            : base(p0, p1) {

            elementConverter = xwgkv.srutx(null, p1);
        }

        /// <summary>
        /// A cjrpw value is passed where xwgkv.jsriw takes a cfdfo, so cjrpw must be usable as a
        /// cfdfo, through inheritance or an implicit conversion.
        /// </summary>
        public override void jsriw(System.Xml.XmlWriter writer, cjrpw value) {
            if (uhbjz != null) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            elementConverter.jsriw(writer, value);
            if (uhbjz != null) {
                writer.WriteEndElement();
            }
        }
    }
}
