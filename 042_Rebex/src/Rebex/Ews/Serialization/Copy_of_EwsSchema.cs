/*
 * Turns the result of an availability lookup into XML by walking a tree of serializers, one class
 * per result type. The outer serializer writes a free/busy response array and a suggestions
 * response; free/busy responses descend into views, calendar events, event details, working hours,
 * time zones and working periods. Suggestions descend into day results, suggestions and four kinds
 * of attendee conflict data. Every class pairs a static Get, which finds or creates an instance in
 * SerializerCache keyed by namespace plus element name, with a Serialize override. Serialize opens
 * its own element only when ElementName is non-null, writes its children in a fixed order, then
 * closes the element; parents fetch child serializers through Get just before using them.
 * DirectoryObjectInfoSerializer stands apart, since none of the other serializers calls it.
 */
using System.Xml;

namespace Rebex.Ews.Serialization {

/// <summary>
/// Writes one suggestion: three scalar values, then each attendee conflict entry, handed to one of
/// four conflict serializers chosen by the entry's runtime type.
/// </summary>
internal class SuggestionSerializer : ElementSerializer<Suggestion> {

    /// <summary>
    /// These four fields hold whichever conflict serializer was fetched last. Each one is
    /// reassigned from the cache before every use, so no value carries meaning from one Serialize
    /// call to the next.
    /// </summary>
    private UnknownAttendeeConflictDataSerializer unknownConflictSerializer;

    private IndividualAttendeeConflictDataSerializer individualConflictSerializer;

    private TooBigGroupAttendeeConflictDataSerializer tooBigGroupConflictSerializer;

    private GroupAttendeeConflictDataSerializer groupConflictSerializer;

    /// <summary>
    /// Builds the cache key as namespace, then "/", then element name; Get("StandardTime", ns) and
    /// Get("DaylightTime", ns) therefore give two separate instances of one class. The first call
    /// for a key constructs and stores the instance, and every later call with the same arguments
    /// returns that same stored object, so all callers of a key share it.
    /// </summary>
    public static SuggestionSerializer Get(string elementName, string xmlNamespace) {
        SuggestionSerializer serializer = SerializerCache.Find<SuggestionSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new SuggestionSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    /// <summary>
    /// Only passes name and namespace to the base class; ElementName and XmlNamespace, read in
    /// Serialize, come from there.
    /// </summary>
    public SuggestionSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
    }

    public override void Serialize(XmlWriter writer, Suggestion value) {
        // A wrapper element is written only for a non-null ElementName; with null, the child
        // elements land directly inside whatever element the caller has open. The test is against
        // null alone, so an empty string still reaches WriteStartElement.
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }

        // These three values are written unconditionally and in this order, and the order of the
        // calls is the order of the child elements in the output.
        XmlValueWriter.WriteDateTime(writer, value.MeetingTime, "MeetingTime", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
        XmlValueWriter.WriteBoolean(writer, value.IsWorkTime, "IsWorkTime", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
        XmlValueWriter.WriteEnum(writer, value.SuggestionQuality, "SuggestionQuality", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);

        // A null array writes nothing at all, while an empty array still writes an empty
        // AttendeeConflictDataArray element. The wrapper uses the literal prefix "t" instead of
        // asking XmlPrefixes.
        if (value.AttendeeConflictDataArray != null) {
            writer.WriteStartElement("t", "AttendeeConflictDataArray", "http://schemas.microsoft.com/exchange/services/2006/types");
            AttendeeConflictData[] conflicts = value.AttendeeConflictDataArray;
            for (int i = 0; i < conflicts.Length; i++) {
                AttendeeConflictData conflict = conflicts[i];

                // The match is on exact runtime type, so an entry of a subclass of these four
                // types, or of any other type, fits no branch and is silently left out. A null
                // entry throws NullReferenceException at GetType(). The four types are distinct,
                // so at most one branch runs per entry even though they are not chained with else.
                if (conflict.GetType() == typeof(UnknownAttendeeConflictData)) {
                    // The lookup is repeated for every matching entry; after the first call the
                    // cache returns the same instance each time.
                    this.unknownConflictSerializer = UnknownAttendeeConflictDataSerializer.Get("", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.unknownConflictSerializer.Serialize(writer, (UnknownAttendeeConflictData)conflict);
                }

                if (conflict.GetType() == typeof(IndividualAttendeeConflictData)) {
                    this.individualConflictSerializer = IndividualAttendeeConflictDataSerializer.Get("", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.individualConflictSerializer.Serialize(writer, (IndividualAttendeeConflictData)conflict);
                }

                if (conflict.GetType() == typeof(TooBigGroupAttendeeConflictData)) {
                    this.tooBigGroupConflictSerializer = TooBigGroupAttendeeConflictDataSerializer.Get("", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.tooBigGroupConflictSerializer.Serialize(writer, (TooBigGroupAttendeeConflictData)conflict);
                }

                if (conflict.GetType() == typeof(GroupAttendeeConflictData)) {
                    this.groupConflictSerializer = GroupAttendeeConflictDataSerializer.Get("", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.groupConflictSerializer.Serialize(writer, (GroupAttendeeConflictData)conflict);
                }
            }
            writer.WriteEndElement();
        }

        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}

/// <summary>
/// Writes one day of suggestions: the date, the day quality, then each suggestion through
/// SuggestionSerializer, which in turn writes that suggestion's conflict data.
/// </summary>
internal class SuggestionDayResultSerializer : ElementSerializer<SuggestionDayResult> {

    private SuggestionSerializer suggestionSerializer;

    public static SuggestionDayResultSerializer Get(string elementName, string xmlNamespace) {
        SuggestionDayResultSerializer serializer = SerializerCache.Find<SuggestionDayResultSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new SuggestionDayResultSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public SuggestionDayResultSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
    }

    public override void Serialize(XmlWriter writer, SuggestionDayResult value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }

        XmlValueWriter.WriteDateTime(writer, value.Date, "Date", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
        XmlValueWriter.WriteEnum(writer, value.DayQuality, "DayQuality", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);

        // The array is handled the same way as in SuggestionSerializer: no element for null, an
        // empty wrapper for a zero-length array.
        if (value.SuggestionArray != null) {
            writer.WriteStartElement("t", "SuggestionArray", "http://schemas.microsoft.com/exchange/services/2006/types");
            Suggestion[] suggestions = value.SuggestionArray;
            for (int i = 0; i < suggestions.Length; i++) {
                // The same cached instance comes back on every iteration, since the arguments
                // never change inside the loop.
                this.suggestionSerializer = SuggestionSerializer.Get("", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.suggestionSerializer.Serialize(writer, suggestions[i]);
            }
            writer.WriteEndElement();
        }

        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}

/// <summary>
/// Writes a suggestions response: the optional response message first, then the optional array of
/// day results.
/// </summary>
internal class SuggestionsResponseSerializer : ElementSerializer<SuggestionsResponse> {

    private ResponseMessageSerializer responseMessageSerializer;

    private SuggestionDayResultSerializer dayResultSerializer;

    public static SuggestionsResponseSerializer Get(string elementName, string xmlNamespace) {
        SuggestionsResponseSerializer serializer = SerializerCache.Find<SuggestionsResponseSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new SuggestionsResponseSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public SuggestionsResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
    }

    public override void Serialize(XmlWriter writer, SuggestionsResponse value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }

        // The response message gets its own element name in the messages namespace; it is written
        // before the day results and is skipped when null.
        if (value.ResponseMessage != null) {
            this.responseMessageSerializer = ResponseMessageSerializer.Get("ResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
            this.responseMessageSerializer.Serialize(writer, value.ResponseMessage);
        }

        if (value.SuggestionDayResultArray != null) {
            // The wrapper is in the messages namespace with prefix "m", while each day result
            // below is fetched for the types namespace. The array element and its items therefore
            // sit in different namespaces.
            writer.WriteStartElement("m", "SuggestionDayResultArray", "http://schemas.microsoft.com/exchange/services/2006/messages");
            SuggestionDayResult[] dayResults = value.SuggestionDayResultArray;
            for (int i = 0; i < dayResults.Length; i++) {
                this.dayResultSerializer = SuggestionDayResultSerializer.Get("", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.dayResultSerializer.Serialize(writer, dayResults[i]);
            }
            writer.WriteEndElement();
        }

        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}

/// <summary>
/// Writes one working period as three leaf values; it has no nested serializers and no arrays.
/// </summary>
internal class WorkingPeriodSerializer : ElementSerializer<WorkingPeriod> {

    public static WorkingPeriodSerializer Get(string elementName, string xmlNamespace) {
        WorkingPeriodSerializer serializer = SerializerCache.Find<WorkingPeriodSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new WorkingPeriodSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public WorkingPeriodSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
    }

    public override void Serialize(XmlWriter writer, WorkingPeriod value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }

        // DayOfWeek goes out as the string it holds, and start and end go out as plain integers.
        // Nothing here checks that the start comes before the end.
        XmlValueWriter.WriteString(writer, value.DayOfWeek, "DayOfWeek", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
        XmlValueWriter.WriteInt32(writer, value.StartTimeInMinutes, "StartTimeInMinutes", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
        XmlValueWriter.WriteInt32(writer, value.EndTimeInMinutes, "EndTimeInMinutes", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);

        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}

/// <summary>
/// Writes working hours: the optional time zone first, then the optional array of working periods.
/// </summary>
internal class WorkingHoursSerializer : ElementSerializer<WorkingHours> {

    /// <summary>
    /// Both fields are refilled from the cache on each use; they hold no state that matters between
    /// calls.
    /// </summary>
    private SerializableTimeZoneSerializer timeZoneSerializer;

    private WorkingPeriodSerializer workingPeriodSerializer;

    public static WorkingHoursSerializer Get(string elementName, string xmlNamespace) {
        WorkingHoursSerializer serializer = SerializerCache.Find<WorkingHoursSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new WorkingHoursSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public WorkingHoursSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
    }

    public override void Serialize(XmlWriter writer, WorkingHours value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }

        // The time zone and the period array are each optional on their own. When both are null,
        // only the wrapper element, if any, is written.
        if (value.TimeZone != null) {
            this.timeZoneSerializer = SerializableTimeZoneSerializer.Get("TimeZone", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.timeZoneSerializer.Serialize(writer, value.TimeZone);
        }

        if (value.WorkingPeriodArray != null) {
            writer.WriteStartElement("t", "WorkingPeriodArray", "http://schemas.microsoft.com/exchange/services/2006/types");
            WorkingPeriod[] periods = value.WorkingPeriodArray;
            for (int i = 0; i < periods.Length; i++) {
                // Periods are fetched under the name "", the same pattern as every other array
                // item in this file except free/busy responses.
                this.workingPeriodSerializer = WorkingPeriodSerializer.Get("", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.workingPeriodSerializer.Serialize(writer, periods[i]);
            }
            writer.WriteEndElement();
        }

        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}

/// <summary>
/// Writes a time zone: the bias, then the optional standard-time and daylight-time rules.
/// </summary>
internal class SerializableTimeZoneSerializer : ElementSerializer<SerializableTimeZone> {

    /// <summary>
    /// A single field serves both rules. Because the element names differ, Get returns two
    /// different cached instances, and when both rules are present the field ends up holding the
    /// DaylightTime one.
    /// </summary>
    private SerializableTimeZoneTimeSerializer timeSerializer;

    public static SerializableTimeZoneSerializer Get(string elementName, string xmlNamespace) {
        SerializableTimeZoneSerializer serializer = SerializerCache.Find<SerializableTimeZoneSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new SerializableTimeZoneSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public SerializableTimeZoneSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
    }

    public override void Serialize(XmlWriter writer, SerializableTimeZone value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }

        // Bias is written even when it is zero; as an Int32 it is never null, so it has no check
        // like the two rules below.
        XmlValueWriter.WriteInt32(writer, value.Bias, "Bias", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);

        if (value.StandardTime != null) {
            // The element name given to Get becomes the wrapper name, so the same class writes
            // StandardTime here and DaylightTime below.
            this.timeSerializer = SerializableTimeZoneTimeSerializer.Get("StandardTime", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.timeSerializer.Serialize(writer, value.StandardTime);
        }

        if (value.DaylightTime != null) {
            this.timeSerializer = SerializableTimeZoneTimeSerializer.Get("DaylightTime", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.timeSerializer.Serialize(writer, value.DaylightTime);
        }

        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}

/// <summary>
/// Writes one time-zone rule as six leaf values, always in this order: Bias, Time, DayOrder, Month,
/// DayOfWeek, Year.
/// </summary>
internal class SerializableTimeZoneTimeSerializer : ElementSerializer<SerializableTimeZoneTime> {

    public static SerializableTimeZoneTimeSerializer Get(string elementName, string xmlNamespace) {
        SerializableTimeZoneTimeSerializer serializer = SerializerCache.Find<SerializableTimeZoneTimeSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new SerializableTimeZoneTimeSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public SerializableTimeZoneTimeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
    }

    public override void Serialize(XmlWriter writer, SerializableTimeZoneTime value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }

        XmlValueWriter.WriteInt32(writer, value.Bias, "Bias", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
        // Time, DayOfWeek and Year pass through as strings, and DayOrder and Month as integers. No
        // range check runs here, so a Month of 13 is written exactly as given.
        XmlValueWriter.WriteString(writer, value.Time, "Time", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
        XmlValueWriter.WriteInt32(writer, value.DayOrder, "DayOrder", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
        XmlValueWriter.WriteInt32(writer, value.Month, "Month", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
        XmlValueWriter.WriteString(writer, value.DayOfWeek, "DayOfWeek", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
        XmlValueWriter.WriteString(writer, value.Year, "Year", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);

        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}

/// <summary>
/// Writes event details as three strings and five flags, all leaves, always in the same order.
/// </summary>
internal class CalendarEventDetailsSerializer : ElementSerializer<CalendarEventDetails> {

    public static CalendarEventDetailsSerializer Get(string elementName, string xmlNamespace) {
        CalendarEventDetailsSerializer serializer = SerializerCache.Find<CalendarEventDetailsSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new CalendarEventDetailsSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public CalendarEventDetailsSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
    }

    public override void Serialize(XmlWriter writer, CalendarEventDetails value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }

        // The strings are passed on without a null check; whatever XmlValueWriter.WriteString does
        // with null decides the output for a missing ID, subject or location.
        XmlValueWriter.WriteString(writer, value.ID, "ID", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
        XmlValueWriter.WriteString(writer, value.Subject, "Subject", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
        XmlValueWriter.WriteString(writer, value.Location, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
        XmlValueWriter.WriteBoolean(writer, value.IsMeeting, "IsMeeting", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
        XmlValueWriter.WriteBoolean(writer, value.IsRecurring, "IsRecurring", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
        XmlValueWriter.WriteBoolean(writer, value.IsException, "IsException", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
        XmlValueWriter.WriteBoolean(writer, value.IsReminderSet, "IsReminderSet", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
        XmlValueWriter.WriteBoolean(writer, value.IsPrivate, "IsPrivate", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);

        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}

/// <summary>
/// Writes a calendar event: start, end and busy type, then the optional details element.
/// </summary>
internal class CalendarEventSerializer : ElementSerializer<CalendarEvent> {

    private CalendarEventDetailsSerializer detailsSerializer;

    public static CalendarEventSerializer Get(string elementName, string xmlNamespace) {
        CalendarEventSerializer serializer = SerializerCache.Find<CalendarEventSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new CalendarEventSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public CalendarEventSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
    }

    public override void Serialize(XmlWriter writer, CalendarEvent value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }

        // The two times and the busy type are always written; only the details below can be left
        // out.
        XmlValueWriter.WriteDateTime(writer, value.StartTime, "StartTime", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
        XmlValueWriter.WriteDateTime(writer, value.EndTime, "EndTime", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
        XmlValueWriter.WriteEnum(writer, value.BusyType, "BusyType", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);

        // The details go under the element name "CalendarEventDetails" in the types namespace and
        // are left out entirely when null.
        if (value.CalendarEventDetails != null) {
            this.detailsSerializer = CalendarEventDetailsSerializer.Get("CalendarEventDetails", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.detailsSerializer.Serialize(writer, value.CalendarEventDetails);
        }

        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}

/// <summary>
/// Writes a free/busy view: its type and merged string, then the optional event array, then the
/// optional working hours.
/// </summary>
internal class FreeBusyViewSerializer : ElementSerializer<FreeBusyView> {

    private CalendarEventSerializer calendarEventSerializer;

    private WorkingHoursSerializer workingHoursSerializer;

    public static FreeBusyViewSerializer Get(string elementName, string xmlNamespace) {
        FreeBusyViewSerializer serializer = SerializerCache.Find<FreeBusyViewSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new FreeBusyViewSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public FreeBusyViewSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
    }

    public override void Serialize(XmlWriter writer, FreeBusyView value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }

        XmlValueWriter.WriteEnum(writer, value.FreeBusyViewType, "FreeBusyViewType", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
        // MergedFreeBusy passes through as a string, with no parsing or checking here.
        XmlValueWriter.WriteString(writer, value.MergedFreeBusy, "MergedFreeBusy", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);

        if (value.CalendarEventArray != null) {
            // As with the other arrays, a null array writes nothing and an empty one writes an
            // empty CalendarEventArray element.
            writer.WriteStartElement("t", "CalendarEventArray", "http://schemas.microsoft.com/exchange/services/2006/types");
            CalendarEvent[] events = value.CalendarEventArray;
            for (int i = 0; i < events.Length; i++) {
                this.calendarEventSerializer = CalendarEventSerializer.Get("", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.calendarEventSerializer.Serialize(writer, events[i]);
            }
            writer.WriteEndElement();
        }

        // Working hours follow the event array. Moving this block would change the order of the
        // elements in the output.
        if (value.WorkingHours != null) {
            this.workingHoursSerializer = WorkingHoursSerializer.Get("WorkingHours", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.workingHoursSerializer.Serialize(writer, value.WorkingHours);
        }

        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}

/// <summary>
/// Writes one free/busy response: the optional response message, then the optional view.
/// </summary>
internal class FreeBusyResponseSerializer : ElementSerializer<FreeBusyResponse> {

    private ResponseMessageSerializer responseMessageSerializer;

    private FreeBusyViewSerializer freeBusyViewSerializer;

    public static FreeBusyResponseSerializer Get(string elementName, string xmlNamespace) {
        FreeBusyResponseSerializer serializer = SerializerCache.Find<FreeBusyResponseSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new FreeBusyResponseSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public FreeBusyResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
    }

    public override void Serialize(XmlWriter writer, FreeBusyResponse value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }

        // This uses the same lookup as SuggestionsResponseSerializer, so both share one cached
        // ResponseMessage serializer.
        if (value.ResponseMessage != null) {
            this.responseMessageSerializer = ResponseMessageSerializer.Get("ResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
            this.responseMessageSerializer.Serialize(writer, value.ResponseMessage);
        }

        if (value.FreeBusyView != null) {
            // The view is fetched for the messages namespace, although everything it writes inside
            // itself uses the types namespace. Its cache key is therefore the messages namespace
            // plus "/FreeBusyView".
            this.freeBusyViewSerializer = FreeBusyViewSerializer.Get("FreeBusyView", "http://schemas.microsoft.com/exchange/services/2006/messages");
            this.freeBusyViewSerializer.Serialize(writer, value.FreeBusyView);
        }

        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}

/// <summary>
/// Writes the top-level availability response: the free/busy array first, then the suggestions
/// response. Both parts are optional.
/// </summary>
internal class GetUserAvailabilityResponseSerializer : ElementSerializer<GetUserAvailabilityResponse> {

    private FreeBusyResponseSerializer freeBusyResponseSerializer;

    private SuggestionsResponseSerializer suggestionsResponseSerializer;

    public static GetUserAvailabilityResponseSerializer Get(string elementName, string xmlNamespace) {
        GetUserAvailabilityResponseSerializer serializer = SerializerCache.Find<GetUserAvailabilityResponseSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new GetUserAvailabilityResponseSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public GetUserAvailabilityResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
    }

    public override void Serialize(XmlWriter writer, GetUserAvailabilityResponse value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }

        // Unlike the other arrays here, each item is fetched with a real element name. Every entry
        // is therefore wrapped in its own FreeBusyResponse element inside FreeBusyResponseArray.
        if (value.FreeBusyResponseArray != null) {
            writer.WriteStartElement("m", "FreeBusyResponseArray", "http://schemas.microsoft.com/exchange/services/2006/messages");
            FreeBusyResponse[] responses = value.FreeBusyResponseArray;
            for (int i = 0; i < responses.Length; i++) {
                // ElementName is "FreeBusyResponse", which is non-null, so the child's Serialize
                // opens and closes one element per array entry.
                this.freeBusyResponseSerializer = FreeBusyResponseSerializer.Get("FreeBusyResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.freeBusyResponseSerializer.Serialize(writer, responses[i]);
            }
            writer.WriteEndElement();
        }

        // The suggestions response is written after the free/busy array and is skipped when null.
        if (value.SuggestionsResponse != null) {
            this.suggestionsResponseSerializer = SuggestionsResponseSerializer.Get("SuggestionsResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
            this.suggestionsResponseSerializer.Serialize(writer, value.SuggestionsResponse);
        }

        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}

/// <summary>
/// Writes a directory object's info as one leaf string. It is reached only through its own Get,
/// since none of the other serializers above uses it.
/// </summary>
internal class DirectoryObjectInfoSerializer : ElementSerializer<DirectoryObjectInfo> {

    public static DirectoryObjectInfoSerializer Get(string elementName, string xmlNamespace) {
        DirectoryObjectInfoSerializer serializer = SerializerCache.Find<DirectoryObjectInfoSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new DirectoryObjectInfoSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public DirectoryObjectInfoSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
    }

    public override void Serialize(XmlWriter writer, DirectoryObjectInfo value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }

        // The single value is written unconditionally; how a null id comes out is up to
        // XmlValueWriter.WriteString.
        XmlValueWriter.WriteString(writer, value.ExternalDirectoryObjectId, "ExternalDirectoryObjectId", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);

        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}
}
