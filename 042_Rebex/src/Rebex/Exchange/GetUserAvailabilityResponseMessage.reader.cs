/*
 * Turns a user-availability response into objects. The response part holds a ResponseMessage and
 * SuggestionDayResult entries, each day holds Suggestion entries, and each suggestion holds a
 * mixed array of attendee-conflict records of four kinds, each kind handed to its own cached
 * reader. Working hours, time zones and working periods are read by separate readers in the same
 * way. Every reader walks its node with a do/while over ReadNext, switching on the local name, and
 * gives each child its own subtree so a nested reader cannot step past its element. Text is
 * converted with Convert or ExchangeConvertor, so malformed text throws and ends the read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Rebex.Exchange
{
    /// <summary>
    /// Base reader for the conflict-data kinds. It derives from ReaderBase rather than
    /// Reader&lt;T&gt; and has no one-argument Read, so the derived readers only call it through
    /// the two-argument Read in their default branches.
    /// </summary>
    class AttendeeConflictDataReader : ReaderBase
    {
        public AttendeeConflictDataReader(string tagName): base(tagName)
        {
        }

        /// <summary>
        /// Looks up a reader of this type for the tag name, and only on a miss constructs one and
        /// passes it to CreatedReadersCache.Set, so later Create calls with the same name can get
        /// that instance back. The constructor is public, so constructing directly bypasses the
        /// cache.
        /// </summary>
        public new static AttendeeConflictDataReader Create(string tagName)
        {
            AttendeeConflictDataReader reader = CreatedReadersCache.Get<AttendeeConflictDataReader>(tagName);
            if (reader == null)
            {
                reader = new AttendeeConflictDataReader(tagName);
                CreatedReadersCache.Set(reader);
            }
            return (reader);
        }

        /// <summary>
        /// There is no switch here, so nothing is assigned on the instance. The method only
        /// advances the reader with ReadNext until that returns false, calling ReadUnknown after
        /// each node when UnknownSchemaBehavior is set.
        /// </summary>
        public void Read(System.Xml.XmlReader xmlReader, AttendeeConflictData instance)
        {
            if (IsUnknown(xmlReader))
            {
                ReadUnknown(xmlReader);
            }
            // The body runs at least once, so the starting node always gets its
            // UnknownSchemaBehavior check before ReadNext is tried.
            do
            {
                if (UnknownSchemaBehavior) ReadUnknown(xmlReader);
            }
            while (ReadNext(xmlReader));
        }
    }

    /// <summary>
    /// Reads the member counts of a group attendee; any other name falls through to the shared
    /// conflict-data reader.
    /// </summary>
    class GroupAttendeeConflictDataReader : Reader<GroupAttendeeConflictData>
    {
        AttendeeConflictDataReader m_AttendeeConflictDataReader;

        public GroupAttendeeConflictDataReader(string tagName): base(tagName)
        {
            // Each derived conflict-data reader asks for the same null-named base reader in its
            // constructor, so all of them can share one cached instance.
            m_AttendeeConflictDataReader = AttendeeConflictDataReader.Create(null);
        }

        public new static GroupAttendeeConflictDataReader Create(string tagName)
        {
            GroupAttendeeConflictDataReader reader = CreatedReadersCache.Get<GroupAttendeeConflictDataReader>(tagName);
            if (reader == null)
            {
                reader = new GroupAttendeeConflictDataReader(tagName);
                CreatedReadersCache.Set(reader);
            }
            return (reader);
        }

        /// <summary>
        /// The starting node is tested with IsUnknown and may be passed to ReadUnknown before the
        /// loop, and the loop still runs at least once afterwards.
        /// </summary>
        public override void Read(System.Xml.XmlReader xmlReader, GroupAttendeeConflictData instance)
        {
            if (IsUnknown(xmlReader))
            {
                ReadUnknown(xmlReader);
            }
            do
            {
                if (xmlReader.NodeType == System.Xml.XmlNodeType.Element || xmlReader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string localName = xmlReader.LocalName;
                    switch (localName)
                    {
                        case "NumberOfMembers":
                            // An empty count element leaves the property at its previous value.
                            // Otherwise the text node's value goes through Convert.ToInt32: "12"
                            // gives 12, "" or "1.5" throws FormatException, and a value above
                            // 2147483647 throws OverflowException.
                            if (xmlReader.IsEmptyElement == false)
                            {
                                xmlReader.Read();
                                string numberOfMembers = xmlReader.Value;
                                instance.NumberOfMembers = Convert.ToInt32(numberOfMembers);
                            }
                            break;
                        case "NumberOfMembersAvailable":
                            if (xmlReader.IsEmptyElement == false)
                            {
                                xmlReader.Read();
                                string available = xmlReader.Value;
                                instance.NumberOfMembersAvailable = Convert.ToInt32(available);
                            }
                            break;
                        case "NumberOfMembersWithConflict":
                            if (xmlReader.IsEmptyElement == false)
                            {
                                xmlReader.Read();
                                string numOfWithCon = xmlReader.Value;
                                // The four counts are parsed independently, and nothing checks
                                // that the available, conflicting and no-data counts add up to
                                // NumberOfMembers.
                                instance.NumberOfMembersWithConflict = Convert.ToInt32(numOfWithCon);
                            }
                            break;
                        case "NumberOfMembersWithNoData":
                            if (xmlReader.IsEmptyElement == false)
                            {
                                xmlReader.Read();
                                string numOfWithNoData = xmlReader.Value;
                                instance.NumberOfMembersWithNoData = Convert.ToInt32(numOfWithNoData);
                            }
                            break;
                        default:
                            // Names other than the four counts reach the base conflict-data reader
                            // on the current node, and that reader sets no fields itself.
                            m_AttendeeConflictDataReader.Read(xmlReader, instance);
                            break;
                    }
                }
                // When UnknownSchemaBehavior is set, this runs after every node, matched or not,
                // before ReadNext advances.
                if (UnknownSchemaBehavior) ReadUnknown(xmlReader);
            }
            while (ReadNext(xmlReader));
        }
    }

    /// <summary>
    /// Reads the free/busy kind of a single attendee; everything else is passed to the base reader.
    /// </summary>
    class IndividualAttendeeConflictDataReader : Reader<IndividualAttendeeConflictData>
    {
        AttendeeConflictDataReader m_AttendeeConflictDataReader;

        public IndividualAttendeeConflictDataReader(string tagName): base(tagName)
        {
            m_AttendeeConflictDataReader = AttendeeConflictDataReader.Create(null);
        }

        public new static IndividualAttendeeConflictDataReader Create(string tagName)
        {
            IndividualAttendeeConflictDataReader reader = CreatedReadersCache.Get<IndividualAttendeeConflictDataReader>(tagName);
            if (reader == null)
            {
                reader = new IndividualAttendeeConflictDataReader(tagName);
                CreatedReadersCache.Set(reader);
            }
            return (reader);
        }

        public override void Read(System.Xml.XmlReader xmlReader, IndividualAttendeeConflictData instance)
        {
            if (IsUnknown(xmlReader))
            {
                ReadUnknown(xmlReader);
            }
            do
            {
                if (xmlReader.NodeType == System.Xml.XmlNodeType.Element || xmlReader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string localName = xmlReader.LocalName;
                    switch (localName)
                    {
                        case "BusyType":
                            // The text is mapped by ExchangeConvertor.ToFreeBusyType. An empty
                            // element skips the call and leaves BusyType unchanged.
                            if (xmlReader.IsEmptyElement == false)
                            {
                                xmlReader.Read();
                                string busyType = xmlReader.Value;
                                instance.BusyType = ExchangeConvertor.ToFreeBusyType(busyType);
                            }
                            break;
                        default:
                            // Every name except BusyType is forwarded, on the same node, to the
                            // shared base reader.
                            m_AttendeeConflictDataReader.Read(xmlReader, instance);
                            break;
                    }
                }
                if (UnknownSchemaBehavior) ReadUnknown(xmlReader);
            }
            while (ReadNext(xmlReader));
        }
    }

    /// <summary>
    /// This kind has no fields of its own to map. Every element or attribute goes straight to the
    /// base reader, and the instance's runtime type is what records the kind once it sits in the
    /// conflict-data array.
    /// </summary>
    class TooBigGroupAttendeeConflictDataReader : Reader<TooBigGroupAttendeeConflictData>
    {
        AttendeeConflictDataReader m_AttendeeConflictDataReader;

        public TooBigGroupAttendeeConflictDataReader(string tagName): base(tagName)
        {
            m_AttendeeConflictDataReader = AttendeeConflictDataReader.Create(null);
        }

        public new static TooBigGroupAttendeeConflictDataReader Create(string tagName)
        {
            TooBigGroupAttendeeConflictDataReader reader = CreatedReadersCache.Get<TooBigGroupAttendeeConflictDataReader>(tagName);
            if (reader == null)
            {
                reader = new TooBigGroupAttendeeConflictDataReader(tagName);
                CreatedReadersCache.Set(reader);
            }
            return (reader);
        }

        public override void Read(System.Xml.XmlReader xmlReader, TooBigGroupAttendeeConflictData instance)
        {
            if (IsUnknown(xmlReader))
            {
                ReadUnknown(xmlReader);
            }
            do
            {
                if (xmlReader.NodeType == System.Xml.XmlNodeType.Element || xmlReader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    // Attributes are forwarded as well as elements, using the same node test as
                    // the readers that do map fields.
                    m_AttendeeConflictDataReader.Read(xmlReader, instance);
                }
                if (UnknownSchemaBehavior) ReadUnknown(xmlReader);
            }
            while (ReadNext(xmlReader));
        }
    }

    /// <summary>
    /// Same shape as the too-big-group reader: it has no fields of its own, and every element or
    /// attribute is forwarded to the base reader.
    /// </summary>
    class UnknownAttendeeConflictDataReader : Reader<UnknownAttendeeConflictData>
    {
        AttendeeConflictDataReader m_AttendeeConflictDataReader;

        public UnknownAttendeeConflictDataReader(string tagName): base(tagName)
        {
            m_AttendeeConflictDataReader = AttendeeConflictDataReader.Create(null);
        }

        public new static UnknownAttendeeConflictDataReader Create(string tagName)
        {
            UnknownAttendeeConflictDataReader reader = CreatedReadersCache.Get<UnknownAttendeeConflictDataReader>(tagName);
            if (reader == null)
            {
                reader = new UnknownAttendeeConflictDataReader(tagName);
                CreatedReadersCache.Set(reader);
            }
            return (reader);
        }

        public override void Read(System.Xml.XmlReader xmlReader, UnknownAttendeeConflictData instance)
        {
            if (IsUnknown(xmlReader))
            {
                ReadUnknown(xmlReader);
            }
            do
            {
                if (xmlReader.NodeType == System.Xml.XmlNodeType.Element || xmlReader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    m_AttendeeConflictDataReader.Read(xmlReader, instance);
                }
                if (UnknownSchemaBehavior) ReadUnknown(xmlReader);
            }
            while (ReadNext(xmlReader));
        }
    }

    /// <summary>
    /// Reads one meeting-time suggestion, including its mixed list of attendee-conflict records. It
    /// has no base reader, so names it does not list are ignored rather than forwarded.
    /// </summary>
    class SuggestionReader : Reader<Suggestion>
    {
        GroupAttendeeConflictDataReader m_GroupAttendeeConflictDataReader;
        TooBigGroupAttendeeConflictDataReader m_TooBigGroupAttendeeConflictDataReader;
        UnknownAttendeeConflictDataReader m_UnknownAttendeeConflictDataReader;
        IndividualAttendeeConflictDataReader m_IndividualAttendeeConflictDataReader;

        /// <summary>
        /// No nested reader is made up front. Each one is fetched from the cache at the element
        /// that needs it, so these fields only hold the reader used last.
        /// </summary>
        public SuggestionReader(string tagName): base(tagName)
        {
        }

        public new static SuggestionReader Create(string tagName)
        {
            SuggestionReader reader = CreatedReadersCache.Get<SuggestionReader>(tagName);
            if (reader == null)
            {
                reader = new SuggestionReader(tagName);
                CreatedReadersCache.Set(reader);
            }
            return (reader);
        }

        public override void Read(System.Xml.XmlReader xmlReader, Suggestion instance)
        {
            if (IsUnknown(xmlReader))
            {
                ReadUnknown(xmlReader);
            }
            do
            {
                if (xmlReader.NodeType == System.Xml.XmlNodeType.Element || xmlReader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string localName = xmlReader.LocalName;
                    switch (localName)
                    {
                        case "MeetingTime":
                            // Convert.ToDateTime parses with the current culture. A value in the
                            // form yyyy-MM-ddTHH:mm:ss is accepted, and one ending in "Z" or an
                            // offset is converted to local time with Kind set to Local.
                            if (xmlReader.IsEmptyElement == false)
                            {
                                // Read moves from the element onto its next node, and that node's
                                // Value is taken directly, so the text has to be the element's
                                // first child.
                                xmlReader.Read();
                                string textDate = xmlReader.Value;
                                instance.MeetingTime = Convert.ToDateTime(textDate);
                            }
                            break;
                        case "IsWorkTime":
                            // Convert.ToBoolean accepts only "true" or "false", in any letter case
                            // and with surrounding whitespace trimmed; an XML-style "1" or "0"
                            // throws FormatException.
                            if (xmlReader.IsEmptyElement == false)
                            {
                                xmlReader.Read();
                                string isWorkTime = xmlReader.Value;
                                instance.IsWorkTime = Convert.ToBoolean(isWorkTime);
                            }
                            break;
                        case "SuggestionQuality":
                            if (xmlReader.IsEmptyElement == false)
                            {
                                xmlReader.Read();
                                string quality = xmlReader.Value;
                                // ExchangeConvertor.ToSuggestionQualityType maps the text; an
                                // empty element leaves the quality unchanged.
                                instance.SuggestionQuality = ExchangeConvertor.ToSuggestionQualityType(quality);
                            }
                            break;
                        case "AttendeeConflictDataArray":
                            // All conflict records go into one AttendeeConflictData list whatever
                            // their kind, so the array follows document order and callers tell the
                            // kinds apart by runtime type.
                            System.Xml.XmlReader externalSubtr = xmlReader.ReadSubtree();
                            List<AttendeeConflictData> attCon = new List<AttendeeConflictData>();
                            // Only Element nodes reach the switch; any other node type just gets
                            // the ReadUnknown call that follows it.
                            while (ReadNextInSubtree(externalSubtr))
                            {
                                if (xmlReader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    string tagName = externalSubtr.LocalName;
                                    switch (tagName)
                                    {
                                        case "GroupAttendeeConflictData":
                                            // Each conflict kind is paired with its own reader,
                                            // fetched from the cache under that kind's element
                                            // name.
                                            m_GroupAttendeeConflictDataReader = GroupAttendeeConflictDataReader.Create("GroupAttendeeConflictData");
                                            attCon.Add(m_GroupAttendeeConflictDataReader.Read(externalSubtr.ReadSubtree()));
                                            ReadEnd(xmlReader, "GroupAttendeeConflictData");
                                            break;

                                        case "TooBigGroupAttendeeConflictData":
                                            m_TooBigGroupAttendeeConflictDataReader = TooBigGroupAttendeeConflictDataReader.Create("TooBigGroupAttendeeConflictData");
                                            attCon.Add(m_TooBigGroupAttendeeConflictDataReader.Read(externalSubtr.ReadSubtree()));
                                            ReadEnd(xmlReader, "TooBigGroupAttendeeConflictData");
                                            break;

                                        case "UnknownAttendeeConflictData":
                                            m_UnknownAttendeeConflictDataReader = UnknownAttendeeConflictDataReader.Create("UnknownAttendeeConflictData");
                                            attCon.Add(m_UnknownAttendeeConflictDataReader.Read(externalSubtr.ReadSubtree()));
                                            ReadEnd(xmlReader, "UnknownAttendeeConflictData");
                                            break;

                                        case "IndividualAttendeeConflictData":
                                            m_IndividualAttendeeConflictDataReader = IndividualAttendeeConflictDataReader.Create("IndividualAttendeeConflictData");
                                            attCon.Add(m_IndividualAttendeeConflictDataReader.Read(externalSubtr.ReadSubtree()));
                                            ReadEnd(xmlReader, "IndividualAttendeeConflictData");
                                            break;

                                        // Any other child name adds nothing to the array.
                                        default:
                                            break;
                                    }
                                }
                                ReadUnknown(externalSubtr);
                            }
                            // This is set even when no child matched, which gives a zero-length
                            // array instead of keeping the old value.
                            instance.AttendeeConflictDataArray = attCon.ToArray();
                            break;
                        default:
                            break;
                    }
                }
                if (UnknownSchemaBehavior) ReadUnknown(xmlReader);
            }
            while (ReadNext(xmlReader));
        }
    }

    /// <summary>
    /// Reads one day of suggestions: its date, its quality, and a list of Suggestion elements, each
    /// parsed by the cached SuggestionReader.
    /// </summary>
    class SuggestionDayResultReader : Reader<SuggestionDayResult>
    {
        SuggestionReader m_SuggestionReader;

        public SuggestionDayResultReader(string tagName): base(tagName)
        {
        }

        public new static SuggestionDayResultReader Create(string tagName)
        {
            SuggestionDayResultReader reader = CreatedReadersCache.Get<SuggestionDayResultReader>(tagName);
            if (reader == null)
            {
                reader = new SuggestionDayResultReader(tagName);
                CreatedReadersCache.Set(reader);
            }
            return (reader);
        }

        public override void Read(System.Xml.XmlReader xmlReader, SuggestionDayResult instance)
        {
            if (IsUnknown(xmlReader))
            {
                ReadUnknown(xmlReader);
            }
            do
            {
                if (xmlReader.NodeType == System.Xml.XmlNodeType.Element || xmlReader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string localName = xmlReader.LocalName;
                    switch (localName)
                    {
                        case "Date":
                            // Parsed the same way as MeetingTime, with the current culture, and a
                            // trailing "Z" or offset turns the value into local time.
                            if (xmlReader.IsEmptyElement == false)
                            {
                                xmlReader.Read();
                                string date = xmlReader.Value;
                                instance.Date = Convert.ToDateTime(date);
                            }
                            break;
                        case "DayQuality":
                            if (xmlReader.IsEmptyElement == false)
                            {
                                xmlReader.Read();
                                string quality = xmlReader.Value;
                                // The quality text goes through the same ExchangeConvertor call
                                // used for a suggestion's quality, so both accept one set of
                                // texts.
                                instance.DayQuality = ExchangeConvertor.ToSuggestionQualityType(quality);
                            }
                            break;
                        case "SuggestionArray":
                            System.Xml.XmlReader externalSubtr = xmlReader.ReadSubtree();
                            List<Suggestion> sug = new List<Suggestion>();
                            while (ReadNextInSubtree(externalSubtr))
                            {
                                if (xmlReader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    string tagName = externalSubtr.LocalName;
                                    switch (tagName)
                                    {
                                        // Only Suggestion children are collected.
                                        // SuggestionReader.Create is called for each child but can
                                        // return the cached instance.
                                        case "Suggestion":
                                            m_SuggestionReader = SuggestionReader.Create("Suggestion");
                                            // Each Suggestion gets its own subtree, so
                                            // SuggestionReader sees only that element and not the
                                            // siblings after it.
                                            sug.Add(m_SuggestionReader.Read(externalSubtr.ReadSubtree()));
                                            ReadEnd(xmlReader, "Suggestion");
                                            break;

                                        default:
                                            break;
                                    }
                                }
                                ReadUnknown(externalSubtr);
                            }
                            instance.SuggestionArray = sug.ToArray();
                            break;
                        default:
                            break;
                    }
                }
                if (UnknownSchemaBehavior) ReadUnknown(xmlReader);
            }
            while (ReadNext(xmlReader));
        }
    }

    /// <summary>
    /// Reads one part of the availability response. Here ResponseMessage is a child element parsed
    /// into its own object, not a base whose fields are written onto this instance.
    /// </summary>
    class GetUserAvailabilityResponsePartReader : Reader<GetUserAvailabilityResponsePart>
    {
        ResponseMessageReader m_ResponseMessageReader;
        SuggestionDayResultReader m_SuggestionDayResultReader;

        public GetUserAvailabilityResponsePartReader(string tagName): base(tagName)
        {
        }

        public new static GetUserAvailabilityResponsePartReader Create(string tagName)
        {
            GetUserAvailabilityResponsePartReader reader = CreatedReadersCache.Get<GetUserAvailabilityResponsePartReader>(tagName);
            if (reader == null)
            {
                reader = new GetUserAvailabilityResponsePartReader(tagName);
                CreatedReadersCache.Set(reader);
            }
            return (reader);
        }

        public override void Read(System.Xml.XmlReader xmlReader, GetUserAvailabilityResponsePart instance)
        {
            if (IsUnknown(xmlReader))
            {
                ReadUnknown(xmlReader);
            }
            do
            {
                if (xmlReader.NodeType == System.Xml.XmlNodeType.Element || xmlReader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string localName = xmlReader.LocalName;
                    switch (localName)
                    {
                        case "ResponseMessage":
                            // The reader is requested under the tag name ResponseMessage rather
                            // than null, unlike the base readers that other readers keep for their
                            // default branch.
                            m_ResponseMessageReader = ResponseMessageReader.Create("ResponseMessage");
                            // The one-argument Read on the subtree returns a new ResponseMessage,
                            // which is stored on the part rather than merged into it.
                            instance.ResponseMessage = m_ResponseMessageReader.Read(xmlReader.ReadSubtree());
                            ReadEnd(xmlReader, "ResponseMessage");
                            break;
                        case "SuggestionDayResultArray":
                            // Days are gathered in a list and turned into an array at the end, so
                            // their order follows the document.
                            System.Xml.XmlReader externalSubtr = xmlReader.ReadSubtree();
                            List<SuggestionDayResult> sug = new List<SuggestionDayResult>();
                            while (ReadNextInSubtree(externalSubtr))
                            {
                                if (xmlReader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    string tagName = externalSubtr.LocalName;
                                    switch (tagName)
                                    {
                                        case "SuggestionDayResult":
                                            m_SuggestionDayResultReader = SuggestionDayResultReader.Create("SuggestionDayResult");
                                            sug.Add(m_SuggestionDayResultReader.Read(externalSubtr.ReadSubtree()));
                                            ReadEnd(xmlReader, "SuggestionDayResult");
                                            break;

                                        default:
                                            break;
                                    }
                                }
                                ReadUnknown(externalSubtr);
                            }
                            // This is assigned even when empty; if SuggestionDayResultArray is
                            // absent, the property keeps its prior value.
                            instance.SuggestionDayResultArray = sug.ToArray();
                            break;
                        // Names other than these two are ignored; nothing is forwarded to a base
                        // reader.
                        default:
                            break;
                    }
                }
                if (UnknownSchemaBehavior) ReadUnknown(xmlReader);
            }
            while (ReadNext(xmlReader));
        }
    }

    /// <summary>
    /// Reads a single working period: DayOfWeek is kept as raw text, and the start and end are
    /// plain integers from Convert.ToInt32.
    /// </summary>
    class WorkingPeriodReader : Reader<WorkingPeriod>
    {
        public WorkingPeriodReader(string tagName): base(tagName)
        {
        }

        public new static WorkingPeriodReader Create(string tagName)
        {
            WorkingPeriodReader reader = CreatedReadersCache.Get<WorkingPeriodReader>(tagName);
            if (reader == null)
            {
                reader = new WorkingPeriodReader(tagName);
                CreatedReadersCache.Set(reader);
            }
            return (reader);
        }

        public override void Read(System.Xml.XmlReader xmlReader, WorkingPeriod instance)
        {
            if (IsUnknown(xmlReader))
            {
                ReadUnknown(xmlReader);
            }
            do
            {
                if (xmlReader.NodeType == System.Xml.XmlNodeType.Element || xmlReader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string localName = xmlReader.LocalName;
                    switch (localName)
                    {
                        case "DayOfWeek":
                            if (xmlReader.IsEmptyElement == false)
                            {
                                xmlReader.Read();
                                string dayText = xmlReader.Value;
                                // There is no mapping to System.DayOfWeek and no validation here;
                                // whatever text the element holds is stored as it is.
                                instance.DayOfWeek = dayText;
                            }
                            break;
                        case "StartTimeInMinutes":
                            if (xmlReader.IsEmptyElement == false)
                            {
                                xmlReader.Read();
                                string startMinutes = xmlReader.Value;
                                // The minute counts are stored without range checks: "480" becomes
                                // 480, a negative value stays negative, and EndTimeInMinutes is
                                // never compared with StartTimeInMinutes.
                                instance.StartTimeInMinutes = Convert.ToInt32(startMinutes);
                            }
                            break;
                        case "EndTimeInMinutes":
                            if (xmlReader.IsEmptyElement == false)
                            {
                                xmlReader.Read();
                                string endMinutes = xmlReader.Value;
                                instance.EndTimeInMinutes = Convert.ToInt32(endMinutes);
                            }
                            break;
                        default:
                            break;
                    }
                }
                if (UnknownSchemaBehavior) ReadUnknown(xmlReader);
            }
            while (ReadNext(xmlReader));
        }
    }

    /// <summary>
    /// Reads working hours: one TimeZone child through TimeZoneReader, and a WorkingPeriodArray
    /// whose WorkingPeriod children become an array in document order.
    /// </summary>
    class WorkingHoursReader : Reader<WorkingHours>
    {
        TimeZoneReader m_TimeZoneReader;
        WorkingPeriodReader m_WorkingPeriodReader;

        public WorkingHoursReader(string tagName): base(tagName)
        {
        }

        public new static WorkingHoursReader Create(string tagName)
        {
            WorkingHoursReader reader = CreatedReadersCache.Get<WorkingHoursReader>(tagName);
            if (reader == null)
            {
                reader = new WorkingHoursReader(tagName);
                CreatedReadersCache.Set(reader);
            }
            return (reader);
        }

        public override void Read(System.Xml.XmlReader xmlReader, WorkingHours instance)
        {
            if (IsUnknown(xmlReader))
            {
                ReadUnknown(xmlReader);
            }
            do
            {
                if (xmlReader.NodeType == System.Xml.XmlNodeType.Element || xmlReader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string localName = xmlReader.LocalName;
                    switch (localName)
                    {
                        case "TimeZone":
                            // TimeZone is parsed from its own subtree into a new object by the
                            // one-argument Read, replacing any earlier value.
                            m_TimeZoneReader = TimeZoneReader.Create("TimeZone");
                            instance.TimeZone = m_TimeZoneReader.Read(xmlReader.ReadSubtree());
                            ReadEnd(xmlReader, "TimeZone");
                            break;
                        case "WorkingPeriodArray":
                            System.Xml.XmlReader externalSubtr = xmlReader.ReadSubtree();
                            List<WorkingPeriod> workingPeriods = new List<WorkingPeriod>();
                            while (ReadNextInSubtree(externalSubtr))
                            {
                                if (xmlReader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    string tagName = externalSubtr.LocalName;
                                    switch (tagName)
                                    {
                                        // Only WorkingPeriod children are collected; other names
                                        // fall to the empty default.
                                        case "WorkingPeriod":
                                            m_WorkingPeriodReader = WorkingPeriodReader.Create("WorkingPeriod");
                                            workingPeriods.Add(m_WorkingPeriodReader.Read(externalSubtr.ReadSubtree()));
                                            ReadEnd(xmlReader, "WorkingPeriod");
                                            break;

                                        default:
                                            break;
                                    }
                                }
                                ReadUnknown(externalSubtr);
                            }
                            // A WorkingPeriodArray with no WorkingPeriod children still yields an
                            // array, of length zero.
                            instance.WorkingPeriodArray = workingPeriods.ToArray();
                            break;
                        default:
                            break;
                    }
                }
                if (UnknownSchemaBehavior) ReadUnknown(xmlReader);
            }
            while (ReadNext(xmlReader));
        }
    }

    /// <summary>
    /// Reads a time zone's Bias and its two transition rules; a single StandardTimeReader type
    /// serves both StandardTime and DaylightTime.
    /// </summary>
    class TimeZoneReader : Reader<TimeZone>
    {
        StandardTimeReader m_StandardTimeReader;

        public TimeZoneReader(string tagName): base(tagName)
        {
        }

        public new static TimeZoneReader Create(string tagName)
        {
            TimeZoneReader reader = CreatedReadersCache.Get<TimeZoneReader>(tagName);
            if (reader == null)
            {
                reader = new TimeZoneReader(tagName);
                CreatedReadersCache.Set(reader);
            }
            return (reader);
        }

        public override void Read(System.Xml.XmlReader xmlReader, TimeZone instance)
        {
            if (IsUnknown(xmlReader))
            {
                ReadUnknown(xmlReader);
            }
            do
            {
                if (xmlReader.NodeType == System.Xml.XmlNodeType.Element || xmlReader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string localName = xmlReader.LocalName;
                    switch (localName)
                    {
                        case "Bias":
                            if (xmlReader.IsEmptyElement == false)
                            {
                                xmlReader.Read();
                                string biasText = xmlReader.Value;
                                // Bias is taken as a signed whole number, so "-60" gives -60 and
                                // "0" gives 0; an empty element leaves Bias unchanged.
                                instance.Bias = Convert.ToInt32(biasText);
                            }
                            break;
                        case "StandardTime":
                            m_StandardTimeReader = StandardTimeReader.Create("StandardTime");
                            // Each rule is parsed from its own subtree into a new object. Both
                            // rules use one reader type, so the two objects have the same shape.
                            instance.StandardTime = m_StandardTimeReader.Read(xmlReader.ReadSubtree());
                            ReadEnd(xmlReader, "StandardTime");
                            break;
                        case "DaylightTime":
                            // Requested under the tag name DaylightTime, so the cache can return a
                            // different StandardTimeReader from the one used for StandardTime; the
                            // field holds whichever was fetched last.
                            m_StandardTimeReader = StandardTimeReader.Create("DaylightTime");
                            instance.DaylightTime = m_StandardTimeReader.Read(xmlReader.ReadSubtree());
                            ReadEnd(xmlReader, "DaylightTime");
                            break;
                        default:
                            break;
                    }
                }
                if (UnknownSchemaBehavior) ReadUnknown(xmlReader);
            }
            while (ReadNext(xmlReader));
        }
    }
}
