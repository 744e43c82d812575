/*
 * Turns calendar items, change highlights, posts, tasks with their recurrence, internet headers
 * and a family of response objects (accept, decline, remove, reply, reply-all, forward, cancel,
 * suppress read receipt) into XML on an XmlWriter. Every class here has a static GetInstance that
 * builds the key namespace + "/" + element name, asks HO.Q for an instance under it, and only when
 * that returns null constructs one and passes it to HO.M. Every JB opens a wrapper element when
 * ElementName is non-null, writes its fields in a fixed order, and closes the wrapper under the
 * same test. Most classes first hand the base part of the value to an inner serializer created
 * with a null element name, so those fields sit inside the outer wrapper. The response classes
 * nest: reply, reply-all, forward and cancel go through SmartResponseSerializer, which goes
 * through SmartResponseBaseSerializer and then RYE.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    using System.Security.Cryptography.X509Certificates;
    using Rebex.Mail;
    using Rebex.Net;
        /// <summary>
        /// Writes a DMT. The base item fields come first, then the calendar fields, each behind its
        /// own presence flag or null test. The order of calls in JB is the order of child elements
        /// in the output, so moving a call moves its element.
        /// </summary>
        internal class CalendarItemSerializer : UTE<DMT>
        {
            /// <summary>
            /// The only inner serializer set by the constructor. JB uses it on every call, before
            /// any calendar field is written.
            /// </summary>
            private IGE itemSerializer;
            /// <summary>
            /// This field and those after it are not set by the constructor. JB assigns each one
            /// from a YB or GetInstance call just before using it, so a field only holds whatever
            /// serializer was fetched most recently.
            /// </summary>
            private IYE recipientSerializer;
            /// <summary>
            /// A single field serves all three attendee lists (required, optional, resources),
            /// since each list item is written under the same "Attendee" element name.
            /// </summary>
            private YLE attendeeSerializer;
            private FYE meetingsSerializer;
            private LLE recurrenceSerializer;
            /// <summary>
            /// Shared by FirstOccurrence, LastOccurrence and every entry of ModifiedOccurrences.
            /// Only the element name passed to KGE.YB differs between them.
            /// </summary>
            private KGE occurrenceSerializer;
            private VGE deletedOccurrenceSerializer;
            private EGE meetingTimeZoneSerializer;
            /// <summary>
            /// Serves both StartTimeZone and EndTimeZone. The meeting time zone has its own EGE
            /// field instead.
            /// </summary>
            private WGE timeZoneSerializer;
            private FGE enhancedLocationSerializer;
            /// <summary>
            /// Typed as the concrete class below. It is filled through its GetInstance, not through
            /// a YB call like its neighbours.
            /// </summary>
            private ChangeHighlightsSerializer changeHighlightsSerializer;
            /// <summary>
            /// The base constructor keeps elementName and xmlNamespace, which JB later reads back
            /// as ElementName and XmlNamespace. The base item serializer gets a null element name,
            /// matching the pattern in this document where a null name means no wrapper of its own.
            /// </summary>
            public CalendarItemSerializer(string elementName, string xmlNamespace)
                : base(elementName, xmlNamespace)
            {
                itemSerializer = IGE.YB(null, xmlNamespace);
            }
            /// <summary>
            /// Worked key: element "CalendarItem" in namespace N gives the lookup key
            /// "N/CalendarItem". A null element name gives "N/", because C# string concatenation
            /// treats null as empty.
            /// </summary>
            public static CalendarItemSerializer GetInstance(string elementName, string xmlNamespace)
            {
                CalendarItemSerializer serializer = HO.Q<CalendarItemSerializer>(xmlNamespace + "/" + elementName);
                if (serializer == null)
                {
                    serializer = new CalendarItemSerializer(elementName, xmlNamespace);
                    // Only a newly built instance reaches HO.M. One found by HO.Q is returned
                    // unchanged, so the constructor runs only on a miss.
                    HO.M(serializer);
                }
                return serializer;
            }
            /// <summary>
            /// Writes one DMT. Each boolean member checked below (EC, SY, ED, and so on) gates the
            /// value right after it. When the flag is false, that element is left out entirely
            /// rather than written empty.
            /// </summary>
            public override void JB(XmlWriter writer, DMT value)
            {
                if (ElementName != null)
                {
                    // The wrapper's prefix comes from OTE.KV applied to the namespace. The
                    // collection wrappers further down use the literal prefix "t" instead.
                    writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
                }
                // The cast to EMT chooses which JB overload of the base serializer runs. Its
                // output comes before MeetingRequestType, so base item elements always lead.
                itemSerializer.JB(writer, (EMT)value);
                if (value.EC)
                {
                    // Casting the enum member to System.Enum boxes it, which makes the compiler
                    // pick the Enum overload of ValueWriter.J rather than one for the member's own
                    // type.
                    ValueWriter.J(writer, (Enum)value.VC, "MeetingRequestType", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                if (value.SY)
                {
                    ValueWriter.J(writer, (Enum)value.BY, "IntendedFreeBusyStatus", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                if (value.ED)
                {
                    // Start is written only when ED is true; End below is gated separately by WD.
                    // Either one can therefore appear without the other.
                    ValueWriter.J(writer, value.VD, "Start", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                if (value.WD)
                {
                    ValueWriter.J(writer, value.TD, "End", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                if (value.JD)
                {
                    // OriginalStart has its own flag (JD), independent of the Start and End flags.
                    ValueWriter.J(writer, value.DD, "OriginalStart", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                if (value.LD)
                {
                    ValueWriter.J(writer, value.YD, "IsAllDayEvent", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                if (value.CD)
                {
                    ValueWriter.J(writer, (Enum)value.GD, "LegacyFreeBusyStatus", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                // Location and When have no flag or null test. Every call passes them straight to
                // ValueWriter.J, so whether an element comes out for an empty value is up to that
                // method.
                ValueWriter.J(writer, value.QD, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                ValueWriter.J(writer, value.HD, "When", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                if (value.MD)
                {
                    ValueWriter.J(writer, value.FD, "IsMeeting", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                if (value.SD)
                {
                    ValueWriter.J(writer, value.BD, "IsCancelled", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                if (value.PD)
                {
                    ValueWriter.J(writer, value.RD, "IsRecurring", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                if (value.XD)
                {
                    ValueWriter.J(writer, value.ND, "MeetingRequestWasSent", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                // CalendarItemType comes after the meeting state flags and before MyResponseType.
                // Keep that position if new fields are added.
                if (value.TC)
                {
                    ValueWriter.J(writer, (Enum)value.KC, "CalendarItemType", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                if (value.OD)
                {
                    ValueWriter.J(writer, (Enum)value.AD, "MyResponseType", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                // The organizer is written only when KJ is non-null, as an "Organizer" element in
                // the types namespace through a freshly fetched IYE serializer.
                if (value.KJ != null)
                {
                    recipientSerializer = IYE.YB("Organizer", "http://schemas.microsoft.com/exchange/services/2006/types");
                    recipientSerializer.JB(writer, value.KJ);
                }
                // A null VJ writes nothing. A non-null but empty VJ still writes an empty
                // RequiredAttendees element, because the start and end are outside the loop.
                if (value.VJ != null)
                {
                    writer.WriteStartElement("t", "RequiredAttendees", "http://schemas.microsoft.com/exchange/services/2006/types");
                    foreach (MHT requiredAttendee in value.VJ)
                    {
                        // YB is called again for every attendee with the same arguments, and the
                        // result overwrites the field each time.
                        attendeeSerializer = YLE.YB("Attendee", "http://schemas.microsoft.com/exchange/services/2006/types");
                        attendeeSerializer.JB(writer, (MHT)requiredAttendee);
                    }
                    writer.WriteEndElement();
                }
                // Same shape as RequiredAttendees. Only the wrapper name differs, so a null list
                // is left out and an empty one gives an empty wrapper.
                if (value.EJ != null)
                {
                    writer.WriteStartElement("t", "OptionalAttendees", "http://schemas.microsoft.com/exchange/services/2006/types");
                    foreach (MHT optionalAttendee in value.EJ)
                    {
                        attendeeSerializer = YLE.YB("Attendee", "http://schemas.microsoft.com/exchange/services/2006/types");
                        attendeeSerializer.JB(writer, (MHT)optionalAttendee);
                    }
                    writer.WriteEndElement();
                }
                // Resources are written as "Attendee" children too, just under a "Resources"
                // wrapper.
                if (value.TJ != null)
                {
                    writer.WriteStartElement("t", "Resources", "http://schemas.microsoft.com/exchange/services/2006/types");
                    foreach (MHT resource in value.TJ)
                    {
                        attendeeSerializer = YLE.YB("Attendee", "http://schemas.microsoft.com/exchange/services/2006/types");
                        attendeeSerializer.JB(writer, (MHT)resource);
                    }
                    writer.WriteEndElement();
                }
                // Both counts are gated by flags, so a count of zero is still written when its
                // flag is set.
                if (value.DJ)
                {
                    ValueWriter.J(writer, value.WJ, "ConflictingMeetingCount", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                if (value.YJ)
                {
                    ValueWriter.J(writer, value.JJ, "AdjacentMeetingCount", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                // The same meetingsSerializer field is used for ConflictingMeetings and then
                // AdjacentMeetings. Only the element name given to FYE.YB changes.
                if (value.LJ != null)
                {
                    meetingsSerializer = FYE.YB("ConflictingMeetings", "http://schemas.microsoft.com/exchange/services/2006/types");
                    meetingsSerializer.JB(writer, value.LJ);
                }
                if (value.GJ != null)
                {
                    meetingsSerializer = FYE.YB("AdjacentMeetings", "http://schemas.microsoft.com/exchange/services/2006/types");
                    meetingsSerializer.JB(writer, value.GJ);
                }
                // Duration and TimeZone are unguarded, like Location and When.
                ValueWriter.J(writer, value.CJ, "Duration", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                ValueWriter.J(writer, value.QJ, "TimeZone", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                if (value.FJ)
                {
                    // The three Appointment* fields each have their own flag (FJ, BJ, RJ). A
                    // sequence number of zero is written when BJ is true.
                    ValueWriter.J(writer, value.HJ, "AppointmentReplyTime", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                if (value.BJ)
                {
                    ValueWriter.J(writer, value.MJ, "AppointmentSequenceNumber", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                if (value.RJ)
                {
                    ValueWriter.J(writer, value.SJ, "AppointmentState", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                // Calendar recurrence goes through LLE. Tasks use TaskRecurrenceSerializer
                // instead.
                if (value.PJ != null)
                {
                    recurrenceSerializer = LLE.YB("Recurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    recurrenceSerializer.JB(writer, value.PJ);
                }
                // FirstOccurrence and LastOccurrence are each written only when their member (NJ,
                // XJ) is non-null.
                if (value.NJ != null)
                {
                    occurrenceSerializer = KGE.YB("FirstOccurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    occurrenceSerializer.JB(writer, value.NJ);
                }
                if (value.XJ != null)
                {
                    occurrenceSerializer = KGE.YB("LastOccurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    occurrenceSerializer.JB(writer, value.XJ);
                }
                // Each modified occurrence becomes an "Occurrence" element inside
                // ModifiedOccurrences. An empty non-null list gives an empty wrapper.
                if (value.IJ != null)
                {
                    writer.WriteStartElement("t", "ModifiedOccurrences", "http://schemas.microsoft.com/exchange/services/2006/types");
                    foreach (YFT occurrence in value.IJ)
                    {
                        occurrenceSerializer = KGE.YB("Occurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                        occurrenceSerializer.JB(writer, (YFT)occurrence);
                    }
                    writer.WriteEndElement();
                }
                // Deleted occurrences are LFT values written through VGE, not the KGE serializer
                // used for the modified list.
                if (value.UJ != null)
                {
                    writer.WriteStartElement("t", "DeletedOccurrences", "http://schemas.microsoft.com/exchange/services/2006/types");
                    foreach (LFT deletedOccurrence in value.UJ)
                    {
                        deletedOccurrenceSerializer = VGE.YB("DeletedOccurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                        deletedOccurrenceSerializer.JB(writer, (LFT)deletedOccurrence);
                    }
                    writer.WriteEndElement();
                }
                // MeetingTimeZone is written before StartTimeZone and EndTimeZone, and through a
                // different serializer type (EGE).
                if (value.ZJ != null)
                {
                    meetingTimeZoneSerializer = EGE.YB("MeetingTimeZone", "http://schemas.microsoft.com/exchange/services/2006/types");
                    meetingTimeZoneSerializer.JB(writer, value.ZJ);
                }
                if (value.AJ != null)
                {
                    timeZoneSerializer = WGE.YB("StartTimeZone", "http://schemas.microsoft.com/exchange/services/2006/types");
                    timeZoneSerializer.JB(writer, value.AJ);
                }
                if (value.OJ != null)
                {
                    timeZoneSerializer = WGE.YB("EndTimeZone", "http://schemas.microsoft.com/exchange/services/2006/types");
                    timeZoneSerializer.JB(writer, value.OJ);
                }
                // ConferenceType, AllowNewTimeProposal and IsOnlineMeeting are each gated by their
                // own flag (VY, TY, DY).
                if (value.VY)
                {
                    ValueWriter.J(writer, value.KY, "ConferenceType", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                if (value.TY)
                {
                    ValueWriter.J(writer, value.EY, "AllowNewTimeProposal", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                if (value.DY)
                {
                    ValueWriter.J(writer, value.WY, "IsOnlineMeeting", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                // Both URL values are passed unguarded to ValueWriter.J.
                ValueWriter.J(writer, value.JY, "MeetingWorkspaceUrl", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                ValueWriter.J(writer, value.YY, "NetShowUrl", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                if (value.LY != null)
                {
                    enhancedLocationSerializer = FGE.YB("EnhancedLocation", "http://schemas.microsoft.com/exchange/services/2006/types");
                    enhancedLocationSerializer.JB(writer, value.LY);
                }
                // ChangeHighlights is written only when WC is non-null. The instance comes from
                // the types-namespace key ".../types/ChangeHighlights".
                if (value.WC != null)
                {
                    changeHighlightsSerializer = ChangeHighlightsSerializer.GetInstance("ChangeHighlights", "http://schemas.microsoft.com/exchange/services/2006/types");
                    changeHighlightsSerializer.JB(writer, value.WC);
                }
                // The wall-clock pair is gated separately by CY and HY. The time zone id strings
                // that follow are not gated at all.
                if (value.CY)
                {
                    ValueWriter.J(writer, value.GY, "StartWallClock", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                if (value.HY)
                {
                    ValueWriter.J(writer, value.QY, "EndWallClock", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                ValueWriter.J(writer, value.FY, "StartTimeZoneId", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                ValueWriter.J(writer, value.MY, "EndTimeZoneId", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                // This mirrors the opening test. Both depend on the same ElementName, so the start
                // and end calls stay balanced.
                if (ElementName != null)
                {
                    writer.WriteEndElement();
                }
            }
        }
        /// <summary>
        /// Writes a JMT as up to seven child elements. It has no inner base serializer, so all
        /// output comes from the calls in JB.
        /// </summary>
        internal class ChangeHighlightsSerializer : UTE<JMT>
        {
            /// <summary>
            /// No extra state: only the element name and namespace passed to the base.
            /// </summary>
            public ChangeHighlightsSerializer(string elementName, string xmlNamespace)
                : base(elementName, xmlNamespace)
            {
            }
            public static ChangeHighlightsSerializer GetInstance(string elementName, string xmlNamespace)
            {
                ChangeHighlightsSerializer serializer = HO.Q<ChangeHighlightsSerializer>(xmlNamespace + "/" + elementName);
                if (serializer == null)
                {
                    serializer = new ChangeHighlightsSerializer(elementName, xmlNamespace);
                    HO.M(serializer);
                }
                return serializer;
            }
            /// <summary>
            /// Flags and values pair up as J→D (HasLocationChanged), Q→C (HasStartTimeChanged), B→M
            /// (Start), I→N (HasEndTimeChanged) and O→U (End). Location (L) is the only unguarded
            /// value.
            /// </summary>
            public override void JB(XmlWriter writer, JMT value)
            {
                if (ElementName != null)
                {
                    writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
                }
                if (value.J)
                {
                    ValueWriter.J(writer, value.D, "HasLocationChanged", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                // The order here, location then start then end, is the order the elements appear
                // in the output.
                ValueWriter.J(writer, value.L, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                if (value.Q)
                {
                    ValueWriter.J(writer, value.C, "HasStartTimeChanged", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                if (value.B)
                {
                    ValueWriter.J(writer, value.M, "Start", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                if (value.I)
                {
                    ValueWriter.J(writer, value.N, "HasEndTimeChanged", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                if (value.O)
                {
                    ValueWriter.J(writer, value.U, "End", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                if (ElementName != null)
                {
                    writer.WriteEndElement();
                }
            }
        }
        /// <summary>
        /// Writes a YMT: first the base item fields through MYE, then the post fields, with From
        /// and Sender as nested recipient elements.
        /// </summary>
        internal class PostItemSerializer : UTE<YMT>
        {
            /// <summary>
            /// The same MYE serializer type is used by TaskSerializer. Here it is created with a
            /// null element name so the base fields sit directly inside this element.
            /// </summary>
            private MYE itemSerializer;
            /// <summary>
            /// Reused for both From and Sender. JB refetches it with the right element name before
            /// each use.
            /// </summary>
            private IYE recipientSerializer;
            public PostItemSerializer(string elementName, string xmlNamespace)
                : base(elementName, xmlNamespace)
            {
                // Set once here; JB never reassigns it.
                itemSerializer = MYE.YB(null, xmlNamespace);
            }
            public static PostItemSerializer GetInstance(string elementName, string xmlNamespace)
            {
                PostItemSerializer serializer = HO.Q<PostItemSerializer>(xmlNamespace + "/" + elementName);
                if (serializer == null)
                {
                    serializer = new PostItemSerializer(elementName, xmlNamespace);
                    HO.M(serializer);
                }
                return serializer;
            }
            /// <summary>
            /// Writes the base fields (cast to IQT) and then the post fields. Only IsRead and
            /// PostedTime have flags; the other scalar values go to ValueWriter.J unguarded.
            /// </summary>
            public override void JB(XmlWriter writer, YMT value)
            {
                if (ElementName != null)
                {
                    writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
                }
                itemSerializer.JB(writer, (IQT)value);
                ValueWriter.J(writer, value.VW, "ConversationIndex", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                ValueWriter.J(writer, value.EW, "ConversationTopic", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                // From is written only when TW is non-null. Sender, near the end, follows the same
                // rule using NT.
                if (value.TW != null)
                {
                    recipientSerializer = IYE.YB("From", "http://schemas.microsoft.com/exchange/services/2006/types");
                    recipientSerializer.JB(writer, value.TW);
                }
                ValueWriter.J(writer, value.WW, "InternetMessageId", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                if (value.JW)
                {
                    ValueWriter.J(writer, value.DW, "IsRead", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                // PostedTime is gated by JC, not by a flag named like the value.
                if (value.JC)
                {
                    ValueWriter.J(writer, value.DC, "PostedTime", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                ValueWriter.J(writer, value.GW, "References", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                // Sender comes after References. Keep that position relative to the other fields
                // when editing.
                if (value.NT != null)
                {
                    recipientSerializer = IYE.YB("Sender", "http://schemas.microsoft.com/exchange/services/2006/types");
                    recipientSerializer.JB(writer, value.NT);
                }
                if (ElementName != null)
                {
                    writer.WriteEndElement();
                }
            }
        }
        /// <summary>
        /// Writes an LMT: the base item fields through MYE, then the task fields in a fixed order,
        /// including two string lists and an optional recurrence.
        /// </summary>
        internal class TaskSerializer : UTE<LMT>
        {
            private MYE itemSerializer;
            /// <summary>
            /// Filled in JB through TaskRecurrenceSerializer.GetInstance with the "Recurrence"
            /// element name, unlike the calendar's LLE recurrence.
            /// </summary>
            private TaskRecurrenceSerializer recurrenceSerializer;
            public TaskSerializer(string elementName, string xmlNamespace)
                : base(elementName, xmlNamespace)
            {
                itemSerializer = MYE.YB(null, xmlNamespace);
            }
            public static TaskSerializer GetInstance(string elementName, string xmlNamespace)
            {
                TaskSerializer serializer = HO.Q<TaskSerializer>(xmlNamespace + "/" + elementName);
                if (serializer == null)
                {
                    serializer = new TaskSerializer(elementName, xmlNamespace);
                    HO.M(serializer);
                }
                return serializer;
            }
            /// <summary>
            /// Each flag gates the value right after it. BillingInformation, Delegator, Mileage,
            /// Owner and StatusDescription are unguarded.
            /// </summary>
            public override void JB(XmlWriter writer, LMT value)
            {
                if (ElementName != null)
                {
                    writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
                }
                itemSerializer.JB(writer, (IQT)value);
                if (value.LC)
                {
                    ValueWriter.J(writer, value.YC, "ActualWork", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                if (value.QC)
                {
                    ValueWriter.J(writer, value.GC, "AssignedTime", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                ValueWriter.J(writer, value.HC, "BillingInformation", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                if (value.MC)
                {
                    ValueWriter.J(writer, value.FC, "ChangeCount", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                // Each company is written as a "String" element inside Companies. A null FL writes
                // nothing, and an empty FL writes an empty Companies element.
                if (value.FL != null)
                {
                    writer.WriteStartElement("t", "Companies", "http://schemas.microsoft.com/exchange/services/2006/types");
                    foreach (string company in value.FL)
                    {
                        ValueWriter.J(writer, (string)company, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                    }
                    writer.WriteEndElement();
                }
                if (value.SC)
                {
                    ValueWriter.J(writer, value.BC, "CompleteDate", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                // Contacts works like Companies: the RC list is written as "String" children, and
                // a null list leaves the element out.
                if (value.RC != null)
                {
                    writer.WriteStartElement("t", "Contacts", "http://schemas.microsoft.com/exchange/services/2006/types");
                    foreach (string contact in value.RC)
                    {
                        ValueWriter.J(writer, (string)contact, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                    }
                    writer.WriteEndElement();
                }
                if (value.NC)
                {
                    // The Enum cast boxes DelegationState so the Enum overload of ValueWriter.J is
                    // chosen, as for Status further down.
                    ValueWriter.J(writer, (Enum)value.PC, "DelegationState", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                ValueWriter.J(writer, value.XC, "Delegator", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                if (value.UC)
                {
                    ValueWriter.J(writer, value.IC, "DueDate", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                if (value.AC)
                {
                    ValueWriter.J(writer, value.ZC, "IsAssignmentEditable", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                if (value.KQ)
                {
                    ValueWriter.J(writer, value.OC, "IsComplete", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                // Uses the PD/RD pair of members, which also appear as IsRecurring in
                // CalendarItemSerializer.
                if (value.PD)
                {
                    ValueWriter.J(writer, value.RD, "IsRecurring", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                if (value.EQ)
                {
                    ValueWriter.J(writer, value.VQ, "IsTeamTask", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                ValueWriter.J(writer, value.IL, "Mileage", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                ValueWriter.J(writer, value.TQ, "Owner", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                // PercentComplete is written only when DQ is true, so a value of zero still comes
                // out when the flag is set.
                if (value.DQ)
                {
                    ValueWriter.J(writer, value.WQ, "PercentComplete", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                // The recurrence is written only when PJ is non-null. Its element name is fixed as
                // "Recurrence" in the types namespace.
                if (value.PJ != null)
                {
                    recurrenceSerializer = TaskRecurrenceSerializer.GetInstance("Recurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    recurrenceSerializer.JB(writer, value.PJ);
                }
                if (value.YQ)
                {
                    ValueWriter.J(writer, value.JQ, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                if (value.GQ)
                {
                    ValueWriter.J(writer, (Enum)value.LQ, "Status", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                ValueWriter.J(writer, value.CQ, "StatusDescription", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                if (value.HQ)
                {
                    ValueWriter.J(writer, value.QQ, "TotalWork", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                if (ElementName != null)
                {
                    writer.WriteEndElement();
                }
            }
        }
        /// <summary>
        /// Writes a GMT as up to two children: a pattern chosen by the exact runtime type of D,
        /// then a range chosen by the exact runtime type of J.
        /// </summary>
        internal class TaskRecurrenceSerializer : UTE<GMT>
        {
            /// <summary>
            /// The ten pattern fields and three range fields are filled in JB only for the branch
            /// that runs. All other fields stay untouched by that call.
            /// </summary>
            private NLE monthlyRegenerationSerializer;
            private XLE weeklyRegenerationSerializer;
            private PLE yearlyRegenerationSerializer;
            private SLE relativeMonthlySerializer;
            private FLE relativeYearlySerializer;
            private BLE weeklySerializer;
            private QLE absoluteMonthlySerializer;
            private HLE absoluteYearlySerializer;
            private MLE dailySerializer;
            private ILE dailyRegenerationSerializer;
            private OLE noEndSerializer;
            private ZLE endDateSerializer;
            private ALE numberedSerializer;
            /// <summary>
            /// Does nothing beyond the base constructor, so every inner serializer field starts out
            /// null.
            /// </summary>
            public TaskRecurrenceSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }
            public static TaskRecurrenceSerializer GetInstance(string elementName, string xmlNamespace)
            {
                // Worked key: TaskSerializer asks for "Recurrence" in the types namespace, giving
                // ".../types/Recurrence" as the key.
                TaskRecurrenceSerializer serializer = HO.Q<TaskRecurrenceSerializer>(xmlNamespace + "/" + elementName);
                if (serializer == null)
                {
                    serializer = new TaskRecurrenceSerializer(elementName, xmlNamespace);
                    HO.M(serializer);
                }
                return serializer;
            }
            /// <summary>
            /// The wrapper, when ElementName is set, always opens and closes even if neither D nor
            /// J matches a listed type. The result is then an empty element.
            /// </summary>
            public override void JB(XmlWriter writer, GMT value)
            {
                if (ElementName != null)
                {
                    writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
                }
                // A null D writes no pattern element at all. Execution goes straight on to the
                // range part.
                if (value.D != null)
                {
                    // GetType() == typeof(...) is an exact match, so a subclass of a listed type
                    // matches no branch. Since an object has one runtime type, at most one of
                    // these ten branches runs, even though they are not chained with else.
                    if (value.D.GetType() == typeof(KFT))
                    {
                        monthlyRegenerationSerializer = NLE.YB("MonthlyRegeneration", "http://schemas.microsoft.com/exchange/services/2006/types");
                        // Casting through object lets the conversion to KFT compile whatever D's
                        // declared type is. The exact-type test above ensures the cast succeeds at
                        // run time.
                        monthlyRegenerationSerializer.JB(writer, (KFT)(object)value.D);
                    }
                    if (value.D.GetType() == typeof(VFT))
                    {
                        weeklyRegenerationSerializer = XLE.YB("WeeklyRegeneration", "http://schemas.microsoft.com/exchange/services/2006/types");
                        weeklyRegenerationSerializer.JB(writer, (VFT)(object)value.D);
                    }
                    // OHT maps to YearlyRegeneration. The regeneration and recurrence kinds are
                    // told apart only by the runtime type, not by any field value.
                    if (value.D.GetType() == typeof(OHT))
                    {
                        yearlyRegenerationSerializer = PLE.YB("YearlyRegeneration", "http://schemas.microsoft.com/exchange/services/2006/types");
                        yearlyRegenerationSerializer.JB(writer, (OHT)(object)value.D);
                    }
                    if (value.D.GetType() == typeof(ZHT))
                    {
                        relativeMonthlySerializer = SLE.YB("RelativeMonthlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                        relativeMonthlySerializer.JB(writer, (ZHT)(object)value.D);
                    }
                    if (value.D.GetType() == typeof(XHT))
                    {
                        relativeYearlySerializer = FLE.YB("RelativeYearlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                        relativeYearlySerializer.JB(writer, (XHT)(object)value.D);
                    }
                    if (value.D.GetType() == typeof(UHT))
                    {
                        weeklySerializer = BLE.YB("WeeklyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                        weeklySerializer.JB(writer, (UHT)(object)value.D);
                    }
                    if (value.D.GetType() == typeof(PHT))
                    {
                        absoluteMonthlySerializer = QLE.YB("AbsoluteMonthlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                        absoluteMonthlySerializer.JB(writer, (PHT)(object)value.D);
                    }
                    if (value.D.GetType() == typeof(NHT))
                    {
                        absoluteYearlySerializer = HLE.YB("AbsoluteYearlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                        absoluteYearlySerializer.JB(writer, (NHT)(object)value.D);
                    }
                    if (value.D.GetType() == typeof(IHT))
                    {
                        dailySerializer = MLE.YB("DailyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                        dailySerializer.JB(writer, (IHT)(object)value.D);
                    }
                    // DailyRegeneration is the last case. A D of any type not listed here writes
                    // nothing for the pattern.
                    if (value.D.GetType() == typeof(EFT))
                    {
                        dailyRegenerationSerializer = ILE.YB("DailyRegeneration", "http://schemas.microsoft.com/exchange/services/2006/types");
                        dailyRegenerationSerializer.JB(writer, (EFT)(object)value.D);
                    }
                }
                // The range follows the pattern, using the same exact-type rule. A null J or an
                // unlisted type writes no range element.
                if (value.J != null)
                {
                    if (value.J.GetType() == typeof(JFT))
                    {
                        noEndSerializer = OLE.YB("NoEndRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                        noEndSerializer.JB(writer, (JFT)(object)value.J);
                    }
                    if (value.J.GetType() == typeof(WFT))
                    {
                        endDateSerializer = ZLE.YB("EndDateRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                        endDateSerializer.JB(writer, (WFT)(object)value.J);
                    }
                    // DFT maps to NumberedRecurrence. As with the patterns, at most one of the
                    // three range branches can run.
                    if (value.J.GetType() == typeof(DFT))
                    {
                        numberedSerializer = ALE.YB("NumberedRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                        numberedSerializer.JB(writer, (DFT)(object)value.J);
                    }
                }
                if (ElementName != null)
                {
                    writer.WriteEndElement();
                }
            }
        }
        /// <summary>
        /// Writes a CMT: its D value as HeaderName, then its J value through ValueWriter.D. It has
        /// no inner serializer.
        /// </summary>
        internal class InternetHeaderSerializer : UTE<CMT>
        {
            public InternetHeaderSerializer(string elementName, string xmlNamespace)
                : base(elementName, xmlNamespace)
            {
            }
            /// <summary>
            /// Same lookup-then-create scheme as the rest of the file, keyed on namespace + "/" +
            /// element name.
            /// </summary>
            public static InternetHeaderSerializer GetInstance(string elementName, string xmlNamespace)
            {
                InternetHeaderSerializer serializer = HO.Q<InternetHeaderSerializer>(xmlNamespace + "/" + elementName);
                if (serializer == null)
                {
                    serializer = new InternetHeaderSerializer(elementName, xmlNamespace);
                    HO.M(serializer);
                }
                return serializer;
            }
            public override void JB(XmlWriter writer, CMT value)
            {
                if (ElementName != null)
                {
                    writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
                }
                // This is the only ValueWriter.J call in this document that passes ZTE.J instead
                // of ZTE.D.
                ValueWriter.J(writer, value.D, "HeaderName", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
                // J is written through ValueWriter.D, after HeaderName and before the wrapper
                // closes.
                ValueWriter.D(writer, value.J);
                if (ElementName != null)
                {
                    writer.WriteEndElement();
                }
            }
        }
        /// <summary>
        /// Wraps an RYE serializer. The wrapper element, if any, encloses exactly what RYE writes
        /// for the QMT.
        /// </summary>
        internal class WellKnownResponseSerializer : UTE<QMT>
        {
            private RYE responseSerializer;
            public WellKnownResponseSerializer(string elementName, string xmlNamespace)
                : base(elementName, xmlNamespace)
            {
                // The RYE serializer gets a null element name, so its output goes directly inside
                // this serializer's wrapper.
                responseSerializer = RYE.YB(null, xmlNamespace);
            }
            /// <summary>
            /// Accept and decline both call this with a null element name, which gives the key
            /// namespace + "/".
            /// </summary>
            public static WellKnownResponseSerializer GetInstance(string elementName, string xmlNamespace)
            {
                WellKnownResponseSerializer serializer = HO.Q<WellKnownResponseSerializer>(xmlNamespace + "/" + elementName);
                if (serializer == null)
                {
                    serializer = new WellKnownResponseSerializer(elementName, xmlNamespace);
                    HO.M(serializer);
                }
                return serializer;
            }
            public override void JB(XmlWriter writer, QMT value)
            {
                if (ElementName != null)
                {
                    writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
                }
                // The QMT is passed without a cast, so whichever JB overload of RYE accepts it is
                // used.
                responseSerializer.JB(writer, value);
                if (ElementName != null)
                {
                    writer.WriteEndElement();
                }
            }
        }
        /// <summary>
        /// Writes an HMT by casting it to QMT and handing it to WellKnownResponseSerializer. Its
        /// only output of its own is the optional wrapper.
        /// </summary>
        internal class AcceptItemSerializer : UTE<HMT>
        {
            private WellKnownResponseSerializer responseSerializer;
            public AcceptItemSerializer(string elementName, string xmlNamespace)
                : base(elementName, xmlNamespace)
            {
                // Going through GetInstance means that when HO.Q already holds a
                // WellKnownResponseSerializer under "namespace/", that instance is reused instead
                // of a new one being built.
                responseSerializer = WellKnownResponseSerializer.GetInstance(null, xmlNamespace);
            }
            public static AcceptItemSerializer GetInstance(string elementName, string xmlNamespace)
            {
                AcceptItemSerializer serializer = HO.Q<AcceptItemSerializer>(xmlNamespace + "/" + elementName);
                if (serializer == null)
                {
                    serializer = new AcceptItemSerializer(elementName, xmlNamespace);
                    HO.M(serializer);
                }
                return serializer;
            }
            public override void JB(XmlWriter writer, HMT value)
            {
                if (ElementName != null)
                {
                    writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
                }
                // The cast to QMT picks WellKnownResponseSerializer's only JB overload.
                responseSerializer.JB(writer, (QMT)value);
                if (ElementName != null)
                {
                    writer.WriteEndElement();
                }
            }
        }
        /// <summary>
        /// Same as AcceptItemSerializer, except the value type is FMT. Both produce the same inner
        /// output through WellKnownResponseSerializer.
        /// </summary>
        internal class DeclineItemSerializer : UTE<FMT>
        {
            private WellKnownResponseSerializer responseSerializer;
            public DeclineItemSerializer(string elementName, string xmlNamespace)
                : base(elementName, xmlNamespace)
            {
                // Uses the same key ("namespace/") as AcceptItemSerializer, so both can receive
                // the same instance from HO.Q.
                responseSerializer = WellKnownResponseSerializer.GetInstance(null, xmlNamespace);
            }
            public static DeclineItemSerializer GetInstance(string elementName, string xmlNamespace)
            {
                DeclineItemSerializer serializer = HO.Q<DeclineItemSerializer>(xmlNamespace + "/" + elementName);
                if (serializer == null)
                {
                    serializer = new DeclineItemSerializer(elementName, xmlNamespace);
                    HO.M(serializer);
                }
                return serializer;
            }
            public override void JB(XmlWriter writer, FMT value)
            {
                if (ElementName != null)
                {
                    writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
                }
                responseSerializer.JB(writer, (QMT)value);
                if (ElementName != null)
                {
                    writer.WriteEndElement();
                }
            }
        }
        /// <summary>
        /// Writes an MMT straight through an RYE serializer, without the
        /// WellKnownResponseSerializer layer that accept and decline use.
        /// </summary>
        internal class RemoveItemSerializer : UTE<MMT>
        {
            private RYE responseSerializer;
            public RemoveItemSerializer(string elementName, string xmlNamespace)
                : base(elementName, xmlNamespace)
            {
                responseSerializer = RYE.YB(null, xmlNamespace);
            }
            public static RemoveItemSerializer GetInstance(string elementName, string xmlNamespace)
            {
                RemoveItemSerializer serializer = HO.Q<RemoveItemSerializer>(xmlNamespace + "/" + elementName);
                if (serializer == null)
                {
                    serializer = new RemoveItemSerializer(elementName, xmlNamespace);
                    HO.M(serializer);
                }
                return serializer;
            }
            public override void JB(XmlWriter writer, MMT value)
            {
                if (ElementName != null)
                {
                    writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
                }
                // The whole body of the element is what RYE writes for this value.
                responseSerializer.JB(writer, value);
                if (ElementName != null)
                {
                    writer.WriteEndElement();
                }
            }
        }
        /// <summary>
        /// The bottom layer of the smart-response chain. It writes a BMT through RYE inside an
        /// optional wrapper.
        /// </summary>
        internal class SmartResponseBaseSerializer : UTE<BMT>
        {
            private RYE responseSerializer;
            public SmartResponseBaseSerializer(string elementName, string xmlNamespace)
                : base(elementName, xmlNamespace)
            {
                // Created with a null element name, as in WellKnownResponseSerializer, so RYE adds
                // no wrapper of its own.
                responseSerializer = RYE.YB(null, xmlNamespace);
            }
            public static SmartResponseBaseSerializer GetInstance(string elementName, string xmlNamespace)
            {
                SmartResponseBaseSerializer serializer = HO.Q<SmartResponseBaseSerializer>(xmlNamespace + "/" + elementName);
                if (serializer == null)
                {
                    serializer = new SmartResponseBaseSerializer(elementName, xmlNamespace);
                    HO.M(serializer);
                }
                return serializer;
            }
            public override void JB(XmlWriter writer, BMT value)
            {
                if (ElementName != null)
                {
                    writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
                }
                responseSerializer.JB(writer, value);
                if (ElementName != null)
                {
                    writer.WriteEndElement();
                }
            }
        }
        /// <summary>
        /// Writes an SMT: the base part through SmartResponseBaseSerializer, then an optional
        /// NewBodyContent element.
        /// </summary>
        internal class SmartResponseSerializer : UTE<SMT>
        {
            private SmartResponseBaseSerializer baseSerializer;
            /// <summary>
            /// Not set by the constructor. JB fetches it from VLE.YB only when FQ is non-null.
            /// </summary>
            private VLE bodySerializer;
            public SmartResponseSerializer(string elementName, string xmlNamespace)
                : base(elementName, xmlNamespace)
            {
                // Fetched with a null element name, so the base fields sit directly inside this
                // wrapper, or inside the caller's element when this wrapper is also null.
                baseSerializer = SmartResponseBaseSerializer.GetInstance(null, xmlNamespace);
            }
            public static SmartResponseSerializer GetInstance(string elementName, string xmlNamespace)
            {
                SmartResponseSerializer serializer = HO.Q<SmartResponseSerializer>(xmlNamespace + "/" + elementName);
                if (serializer == null)
                {
                    serializer = new SmartResponseSerializer(elementName, xmlNamespace);
                    HO.M(serializer);
                }
                return serializer;
            }
            public override void JB(XmlWriter writer, SMT value)
            {
                if (ElementName != null)
                {
                    writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
                }
                // The base fields must come first. Swapping this call with the body block would
                // put NewBodyContent ahead of them in the output.
                baseSerializer.JB(writer, (BMT)value);
                // With a null FQ, the output is exactly what the base serializer wrote, plus the
                // optional wrapper.
                if (value.FQ != null)
                {
                    bodySerializer = VLE.YB("NewBodyContent", "http://schemas.microsoft.com/exchange/services/2006/types");
                    bodySerializer.JB(writer, value.FQ);
                }
                if (ElementName != null)
                {
                    writer.WriteEndElement();
                }
            }
        }
        /// <summary>
        /// Writes an RMT as an SMT through SmartResponseSerializer. The result is the base
        /// response, then the optional body, inside this wrapper.
        /// </summary>
        internal class ReplyToItemSerializer : UTE<RMT>
        {
            private SmartResponseSerializer responseSerializer;
            public ReplyToItemSerializer(string elementName, string xmlNamespace)
                : base(elementName, xmlNamespace)
            {
                // Asks for the SmartResponseSerializer with a null element name, key "namespace/".
                // Reply-all, forward and cancel make the same request.
                responseSerializer = SmartResponseSerializer.GetInstance(null, xmlNamespace);
            }
            public static ReplyToItemSerializer GetInstance(string elementName, string xmlNamespace)
            {
                ReplyToItemSerializer serializer = HO.Q<ReplyToItemSerializer>(xmlNamespace + "/" + elementName);
                if (serializer == null)
                {
                    serializer = new ReplyToItemSerializer(elementName, xmlNamespace);
                    HO.M(serializer);
                }
                return serializer;
            }
            public override void JB(XmlWriter writer, RMT value)
            {
                if (ElementName != null)
                {
                    writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
                }
                responseSerializer.JB(writer, (SMT)value);
                if (ElementName != null)
                {
                    writer.WriteEndElement();
                }
            }
        }
        /// <summary>
        /// Same chain as ReplyToItemSerializer for PMT values. Only the outer element name supplied
        /// by the caller differs.
        /// </summary>
        internal class ReplyAllToItemSerializer : UTE<PMT>
        {
            private SmartResponseSerializer responseSerializer;
            public ReplyAllToItemSerializer(string elementName, string xmlNamespace)
                : base(elementName, xmlNamespace)
            {
                responseSerializer = SmartResponseSerializer.GetInstance(null, xmlNamespace);
            }
            public static ReplyAllToItemSerializer GetInstance(string elementName, string xmlNamespace)
            {
                ReplyAllToItemSerializer serializer = HO.Q<ReplyAllToItemSerializer>(xmlNamespace + "/" + elementName);
                if (serializer == null)
                {
                    serializer = new ReplyAllToItemSerializer(elementName, xmlNamespace);
                    HO.M(serializer);
                }
                return serializer;
            }
            public override void JB(XmlWriter writer, PMT value)
            {
                if (ElementName != null)
                {
                    writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
                }
                // The upcast to SMT routes the value into SmartResponseSerializer, so reply-all
                // output has the same inner shape as reply output.
                responseSerializer.JB(writer, (SMT)value);
                if (ElementName != null)
                {
                    writer.WriteEndElement();
                }
            }
        }
        /// <summary>
        /// Writes an NMT through the same smart-response chain, so a forward can also carry
        /// NewBodyContent.
        /// </summary>
        internal class ForwardItemSerializer : UTE<NMT>
        {
            private SmartResponseSerializer responseSerializer;
            public ForwardItemSerializer(string elementName, string xmlNamespace)
                : base(elementName, xmlNamespace)
            {
                responseSerializer = SmartResponseSerializer.GetInstance(null, xmlNamespace);
            }
            public static ForwardItemSerializer GetInstance(string elementName, string xmlNamespace)
            {
                ForwardItemSerializer serializer = HO.Q<ForwardItemSerializer>(xmlNamespace + "/" + elementName);
                if (serializer == null)
                {
                    serializer = new ForwardItemSerializer(elementName, xmlNamespace);
                    HO.M(serializer);
                }
                return serializer;
            }
            public override void JB(XmlWriter writer, NMT value)
            {
                if (ElementName != null)
                {
                    writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
                }
                responseSerializer.JB(writer, (SMT)value);
                if (ElementName != null)
                {
                    writer.WriteEndElement();
                }
            }
        }
        /// <summary>
        /// Writes an XMT through the smart-response chain, like reply and forward.
        /// </summary>
        internal class CancelCalendarItemSerializer : UTE<XMT>
        {
            private SmartResponseSerializer responseSerializer;
            public CancelCalendarItemSerializer(string elementName, string xmlNamespace)
                : base(elementName, xmlNamespace)
            {
                responseSerializer = SmartResponseSerializer.GetInstance(null, xmlNamespace);
            }
            public static CancelCalendarItemSerializer GetInstance(string elementName, string xmlNamespace)
            {
                CancelCalendarItemSerializer serializer = HO.Q<CancelCalendarItemSerializer>(xmlNamespace + "/" + elementName);
                if (serializer == null)
                {
                    serializer = new CancelCalendarItemSerializer(elementName, xmlNamespace);
                    HO.M(serializer);
                }
                return serializer;
            }
            public override void JB(XmlWriter writer, XMT value)
            {
                if (ElementName != null)
                {
                    writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
                }
                responseSerializer.JB(writer, (SMT)value);
                if (ElementName != null)
                {
                    writer.WriteEndElement();
                }
            }
        }
        /// <summary>
        /// Writes an IMT by casting it to KHT and passing it to an NYE serializer created with a
        /// null element name. It adds only the optional wrapper.
        /// </summary>
        internal class DerivedItemSerializer : UTE<IMT>
        {
            private NYE baseSerializer;
            public DerivedItemSerializer(string elementName, string xmlNamespace)
                : base(elementName, xmlNamespace)
            {
                baseSerializer = NYE.YB(null, xmlNamespace);
            }
            public static DerivedItemSerializer GetInstance(string elementName, string xmlNamespace)
            {
                DerivedItemSerializer serializer = HO.Q<DerivedItemSerializer>(xmlNamespace + "/" + elementName);
                if (serializer == null)
                {
                    serializer = new DerivedItemSerializer(elementName, xmlNamespace);
                    HO.M(serializer);
                }
                return serializer;
            }
            public override void JB(XmlWriter writer, IMT value)
            {
                if (ElementName != null)
                {
                    writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
                }
                // The cast to KHT selects the NYE overload. Everything inside the wrapper comes
                // from that serializer.
                baseSerializer.JB(writer, (KHT)value);
                if (ElementName != null)
                {
                    writer.WriteEndElement();
                }
            }
        }
        /// <summary>
        /// Writes a UMT straight through RYE, with the same shape as RemoveItemSerializer.
        /// </summary>
        internal class SuppressReadReceiptSerializer : UTE<UMT>
        {
            private RYE responseSerializer;
            public SuppressReadReceiptSerializer(string elementName, string xmlNamespace)
                : base(elementName, xmlNamespace)
            {
                responseSerializer = RYE.YB(null, xmlNamespace);
            }
            public static SuppressReadReceiptSerializer GetInstance(string elementName, string xmlNamespace)
            {
                SuppressReadReceiptSerializer serializer = HO.Q<SuppressReadReceiptSerializer>(xmlNamespace + "/" + elementName);
                if (serializer == null)
                {
                    serializer = new SuppressReadReceiptSerializer(elementName, xmlNamespace);
                    HO.M(serializer);
                }
                return serializer;
            }
            public override void JB(XmlWriter writer, UMT value)
            {
                if (ElementName != null)
                {
                    writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
                }
                // As in the other RYE-backed classes, the value is passed uncast and RYE writes
                // the entire content of the element.
                responseSerializer.JB(writer, value);
                if (ElementName != null)
                {
                    writer.WriteEndElement();
                }
            }
        }
}
