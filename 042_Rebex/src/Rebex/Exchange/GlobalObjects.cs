/*
 * Writes an availability reply as XML on an XmlWriter: free/busy views, working hours, time zones,
 * calendar events, and meeting suggestions with their attendee conflicts. There is one serializer
 * class per element type, each deriving from VTY<T> and overriding ZT. Each ZT opens its own
 * element when ElementName is non-null, passes scalar values to ValueWriter.D, then hands nested
 * objects and collections to child serializers obtained through their static YT. YT asks CW.I for
 * an instance keyed by namespace, slash and element name, and only constructs one and passes it to
 * CW.W when that returns null. Element order in the output follows statement order inside each ZT,
 * so reordering statements reorders the XML.
 */
using System;

namespace Rebex.Exchange
{
    /// <summary>
    /// Writes one attendee-conflict entry whose runtime type is exactly KCP; SuggestionSerializer
    /// reaches it through an exact type check inside AttendeeConflictDataArray.
    /// </summary>
    internal class IndividualAttendeeConflictDataSerializer:VTY<KCP>
    {
        /// <summary>
        /// Unlike the child fields of most classes here, this one is filled once in the constructor
        /// and never reassigned, so every ZT call on this instance uses the same child.
        /// </summary>
        private UXD _XmlNsTypes;
        public IndividualAttendeeConflictDataSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            // Gets a null element name and this serializer's own namespace, so a serializer built
            // for another namespace gets a child built for that same namespace.
            _XmlNsTypes = UXD.YT(null, xmlNamespace);
        }
        /// <summary>
        /// For elementName "" and the types namespace, the key is the namespace URI followed by a
        /// lone slash. `new` hides the base YT, so callers get this concrete type without a cast. A
        /// second call with the same pair gets whatever CW.I returns rather than a fresh object.
        /// </summary>
        public new static IndividualAttendeeConflictDataSerializer YT(string elementName, string xmlNamespace)
        {
            IndividualAttendeeConflictDataSerializer serializer = CW.I<IndividualAttendeeConflictDataSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new IndividualAttendeeConflictDataSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        /// <summary>
        /// Output order is the optional wrapper, then the UXD child's output, then BusyType. The
        /// wrapper is closed only if it was opened, which keeps start and end tags paired.
        /// </summary>
        public override void ZT(System.Xml.XmlWriter writer, KCP obj)
        {

            // With a null ElementName nothing is opened here, and the content goes straight into
            // whatever element the caller has open. An empty string still passes this check.
            if (ElementName != null)
            {
                // The prefix comes from RTY.Q for this namespace. The local name and namespace are
                // the constructor arguments stored by the base type.
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            _XmlNsTypes.ZT(writer, obj);
            // The cast to System.Enum makes the compiler pick a ValueWriter.D overload that
            // accepts Enum, whatever the concrete enum type of the value is.
            ValueWriter.D(writer, (System.Enum)obj.I, "BusyType", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }

        }

    }

    /// <summary>
    /// Handles conflict entries whose runtime type is exactly HCP. Beyond the optional wrapper, it
    /// writes only what its UXD child produces.
    /// </summary>
    internal class UnknownAttendeeConflictDataSerializer:VTY<HCP>
    {
        private UXD _XmlNsTypes;
        public UnknownAttendeeConflictDataSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            // Built once per instance with a null element name and this serializer's namespace,
            // like the child of the KCP serializer.
            _XmlNsTypes = UXD.YT(null, xmlNamespace);
        }
        public new static UnknownAttendeeConflictDataSerializer YT(string elementName, string xmlNamespace)
        {
            // The same namespace-slash-name key scheme as every YT in this file; the key carries
            // no type, only the two strings.
            UnknownAttendeeConflictDataSerializer serializer = CW.I<UnknownAttendeeConflictDataSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new UnknownAttendeeConflictDataSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        /// <summary>
        /// Its only own output is the wrapper pair. If ElementName is null and the UXD child writes
        /// nothing, the call adds nothing to the writer.
        /// </summary>
        public override void ZT(System.Xml.XmlWriter writer, HCP obj)
        {

            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            _XmlNsTypes.ZT(writer, obj);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }

        }

    }

    /// <summary>
    /// Handles conflict entries whose runtime type is exactly CCP, with the same shape as the HCP
    /// serializer: an optional wrapper around the UXD child's output.
    /// </summary>
    internal class TooBigGroupAttendeeConflictDataSerializer:VTY<CCP>
    {
        private UXD _XmlNsTypes;
        public TooBigGroupAttendeeConflictDataSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            // Created eagerly in the constructor, so the child exists before the first ZT call on
            // this instance.
            _XmlNsTypes = UXD.YT(null, xmlNamespace);
        }
        public new static TooBigGroupAttendeeConflictDataSerializer YT(string elementName, string xmlNamespace)
        {
            TooBigGroupAttendeeConflictDataSerializer serializer = CW.I<TooBigGroupAttendeeConflictDataSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new TooBigGroupAttendeeConflictDataSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        /// <summary>
        /// It writes the wrapper and then the child, in that fixed order. No value of its own is
        /// written.
        /// </summary>
        public override void ZT(System.Xml.XmlWriter writer, CCP obj)
        {

            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            _XmlNsTypes.ZT(writer, obj);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }

        }

    }

    /// <summary>
    /// Writes one suggestion: MeetingTime, IsWorkTime and SuggestionQuality, then an optional
    /// AttendeeConflictDataArray whose entries are routed by exact runtime type to one of four
    /// conflict serializers.
    /// </summary>
    internal class SuggestionSerializer:VTY<ICP>
    {
        /// <summary>
        /// This field and the three below hold only the serializer last fetched inside ZT. Each is
        /// assigned just before use, so no value read from them survives from an earlier call.
        /// </summary>
        private VXD _XmlNsTypes1;
        private UnknownAttendeeConflictDataSerializer _XmlNsTypes2;
        private TooBigGroupAttendeeConflictDataSerializer _XmlNsTypes3;
        private IndividualAttendeeConflictDataSerializer _XmlNsTypes0;
        /// <summary>
        /// Builds no children here; all four conflict serializers are fetched on demand in ZT.
        /// </summary>
        public SuggestionSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }
        public new static SuggestionSerializer YT(string elementName, string xmlNamespace)
        {
            SuggestionSerializer serializer = CW.I<SuggestionSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new SuggestionSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        /// <summary>
        /// Scalars are written first, then the array, then the wrapper is closed. If the array came
        /// before the scalars, the element order would change.
        /// </summary>
        public override void ZT(System.Xml.XmlWriter writer, ICP obj)
        {

            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            ValueWriter.D(writer, obj.Z, "MeetingTime", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            ValueWriter.D(writer, obj.D, "IsWorkTime", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            // The System.Enum cast selects the D overload that accepts an Enum.
            ValueWriter.D(writer, (System.Enum)obj.J, "SuggestionQuality", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            // A null collection leaves out AttendeeConflictDataArray entirely. An empty one writes
            // the start and end tags with nothing between them.
            if (obj.C != null)
            {
                // This uses the literal prefix "t" and the types namespace rather than RTY.Q and
                // XmlNamespace, so the array's name and namespace stay fixed whatever this
                // serializer was created with.
                writer.WriteStartElement("t", "AttendeeConflictDataArray", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (FCP _item in obj.C)
                {
                    // GetType() == typeof(...) matches only the exact runtime type. An entry of a
                    // class derived from JCP, HCP, CCP or KCP, or of FCP itself, matches no branch
                    // and writes nothing. A null entry makes GetType throw NullReferenceException.
                    // The four checks are not chained with else, but one object has one runtime
                    // type, so at most one branch runs per entry.
                    if (_item.GetType() == typeof(JCP))
                    {
                        // JCP entries go to VXD. The other three kinds use the serializers defined
                        // in this file.
                        _XmlNsTypes1 = VXD.YT("", "http://schemas.microsoft.com/exchange/services/2006/types");
                        // The explicit cast is needed because the loop variable is typed FCP; the
                        // type check above guarantees it succeeds.
                        _XmlNsTypes1.ZT(writer, (JCP)_item);
                    }
                    if (_item.GetType() == typeof(HCP))
                    {
                        _XmlNsTypes2 = UnknownAttendeeConflictDataSerializer.YT("", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _XmlNsTypes2.ZT(writer, (HCP)_item);
                    }
                    if (_item.GetType() == typeof(CCP))
                    {
                        _XmlNsTypes3 = TooBigGroupAttendeeConflictDataSerializer.YT("", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _XmlNsTypes3.ZT(writer, (CCP)_item);
                    }
                    if (_item.GetType() == typeof(KCP))
                    {
                        // Branch order does not affect output order: each entry is written as soon
                        // as its branch matches, so the output follows the collection's order.
                        _XmlNsTypes0 = IndividualAttendeeConflictDataSerializer.YT("", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _XmlNsTypes0.ZT(writer, (KCP)_item);
                    }
                }
                // This closes AttendeeConflictDataArray. It must run before the outer wrapper is
                // closed.
                writer.WriteEndElement();
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }

        }

    }

    /// <summary>
    /// Writes one day of suggestions: Date and DayQuality, then an optional SuggestionArray where
    /// each item goes through SuggestionSerializer.
    /// </summary>
    internal class SuggestionDayResultSerializer:VTY<WCP>
    {
        private SuggestionSerializer _XmlNsTypes;
        public SuggestionDayResultSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }
        public new static SuggestionDayResultSerializer YT(string elementName, string xmlNamespace)
        {
            SuggestionDayResultSerializer serializer = CW.I<SuggestionDayResultSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new SuggestionDayResultSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        /// <summary>
        /// Scalars come before the array, so in the output Date and DayQuality always precede
        /// SuggestionArray within this element.
        /// </summary>
        public override void ZT(System.Xml.XmlWriter writer, WCP obj)
        {

            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }

            ValueWriter.D(writer, obj.Z, "Date", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            ValueWriter.D(writer, (System.Enum)obj.D, "DayQuality", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);

            // Null omits SuggestionArray; an empty collection writes an empty SuggestionArray
            // element.
            if (obj.J != null)
            {
                writer.WriteStartElement("t", "SuggestionArray", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (ICP _item in obj.J)
                {
                    // YT runs on every iteration. With three suggestions there are three lookups
                    // under the same key, and the field ends up holding whatever the last lookup
                    // returned.
                    _XmlNsTypes = SuggestionSerializer.YT("", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _XmlNsTypes.ZT(writer, _item);
                }
                writer.WriteEndElement();
            }

            if (ElementName != null)
            {
                writer.WriteEndElement();
            }

        }

    }

    /// <summary>
    /// Writes a suggestions reply: an optional ResponseMessage through DMY, then an optional
    /// SuggestionDayResultArray of day results.
    /// </summary>
    internal class SuggestionsResponseSerializer:VTY<GCP>
    {
        private DMY _XmlNsMessages;
        private SuggestionDayResultSerializer _XmlNsTypes;
        public SuggestionsResponseSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }
        public new static SuggestionsResponseSerializer YT(string elementName, string xmlNamespace)
        {
            // The key combines the namespace passed in with the element name, so one requested as
            // "SuggestionsResponse" in the messages namespace is distinct from any other name or
            // namespace pair.
            SuggestionsResponseSerializer serializer = CW.I<SuggestionsResponseSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new SuggestionsResponseSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        /// <summary>
        /// The ResponseMessage part is written before the day array, and each part is skipped
        /// independently when its value is null.
        /// </summary>
        public override void ZT(System.Xml.XmlWriter writer, GCP obj)
        {

            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }

            if (obj.Z != null)
            {
                // ResponseMessage is requested in the messages namespace with a fixed element
                // name, whatever name this serializer itself was given.
                _XmlNsMessages = DMY.YT("ResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
                _XmlNsMessages.ZT(writer, obj.Z);
            }

            if (obj.D != null)
            {
                // The array wrapper uses prefix "m" in the messages namespace, while its items
                // below are requested in the types namespace. A single array therefore mixes the
                // two namespaces.
                writer.WriteStartElement("m", "SuggestionDayResultArray", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (WCP _item in obj.D)
                {
                    // Each day result gets an empty element name and the types namespace, the same
                    // key on every iteration.
                    _XmlNsTypes = SuggestionDayResultSerializer.YT("", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _XmlNsTypes.ZT(writer, _item);
                }
                writer.WriteEndElement();
            }

            if (ElementName != null)
            {
                writer.WriteEndElement();
            }

        }

    }

    /// <summary>
    /// Writes a working period as three values: DayOfWeek, StartTimeInMinutes and EndTimeInMinutes,
    /// in that order.
    /// </summary>
    internal class WorkingPeriodSerializer:VTY<LCP>
    {
        public WorkingPeriodSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }
        public new static WorkingPeriodSerializer YT(string elementName, string xmlNamespace)
        {
            WorkingPeriodSerializer serializer = CW.I<WorkingPeriodSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new WorkingPeriodSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        /// <summary>
        /// There are no null checks and no child serializers; any handling of null or out-of-range
        /// values rests with ValueWriter.D.
        /// </summary>
        public override void ZT(System.Xml.XmlWriter writer, LCP obj)
        {

            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            ValueWriter.D(writer, obj.Z, "DayOfWeek", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            // Start and end are passed as held, with no conversion or ordering check between them
            // in this method.
            ValueWriter.D(writer, obj.D, "StartTimeInMinutes", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            ValueWriter.D(writer, obj.J, "EndTimeInMinutes", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }

        }

    }

    /// <summary>
    /// Writes working hours: an optional TimeZone element followed by an optional
    /// WorkingPeriodArray.
    /// </summary>
    internal class WorkingHoursSerializer:VTY<BCP>
    {
        /// <summary>
        /// This field and the next are reassigned inside ZT before each use; neither is set in the
        /// constructor.
        /// </summary>
        private TimeZoneSerializer _XmlNsTypes;
        private WorkingPeriodSerializer _XmlNsTypes0;
        public WorkingHoursSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }
        public new static WorkingHoursSerializer YT(string elementName, string xmlNamespace)
        {
            WorkingHoursSerializer serializer = CW.I<WorkingHoursSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new WorkingHoursSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        /// <summary>
        /// TimeZone is written before WorkingPeriodArray, and either can be missing on its own when
        /// its value is null.
        /// </summary>
        public override void ZT(System.Xml.XmlWriter writer, BCP obj)
        {

            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }

            if (obj.Z != null)
            {
                // The element name "TimeZone" makes the key the types namespace plus "/TimeZone".
                // That key differs from any key built with an empty name.
                _XmlNsTypes = TimeZoneSerializer.YT("TimeZone", "http://schemas.microsoft.com/exchange/services/2006/types");
                _XmlNsTypes.ZT(writer, obj.Z);
            }
            if (obj.D != null)
            {
                // The array uses the fixed prefix "t" and the types namespace. A null collection
                // omits it, and an empty one writes just the open and close tags.
                writer.WriteStartElement("t", "WorkingPeriodArray", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (LCP _item in obj.D)
                {
                    // Periods are requested with an empty element name, one YT lookup per item.
                    _XmlNsTypes0 = WorkingPeriodSerializer.YT("", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _XmlNsTypes0.ZT(writer, _item);
                }
                writer.WriteEndElement();
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }

        }

    }

    /// <summary>
    /// Writes a time zone: Bias, then an optional StandardTime and an optional DaylightTime, both
    /// produced by TimeZoneTimeSerializer.
    /// </summary>
    internal class TimeZoneSerializer:VTY<TCP>
    {
        /// <summary>
        /// The same field is used for both rules, so after a call in which both are present it
        /// holds the DaylightTime instance.
        /// </summary>
        private TimeZoneTimeSerializer _XmlNsTypes;
        public TimeZoneSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }
        public new static TimeZoneSerializer YT(string elementName, string xmlNamespace)
        {
            TimeZoneSerializer serializer = CW.I<TimeZoneSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new TimeZoneSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        /// <summary>
        /// Bias always comes first. Each of the two rules that follows is written only when its
        /// value is non-null, independently of the other.
        /// </summary>
        public override void ZT(System.Xml.XmlWriter writer, TCP obj)
        {

            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            ValueWriter.D(writer, obj.Z, "Bias", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);

            if (obj.D != null)
            {
                // Distinct element names give distinct keys, so StandardTime and DaylightTime are
                // two separate TimeZoneTimeSerializer instances, each opening its own named
                // element.
                _XmlNsTypes = TimeZoneTimeSerializer.YT("StandardTime", "http://schemas.microsoft.com/exchange/services/2006/types");
                _XmlNsTypes.ZT(writer, obj.D);
            }

            // If D is null but J is not, only DaylightTime is written after Bias; neither rule
            // depends on the other.
            if (obj.J != null)
            {
                _XmlNsTypes = TimeZoneTimeSerializer.YT("DaylightTime", "http://schemas.microsoft.com/exchange/services/2006/types");
                _XmlNsTypes.ZT(writer, obj.J);
            }

            if (ElementName != null)
            {
                writer.WriteEndElement();
            }

        }

    }

    /// <summary>
    /// Writes one time rule as six values: Bias, Time, DayOrder, Month, DayOfWeek and Year.
    /// </summary>
    internal class TimeZoneTimeSerializer:VTY<MCP>
    {
        public TimeZoneTimeSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }
        public new static TimeZoneTimeSerializer YT(string elementName, string xmlNamespace)
        {
            TimeZoneTimeSerializer serializer = CW.I<TimeZoneTimeSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new TimeZoneTimeSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        /// <summary>
        /// There are no null checks here; every value is passed straight to ValueWriter.D in a
        /// fixed order.
        /// </summary>
        public override void ZT(System.Xml.XmlWriter writer, MCP obj)
        {

            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            ValueWriter.D(writer, obj.Z, "Bias", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            ValueWriter.D(writer, obj.D, "Time", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            ValueWriter.D(writer, (int)obj.J, "DayOrder", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            ValueWriter.D(writer, (int)obj.C, "Month", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            ValueWriter.D(writer, obj.I, "DayOfWeek", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            ValueWriter.D(writer, obj.W, "Year", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }

        }

    }

    /// <summary>
    /// Writes event details as eight values in a fixed order: ID, Subject, Location and five flags.
    /// </summary>
    internal class CalendarEventDetailsSerializer:VTY<ACP>
    {
        public CalendarEventDetailsSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }
        public new static CalendarEventDetailsSerializer YT(string elementName, string xmlNamespace)
        {
            CalendarEventDetailsSerializer serializer = CW.I<CalendarEventDetailsSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new CalendarEventDetailsSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        /// <summary>
        /// There are no null checks on any value; whether a null Subject or Location produces an
        /// element depends entirely on ValueWriter.D.
        /// </summary>
        public override void ZT(System.Xml.XmlWriter writer, ACP obj)
        {

            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            ValueWriter.D(writer, obj.Z, "ID", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            ValueWriter.D(writer, obj.D, "Subject", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            ValueWriter.D(writer, obj.J, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            ValueWriter.D(writer, obj.C, "IsMeeting", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            ValueWriter.D(writer, obj.I, "IsRecurring", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            ValueWriter.D(writer, obj.W, "IsException", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            ValueWriter.D(writer, obj.L, "IsReminderSet", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            ValueWriter.D(writer, obj.B, "IsPrivate", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }

        }

    }

    /// <summary>
    /// Writes one calendar event: StartTime, EndTime, BusyType, then an optional
    /// CalendarEventDetails element.
    /// </summary>
    internal class CalendarEventSerializer:VTY<ECP>
    {
        /// <summary>
        /// Reassigned in ZT just before use; empty until the first event that has details.
        /// </summary>
        private CalendarEventDetailsSerializer _XmlNsTypes;
        public CalendarEventSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }
        public new static CalendarEventSerializer YT(string elementName, string xmlNamespace)
        {
            CalendarEventSerializer serializer = CW.I<CalendarEventSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new CalendarEventSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        /// <summary>
        /// The three scalar values are always passed to D. Only the details are conditional.
        /// </summary>
        public override void ZT(System.Xml.XmlWriter writer, ECP obj)
        {

            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            ValueWriter.D(writer, obj.Z, "StartTime", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            ValueWriter.D(writer, obj.D, "EndTime", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            // The System.Enum cast picks the Enum overload of D, as for the other busy-type values
            // in this file.
            ValueWriter.D(writer, (System.Enum)obj.J, "BusyType", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);

            if (obj.C != null)
            {
                // Unlike array items, the details serializer gets a real element name, so its
                // wrapper is named "CalendarEventDetails".
                _XmlNsTypes = CalendarEventDetailsSerializer.YT("CalendarEventDetails", "http://schemas.microsoft.com/exchange/services/2006/types");
                _XmlNsTypes.ZT(writer, obj.C);
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }

        }

    }

    /// <summary>
    /// Writes a free/busy view: FreeBusyViewType and MergedFreeBusy, then an optional
    /// CalendarEventArray and an optional WorkingHours element.
    /// </summary>
    internal class FreeBusyViewSerializer:VTY<QCP>
    {
        private CalendarEventSerializer _XmlNsTypes;
        private WorkingHoursSerializer _XmlNsTypes0;
        public FreeBusyViewSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }
        public new static FreeBusyViewSerializer YT(string elementName, string xmlNamespace)
        {
            FreeBusyViewSerializer serializer = CW.I<FreeBusyViewSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new FreeBusyViewSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        /// <summary>
        /// The order is two scalar values, then events, then working hours. Each nested part is
        /// skipped when its value is null.
        /// </summary>
        public override void ZT(System.Xml.XmlWriter writer, QCP obj)
        {

            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            ValueWriter.D(writer, (System.Enum)obj.Z, "FreeBusyViewType", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            ValueWriter.D(writer, obj.D, "MergedFreeBusy", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);

            // Null omits CalendarEventArray; an empty collection writes an empty array element
            // with prefix "t".
            if (obj.J != null)
            {
                writer.WriteStartElement("t", "CalendarEventArray", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (ECP _item in obj.J)
                {
                    // Each event is requested with an empty element name and the types namespace,
                    // one YT lookup per event.
                    _XmlNsTypes = CalendarEventSerializer.YT("", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _XmlNsTypes.ZT(writer, _item);
                }
                writer.WriteEndElement();
            }

            if (obj.C != null)
            {
                // Named "WorkingHours" in the types namespace, so this child opens its own wrapper
                // element.
                _XmlNsTypes0 = WorkingHoursSerializer.YT("WorkingHours", "http://schemas.microsoft.com/exchange/services/2006/types");
                _XmlNsTypes0.ZT(writer, obj.C);
            }

            if (ElementName != null)
            {
                writer.WriteEndElement();
            }

        }

    }

    /// <summary>
    /// Writes one free/busy reply: an optional ResponseMessage through DMY, then an optional
    /// FreeBusyView.
    /// </summary>
    internal class FreeBusyResponseSerializer:VTY<NCP>
    {
        private DMY _XmlNsMessages;
        private FreeBusyViewSerializer _XmlNsMessages0;
        public FreeBusyResponseSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }
        public new static FreeBusyResponseSerializer YT(string elementName, string xmlNamespace)
        {
            FreeBusyResponseSerializer serializer = CW.I<FreeBusyResponseSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new FreeBusyResponseSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        /// <summary>
        /// The two parts are independent. A reply with only a view writes no ResponseMessage
        /// element.
        /// </summary>
        public override void ZT(System.Xml.XmlWriter writer, NCP obj)
        {

            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }

            if (obj.Z != null)
            {
                _XmlNsMessages = DMY.YT("ResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
                _XmlNsMessages.ZT(writer, obj.Z);
            }

            if (obj.D != null)
            {
                // The view is requested in the messages namespace, so its own wrapper element
                // lands there, while the values and arrays it writes use the types namespace.
                _XmlNsMessages0 = FreeBusyViewSerializer.YT("FreeBusyView", "http://schemas.microsoft.com/exchange/services/2006/messages");
                _XmlNsMessages0.ZT(writer, obj.D);
            }

            if (ElementName != null)
            {
                writer.WriteEndElement();
            }

        }

    }

    /// <summary>
    /// Root of the tree in this file. It writes an optional FreeBusyResponseArray and then an
    /// optional SuggestionsResponse, descending through every serializer above except
    /// ExternalDirectoryObjectSerializer.
    /// </summary>
    internal class UserAvailabilityResponseSerializer:VTY<UCP>
    {
        private FreeBusyResponseSerializer _XmlNsMessages;
        private SuggestionsResponseSerializer _XmlNsMessages0;
        public UserAvailabilityResponseSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }
        public new static UserAvailabilityResponseSerializer YT(string elementName, string xmlNamespace)
        {
            UserAvailabilityResponseSerializer serializer = CW.I<UserAvailabilityResponseSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new UserAvailabilityResponseSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        /// <summary>
        /// Free/busy replies come before suggestions. Either part is omitted when its value is
        /// null.
        /// </summary>
        public override void ZT(System.Xml.XmlWriter writer, UCP obj)
        {

            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }

            if (obj.Z != null)
            {
                // The array wrapper uses the fixed prefix "m" and the messages namespace.
                writer.WriteStartElement("m", "FreeBusyResponseArray", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (NCP _item in obj.Z)
                {
                    // Items are requested with the name "FreeBusyResponse", so each entry opens
                    // its own named element. Most other arrays here pass an empty name instead.
                    _XmlNsMessages = FreeBusyResponseSerializer.YT("FreeBusyResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
                    _XmlNsMessages.ZT(writer, _item);
                }
                writer.WriteEndElement();
            }

            if (obj.D != null)
            {
                // SuggestionsResponse is written once, not as an array, under its own element name
                // in the messages namespace.
                _XmlNsMessages0 = SuggestionsResponseSerializer.YT("SuggestionsResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
                _XmlNsMessages0.ZT(writer, obj.D);
            }

            if (ElementName != null)
            {
                writer.WriteEndElement();
            }

        }

    }

    /// <summary>
    /// Writes a single ExternalDirectoryObjectId value inside an optional wrapper. No other
    /// serializer in this file calls it.
    /// </summary>
    internal class ExternalDirectoryObjectSerializer:VTY<VCP>
    {
        public ExternalDirectoryObjectSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }
        public new static ExternalDirectoryObjectSerializer YT(string elementName, string xmlNamespace)
        {
            ExternalDirectoryObjectSerializer serializer = CW.I<ExternalDirectoryObjectSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new ExternalDirectoryObjectSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        /// <summary>
        /// With a null ElementName, only the single ExternalDirectoryObjectId value is written into
        /// whatever element the caller has open.
        /// </summary>
        public override void ZT(System.Xml.XmlWriter writer, VCP obj)
        {

            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            ValueWriter.D(writer, obj.Z, "ExternalDirectoryObjectId", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }

        }

    }

}
