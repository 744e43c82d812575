/*
 * Reads three item types from XML by walking an XmlReader and copying recognised child elements
 * into fields of the object being filled. Each reader class has a static factory that asks
 * nddso.peips for an instance under the element name and, when that returns null, constructs one
 * and passes it to nddso.qovip before returning it. Every uyzam follows one loop: an optional
 * opening uzcoh step, dispatch on the local name of element or attribute nodes, then the ibdvv and
 * ovvrv steps that advance the reader and decide when to stop. vqorc and jzurz hand unlisted names
 * to an ixbnk reader, and nested elements go to other readers through ReadSubtree.
 */
using System;
using System.Collections.Generic;
using System.Xml;
namespace alvodor {
    /// <summary>
    /// Fills a kuqap in place. Start, End, ProposedStart and ProposedEnd become DateTime values,
    /// each with a companion bool set after it. Location and CalendarItemType are kept as raw
    /// strings. Recurrence and EnhancedLocation are parsed by their own readers, and any other name
    /// goes to baseSerializer with the same item.
    /// </summary>
    internal class vqorc : loqhh<kuqap> {
        /// <summary>
        /// Created once in the constructor with a null element name and reused for every unlisted
        /// name. Because the same item is passed, kuqap must be accepted by the item parameter of
        /// ixbnk.uyzam.
        /// </summary>
        private ixbnk baseSerializer;
        /// <summary>
        /// Reassigned from dunhn.fhcyp each time a Recurrence element is met, so it holds whichever
        /// reader was fetched last.
        /// </summary>
        private dunhn recurrenceSerializer;
        /// <summary>
        /// Reassigned the same way for each EnhancedLocation element.
        /// </summary>
        private dvmtx enhancedLocationSerializer;
        /// <summary>
        /// Returns the instance nddso.peips gives for elementName; only when that is null is a new
        /// vqorc constructed, passed to nddso.qovip and returned. The element cases in this
        /// document fetch their nested readers through factories of this shape on every matching
        /// element, rather than keeping one.
        /// </summary>
        public static vqorc yxucp(string elementName) {
            vqorc instance = nddso.peips<vqorc>(elementName);
            if ((instance == null)) {
                instance = new vqorc(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }
        /// <summary>
        /// Passes elementName to loqhh and builds the fallback reader before any read can use it.
        /// </summary>
        public vqorc(string elementName) : 
                base(elementName) {
            baseSerializer = ixbnk.qvvft(null);
        }
        /// <summary>
        /// Fills item from the reader's current position. The loop has no condition of its own and
        /// ends only when ovvrv returns false, so progress through the document comes from the
        /// dispatched cases, from baseSerializer and from the uzcoh calls.
        /// </summary>
        public override void uyzam(XmlReader reader, kuqap item) {
            // qqgqu decides whether a single uzcoh step is taken before the first node is
            // examined.
            bool advance = qqgqu(reader);
            if ((advance == true)) {
                uzcoh(reader);
            }
            for (
            ; (true == true); 
            ) {
                // Only element and attribute nodes are dispatched. Text, whitespace, comment and
                // end-element nodes skip the switch and go straight to the ibdvv and ovvrv steps
                // below.
                if ((((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) 
                            == true)) {
                    // Matching uses LocalName, so any prefix and namespace are ignored and a Start
                    // element in any namespace takes the Start branch. The string switch is
                    // case-sensitive, so a start element written in lower case falls to the
                    // default branch.
                    switch (reader.LocalName) {
                        case "Start":
                            // An empty Start element is skipped, leaving ecpif and dltyf as they
                            // were. Otherwise Read moves to the first child node and its Value is
                            // parsed; for an element holding plain text, that Value is the text
                            // itself.
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string startText = reader.Value;
                                // Convert.ToDateTime parses with the current culture, so the same
                                // text can give different results under different machine
                                // settings. Text that isn't a date throws FormatException out of
                                // uyzam. dltyf is set only after parsing succeeds, marking ecpif
                                // as supplied.
                                item.ecpif = System.Convert.ToDateTime(startText);
                                item.dltyf = true;
                            }
                            break;
                        case "End":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string endText = reader.Value;
                                // Same steps as Start, filling yopgu and its flag znejh.
                                item.yopgu = System.Convert.ToDateTime(endText);
                                item.znejh = true;
                            }
                            break;
                        case "Location":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string locationText = reader.Value;
                                // Strings are stored exactly as read, with no companion flag. An
                                // empty Location element leaves lzhfw unchanged, and a repeated
                                // one overwrites it.
                                item.lzhfw = locationText;
                            }
                            break;
                        case "Recurrence":
                            // Nested elements are read through ReadSubtree, which limits vccpr to
                            // this element and its descendants. The object vccpr returns is
                            // assigned to yatyc, and uugem is then called on the outer reader with
                            // the element's name.
                            recurrenceSerializer = dunhn.fhcyp("Recurrence");
                            item.yatyc = recurrenceSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "Recurrence");
                            break;
                        case "CalendarItemType":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string calendarItemTypeText = reader.Value;
                                // Kept as a raw string here; jzurz converts the same element name
                                // with cergw.iestp instead.
                                item.dbjgv = calendarItemTypeText;
                            }
                            break;
                        case "ProposedStart":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string proposedStartText = reader.Value;
                                // ProposedStart is parsed by XmlConvert with RoundtripKind rather
                                // than by Convert.ToDateTime, so the result keeps the kind written
                                // in the text. A trailing Z gives a Utc value, a numeric offset
                                // gives a Local value, and no zone gives Unspecified. Text that
                                // isn't a valid xsd:dateTime form throws FormatException.
                                item.etnqr = XmlConvert.ToDateTime(
                                    proposedStartText, XmlDateTimeSerializationMode.RoundtripKind);
                                item.phqnt = true;
                            }
                            break;
                        case "ProposedEnd":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string proposedEndText = reader.Value;
                                // ProposedEnd uses the same round-trip parse, filling xjour and
                                // hmfif.
                                item.xjour = XmlConvert.ToDateTime(
                                    proposedEndText, XmlDateTimeSerializationMode.RoundtripKind);
                                item.hmfif = true;
                            }
                            break;
                        case "EnhancedLocation":
                            // Handled like Recurrence, with the dvmtx reader fetched under
                            // EnhancedLocation.
                            enhancedLocationSerializer = dvmtx.tfpov("EnhancedLocation");
                            item.vhaqp = enhancedLocationSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "EnhancedLocation");
                            break;
                        default:
                            // Names not listed above go to baseSerializer with the same reader and
                            // item. Because the reader is shared, however far baseSerializer moves
                            // it decides where this loop resumes.
                            baseSerializer.uyzam(reader, item);
                            break;
                    }
                }
                // ibdvv is tested after every node, whether or not it was dispatched; when it is
                // true, uzcoh runs once more before the stop test.
                if ((ibdvv == true)) {
                    uzcoh(reader);
                }
                // This is the loop's only exit: as soon as ovvrv reports false, reading of this
                // item ends and uyzam returns.
                if ((ovvrv(reader) != true)) {
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Fills a buydx using the same loop as vqorc, but with many more names. Scalar texts are
    /// converted with Convert or with lookup helpers, and nested elements are passed to per-kind
    /// readers. Five container elements are gathered into arrays, and any other name goes to an
    /// ixbnk base reader. Value-typed fields get a companion bool; string, array and nested-object
    /// fields get none.
    /// </summary>
    internal class jzurz : loqhh<buydx> {
        /// <summary>
        /// Fallback for every unlisted name, built once in the constructor.
        /// </summary>
        private ixbnk baseSerializer;
        /// <summary>
        /// Fetched under Organizer whenever that element is met.
        /// </summary>
        private osfdr organizerSerializer;
        /// <summary>
        /// Shared by the RequiredAttendees, OptionalAttendees and Resources cases, and refetched
        /// under Attendee for each child.
        /// </summary>
        private olymv attendeeSerializer;
        /// <summary>
        /// Shared by ConflictingMeetings and AdjacentMeetings; each case fetches it under its own
        /// element name just before use.
        /// </summary>
        private kxlgc meetingsSerializer;
        private dunhn recurrenceSerializer;
        /// <summary>
        /// Serves FirstOccurrence, LastOccurrence and every Occurrence child of
        /// ModifiedOccurrences, fetched by name each time.
        /// </summary>
        private cctza occurrenceSerializer;
        private jikuf deletedOccurrenceSerializer;
        private ifdfp meetingTimeZoneSerializer;
        /// <summary>
        /// Serves both StartTimeZone and EndTimeZone.
        /// </summary>
        private veazq timeZoneSerializer;
        private dvmtx enhancedLocationSerializer;
        private ymixe changeHighlightsSerializer;
        /// <summary>
        /// Same lookup-or-create steps as vqorc.yxucp, keyed by elementName.
        /// </summary>
        public static jzurz btfix(string elementName) {
            jzurz instance = nddso.peips<jzurz>(elementName);
            if ((instance == null)) {
                instance = new jzurz(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }
        public jzurz(string elementName) : 
                base(elementName) {
            baseSerializer = ixbnk.qvvft(null);
        }
        /// <summary>
        /// Same control flow as vqorc.uyzam. A repeated element is read again and its value
        /// replaces the earlier one. The container cases build a new array each time, so a second
        /// RequiredAttendees element replaces the first rather than extending it.
        /// </summary>
        public override void uyzam(XmlReader reader, buydx item) {
            bool advance = qqgqu(reader);
            if ((advance == true)) {
                uzcoh(reader);
            }
            for (
            ; (true == true); 
            ) {
                if ((((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) 
                            == true)) {
                    switch (reader.LocalName) {
                        case "MeetingRequestType":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string meetingRequestTypeText = reader.Value;
                                // Enumerated texts go through helper methods instead of being
                                // stored as text. The flag is set only after the helper returns,
                                // so a helper that throws leaves both hzwnu and suwoh as they
                                // were. IntendedFreeBusyStatus and LegacyFreeBusyStatus share the
                                // aquba.ydkax helper.
                                item.hzwnu = smlwk.aunfj(meetingRequestTypeText);
                                item.suwoh = true;
                            }
                            break;
                        case "IntendedFreeBusyStatus":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string intendedFreeBusyStatusText = reader.Value;
                                item.txquo = aquba.ydkax(intendedFreeBusyStatusText);
                                item.tarym = true;
                            }
                            break;
                        case "Start":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string startText = reader.Value;
                                item.tqyhf = System.Convert.ToDateTime(startText);
                                item.okrra = true;
                            }
                            break;
                        case "End":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string endText = reader.Value;
                                item.sjkqy = System.Convert.ToDateTime(endText);
                                item.sfnvu = true;
                            }
                            break;
                        case "OriginalStart":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string originalStartText = reader.Value;
                                // OriginalStart uses the same culture-dependent Convert.ToDateTime
                                // as Start and End.
                                item.liixm = System.Convert.ToDateTime(originalStartText);
                                item.pqmvr = true;
                            }
                            break;
                        case "IsAllDayEvent":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string isAllDayEventText = reader.Value;
                                // Convert.ToBoolean accepts true or false in any letter case, with
                                // surrounding whitespace allowed; 1, 0 or any other text throws
                                // FormatException. The same parse serves IsMeeting, IsCancelled,
                                // IsRecurring, MeetingRequestWasSent, AllowNewTimeProposal and
                                // IsOnlineMeeting.
                                item.slkqh = System.Convert.ToBoolean(isAllDayEventText);
                                item.ddjwi = true;
                            }
                            break;
                        case "LegacyFreeBusyStatus":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string legacyFreeBusyStatusText = reader.Value;
                                item.jhcjk = aquba.ydkax(legacyFreeBusyStatusText);
                                item.sksqv = true;
                            }
                            break;
                        case "Location":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string locationText = reader.Value;
                                item.qnnmh = locationText;
                            }
                            break;
                        case "When":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string whenText = reader.Value;
                                // When is kept as free text, independent of the parsed Start and
                                // End.
                                item.sepbr = whenText;
                            }
                            break;
                        case "IsMeeting":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string isMeetingText = reader.Value;
                                item.dwryl = System.Convert.ToBoolean(isMeetingText);
                                item.ayyok = true;
                            }
                            break;
                        case "IsCancelled":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string isCancelledText = reader.Value;
                                item.yjugf = System.Convert.ToBoolean(isCancelledText);
                                item.ebcnd = true;
                            }
                            break;
                        case "IsRecurring":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string isRecurringText = reader.Value;
                                item.xaxvx = System.Convert.ToBoolean(isRecurringText);
                                item.uvdnm = true;
                            }
                            break;
                        case "MeetingRequestWasSent":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string meetingRequestWasSentText = reader.Value;
                                item.ivmco = System.Convert.ToBoolean(meetingRequestWasSentText);
                                item.qmzro = true;
                            }
                            break;
                        case "CalendarItemType":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string calendarItemTypeText = reader.Value;
                                // Unlike vqorc, which keeps CalendarItemType as a raw string, this
                                // reader converts it with cergw.iestp and records it with nndsn.
                                item.kotiv = cergw.iestp(calendarItemTypeText);
                                item.nndsn = true;
                            }
                            break;
                        case "MyResponseType":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string myResponseTypeText = reader.Value;
                                item.jswxt = xapge.smvbn(myResponseTypeText);
                                item.ruiiw = true;
                            }
                            break;
                        case "Organizer":
                            // The osfdr reader fetched under Organizer parses the subtree, and the
                            // result replaces any earlier tvplt.
                            organizerSerializer = osfdr.mfque("Organizer");
                            item.tvplt = organizerSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "Organizer");
                            break;
                        case "RequiredAttendees":
                            // Builds the array from a subtree reader, with stmtu driving the loop
                            // over it. A child is added only when the node-type test below passes
                            // and its local name is Attendee; it is then parsed by the olymv
                            // reader and appended in document order. uzcoh steps the subtree
                            // reader after each node. The list is local to this case, so entries
                            // from an earlier RequiredAttendees element are not kept.
                            XmlReader requiredAttendeesReader = reader.ReadSubtree();
                            List<hrlhy> requiredAttendees = new System.Collections.Generic.List<hrlhy>();
                            while ((stmtu(requiredAttendeesReader) == true)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    string childName;
                                    if (((childName 
                                                = requiredAttendeesReader.LocalName) != null)) {
                                        if ((childName == "Attendee")) {
                                            attendeeSerializer = olymv.tvjgd("Attendee");
                                            requiredAttendees.Add(attendeeSerializer.vccpr(requiredAttendeesReader.ReadSubtree()));
                                            uugem(reader, "Attendee");
                                        }
                                    }
                                }
                                uzcoh(requiredAttendeesReader);
                            }
                            // Always assigned, even when no child was added. An empty
                            // RequiredAttendees element therefore yields a zero-length array
                            // rather than leaving buczp untouched, as the scalar cases would.
                            item.buczp = requiredAttendees.ToArray();
                            break;
                        case "OptionalAttendees":
                            // Same collection steps as RequiredAttendees, filling shndi.
                            XmlReader optionalAttendeesReader = reader.ReadSubtree();
                            List<hrlhy> optionalAttendees = new System.Collections.Generic.List<hrlhy>();
                            while ((stmtu(optionalAttendeesReader) == true)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    string childName;
                                    if (((childName 
                                                = optionalAttendeesReader.LocalName) != null)) {
                                        if ((childName == "Attendee")) {
                                            attendeeSerializer = olymv.tvjgd("Attendee");
                                            optionalAttendees.Add(attendeeSerializer.vccpr(optionalAttendeesReader.ReadSubtree()));
                                            uugem(reader, "Attendee");
                                        }
                                    }
                                }
                                uzcoh(optionalAttendeesReader);
                            }
                            item.shndi = optionalAttendees.ToArray();
                            break;
                        case "Resources":
                            // Resources uses the same Attendee child name and olymv reader, so its
                            // entries are hrlhy values like those in the attendee lists.
                            XmlReader resourcesReader = reader.ReadSubtree();
                            List<hrlhy> resources = new System.Collections.Generic.List<hrlhy>();
                            while ((stmtu(resourcesReader) == true)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    string childName;
                                    if (((childName 
                                                = resourcesReader.LocalName) != null)) {
                                        if ((childName == "Attendee")) {
                                            attendeeSerializer = olymv.tvjgd("Attendee");
                                            resources.Add(attendeeSerializer.vccpr(resourcesReader.ReadSubtree()));
                                            uugem(reader, "Attendee");
                                        }
                                    }
                                }
                                uzcoh(resourcesReader);
                            }
                            item.idzqr = resources.ToArray();
                            break;
                        case "ConflictingMeetingCount":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string conflictingMeetingCountText = reader.Value;
                                // Counts use Convert.ToInt32 with the current culture. Text 3
                                // gives 3, text 3.0 throws FormatException, and a number beyond
                                // the Int32 range throws OverflowException. AdjacentMeetingCount,
                                // AppointmentSequenceNumber, AppointmentState and ConferenceType
                                // are parsed the same way.
                                item.yjjui = System.Convert.ToInt32(conflictingMeetingCountText);
                                item.biqhb = true;
                            }
                            break;
                        case "AdjacentMeetingCount":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string adjacentMeetingCountText = reader.Value;
                                item.cngtp = System.Convert.ToInt32(adjacentMeetingCountText);
                                item.kihcr = true;
                            }
                            break;
                        case "ConflictingMeetings":
                            meetingsSerializer = kxlgc.blfuk("ConflictingMeetings");
                            item.ixryp = meetingsSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "ConflictingMeetings");
                            break;
                        case "AdjacentMeetings":
                            meetingsSerializer = kxlgc.blfuk("AdjacentMeetings");
                            item.texvy = meetingsSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "AdjacentMeetings");
                            break;
                        case "Duration":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string durationText = reader.Value;
                                // Duration and TimeZone stay as raw strings, with no conversion
                                // and no flag.
                                item.druty = durationText;
                            }
                            break;
                        case "TimeZone":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string timeZoneText = reader.Value;
                                item.guxiq = timeZoneText;
                            }
                            break;
                        case "AppointmentReplyTime":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string appointmentReplyTimeText = reader.Value;
                                // AppointmentReplyTime uses the same culture-dependent date parse.
                                item.hqliz = System.Convert.ToDateTime(appointmentReplyTimeText);
                                item.jqbnj = true;
                            }
                            break;
                        case "AppointmentSequenceNumber":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string appointmentSequenceNumberText = reader.Value;
                                item.tfmcr = System.Convert.ToInt32(appointmentSequenceNumberText);
                                item.zxlcf = true;
                            }
                            break;
                        case "AppointmentState":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string appointmentStateText = reader.Value;
                                // AppointmentState is kept as a plain Int32 and is not passed
                                // through a lookup helper.
                                item.gzdmb = System.Convert.ToInt32(appointmentStateText);
                                item.ffvyv = true;
                            }
                            break;
                        case "Recurrence":
                            recurrenceSerializer = dunhn.fhcyp("Recurrence");
                            item.jxbmt = recurrenceSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "Recurrence");
                            break;
                        case "FirstOccurrence":
                            occurrenceSerializer = cctza.ktbge("FirstOccurrence");
                            // FirstOccurrence and LastOccurrence share the cctza type but are
                            // fetched under different names and stored in separate fields.
                            item.wddxb = occurrenceSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "FirstOccurrence");
                            break;
                        case "LastOccurrence":
                            occurrenceSerializer = cctza.ktbge("LastOccurrence");
                            item.hczbs = occurrenceSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "LastOccurrence");
                            break;
                        case "ModifiedOccurrences":
                            // A child is added only when the node-type test passes and its local
                            // name is Occurrence. Each one goes through the cctza reader fetched
                            // under Occurrence, so the entries come from the same reader type as
                            // FirstOccurrence and LastOccurrence but under a different name key.
                            XmlReader modifiedOccurrencesReader = reader.ReadSubtree();
                            List<pjbsw> modifiedOccurrences = new System.Collections.Generic.List<pjbsw>();
                            while ((stmtu(modifiedOccurrencesReader) == true)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    string childName;
                                    if (((childName 
                                                = modifiedOccurrencesReader.LocalName) != null)) {
                                        if ((childName == "Occurrence")) {
                                            occurrenceSerializer = cctza.ktbge("Occurrence");
                                            modifiedOccurrences.Add(occurrenceSerializer.vccpr(modifiedOccurrencesReader.ReadSubtree()));
                                            uugem(reader, "Occurrence");
                                        }
                                    }
                                }
                                uzcoh(modifiedOccurrencesReader);
                            }
                            // Assigned unconditionally, like the attendee arrays, so an empty
                            // container gives a zero-length array.
                            item.eeool = modifiedOccurrences.ToArray();
                            break;
                        case "DeletedOccurrences":
                            // Same collection steps, with DeletedOccurrence children read by the
                            // jikuf reader into sblrb entries.
                            XmlReader deletedOccurrencesReader = reader.ReadSubtree();
                            List<sblrb> deletedOccurrences = new System.Collections.Generic.List<sblrb>();
                            while ((stmtu(deletedOccurrencesReader) == true)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    string childName;
                                    if (((childName 
                                                = deletedOccurrencesReader.LocalName) != null)) {
                                        if ((childName == "DeletedOccurrence")) {
                                            deletedOccurrenceSerializer = jikuf.qxyel("DeletedOccurrence");
                                            deletedOccurrences.Add(deletedOccurrenceSerializer.vccpr(deletedOccurrencesReader.ReadSubtree()));
                                            uugem(reader, "DeletedOccurrence");
                                        }
                                    }
                                }
                                uzcoh(deletedOccurrencesReader);
                            }
                            item.hgotf = deletedOccurrences.ToArray();
                            break;
                        case "MeetingTimeZone":
                            // MeetingTimeZone uses its own ifdfp reader, separate from the veazq
                            // type used for StartTimeZone and EndTimeZone.
                            meetingTimeZoneSerializer = ifdfp.yuciz("MeetingTimeZone");
                            item.iwsco = meetingTimeZoneSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "MeetingTimeZone");
                            break;
                        case "StartTimeZone":
                            timeZoneSerializer = veazq.daqbh("StartTimeZone");
                            item.jmdhn = timeZoneSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "StartTimeZone");
                            break;
                        case "EndTimeZone":
                            timeZoneSerializer = veazq.daqbh("EndTimeZone");
                            item.hclqg = timeZoneSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "EndTimeZone");
                            break;
                        case "ConferenceType":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string conferenceTypeText = reader.Value;
                                item.asylc = System.Convert.ToInt32(conferenceTypeText);
                                item.skked = true;
                            }
                            break;
                        case "AllowNewTimeProposal":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string allowNewTimeProposalText = reader.Value;
                                item.hajfk = System.Convert.ToBoolean(allowNewTimeProposalText);
                                item.ltumo = true;
                            }
                            break;
                        case "IsOnlineMeeting":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string isOnlineMeetingText = reader.Value;
                                item.kijkv = System.Convert.ToBoolean(isOnlineMeetingText);
                                item.uqwix = true;
                            }
                            break;
                        case "MeetingWorkspaceUrl":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string meetingWorkspaceUrlText = reader.Value;
                                // The URL fields are stored as raw strings; their text is not
                                // checked.
                                item.ebzza = meetingWorkspaceUrlText;
                            }
                            break;
                        case "NetShowUrl":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string netShowUrlText = reader.Value;
                                item.czuin = netShowUrlText;
                            }
                            break;
                        case "EnhancedLocation":
                            enhancedLocationSerializer = dvmtx.tfpov("EnhancedLocation");
                            item.ptkeh = enhancedLocationSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "EnhancedLocation");
                            break;
                        case "ChangeHighlights":
                            changeHighlightsSerializer = ymixe.ptxqx("ChangeHighlights");
                            item.jpcdq = changeHighlightsSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "ChangeHighlights");
                            break;
                        case "StartWallClock":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string startWallClockText = reader.Value;
                                // The wall-clock values use Convert.ToDateTime like Start, not the
                                // round-trip parse that vqorc applies to ProposedStart.
                                item.mwgrr = System.Convert.ToDateTime(startWallClockText);
                                item.peiuu = true;
                            }
                            break;
                        case "EndWallClock":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string endWallClockText = reader.Value;
                                item.wdegj = System.Convert.ToDateTime(endWallClockText);
                                item.yjbsi = true;
                            }
                            break;
                        case "StartTimeZoneId":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string startTimeZoneIdText = reader.Value;
                                // Time zone ids are kept as raw strings with no flag.
                                item.cuvlo = startTimeZoneIdText;
                            }
                            break;
                        case "EndTimeZoneId":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string endTimeZoneIdText = reader.Value;
                                item.ojtjn = endTimeZoneIdText;
                            }
                            break;
                        default:
                            // Unlisted names go to baseSerializer with the same reader and buydx
                            // item.
                            baseSerializer.uyzam(reader, item);
                            break;
                    }
                }
                // Same advance and stop steps as in vqorc.
                if ((ibdvv == true)) {
                    uzcoh(reader);
                }
                if ((ovvrv(reader) != true)) {
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Fills a gcxam from six names using an if-else chain instead of a switch. It has no base
    /// reader, so an unrecognised element is simply not read on that pass, and the loop moves on
    /// through the ibdvv and ovvrv steps.
    /// </summary>
    internal class ymixe : loqhh<gcxam> {
        public static ymixe ptxqx(string elementName) {
            ymixe instance = nddso.peips<ymixe>(elementName);
            if ((instance == null)) {
                instance = new ymixe(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }
        /// <summary>
        /// Declares no fields of its own; only elementName is passed to loqhh.
        /// </summary>
        public ymixe(string elementName) : 
                base(elementName) {
        }
        /// <summary>
        /// Same loop shape as the other readers, but with no fallback.
        /// </summary>
        public override void uyzam(XmlReader reader, gcxam item) {
            bool advance = qqgqu(reader);
            if ((advance == true)) {
                uzcoh(reader);
            }
            for (
            ; (true == true); 
            ) {
                if ((((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) 
                            == true)) {
                    string localName;
                    // LocalName is read once and compared with case-sensitive equality down the
                    // chain. The first matching name wins, and the remaining names are not tested.
                    if (((localName = reader.LocalName) != null)) {
                        // The six names are read independently. A document with Start but no
                        // HasStartTimeChanged sets only nvmps and ajxkh, leaving lzcym and zmgfw
                        // untouched.
                        if ((localName == "HasLocationChanged")) {
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string hasLocationChangedText = reader.Value;
                                item.xlhnc = System.Convert.ToBoolean(hasLocationChangedText);
                                item.khnjg = true;
                            }
                        }
                        else {
                            if ((localName == "Location")) {
                                if ((reader.IsEmptyElement != true)) {
                                    reader.Read();
                                    string locationText = reader.Value;
                                    // Location is stored as text without a flag, as in the other
                                    // readers.
                                    item.epgvo = locationText;
                                }
                            }
                            else {
                                if ((localName == "HasStartTimeChanged")) {
                                    if ((reader.IsEmptyElement != true)) {
                                        reader.Read();
                                        string hasStartTimeChangedText = reader.Value;
                                        item.lzcym = System.Convert.ToBoolean(hasStartTimeChangedText);
                                        item.zmgfw = true;
                                    }
                                }
                                else {
                                    if ((localName == "Start")) {
                                        if ((reader.IsEmptyElement != true)) {
                                            reader.Read();
                                            string startText = reader.Value;
                                            // Start and End use the culture-dependent
                                            // Convert.ToDateTime.
                                            item.nvmps = System.Convert.ToDateTime(startText);
                                            item.ajxkh = true;
                                        }
                                    }
                                    else {
                                        if ((localName == "HasEndTimeChanged")) {
                                            if ((reader.IsEmptyElement != true)) {
                                                reader.Read();
                                                string hasEndTimeChangedText = reader.Value;
                                                item.aolyz = System.Convert.ToBoolean(hasEndTimeChangedText);
                                                item.cdxcn = true;
                                            }
                                        }
                                        else {
                                            if ((localName == "End")) {
                                                if ((reader.IsEmptyElement != true)) {
                                                    reader.Read();
                                                    string endText = reader.Value;
                                                    item.tjwmm = System.Convert.ToDateTime(endText);
                                                    item.fnnfg = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Runs after every node, matched or not, before the stop test.
                if ((ibdvv == true)) {
                    uzcoh(reader);
                }
                if ((ovvrv(reader) != true)) {
                    break;
                }
            }
        }
    }
}
