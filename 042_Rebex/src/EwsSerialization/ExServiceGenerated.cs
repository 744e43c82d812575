/*
 * Deserializes XML into out-of-office settings, meeting suggestion results, attendee conflict
 * data, working hours and time zone objects. Each serializer's ReadContent fills an object it is
 * given by walking the current element's children and switching on their local names. Scalar text
 * is converted with Convert or a *Parser.Parse call, and nested elements are handed to other
 * serializers fetched through GetInstance and SerializerCache. The suggestion chain runs
 * SuggestionsResponse, SuggestionDayResult, Suggestion, then one of four conflict-data
 * serializers, which fall back to AttendeeConflictDataSerializer.ReadBaseContent; WorkingHours
 * reaches the time zone and WorkingPeriod serializers. Each nested element is read through a
 * subtree reader before the outer reader moves again.
 */
namespace EwsSerialization
{
    using System.Collections.Generic;
    using System.Xml;

    /// <summary>
    /// Reads an OofSettings element. OofState and ExternalAudience are parsed from text, and
    /// Duration, InternalReply and ExternalReply are handed to cached DurationSerializer and
    /// ReplyBodySerializer instances. Children with other names change nothing on settings.
    /// </summary>
    internal class OofSettingsSerializer : XmlElementSerializer<OofSettings>
    {

        /// <summary>
        /// Holds whichever DurationSerializer was last fetched in ReadContent. It is reassigned on
        /// every Duration element rather than once in the constructor.
        /// </summary>
        private DurationSerializer durationSerializer;

        /// <summary>
        /// Shared by the InternalReply and ExternalReply cases. After a read it refers to the
        /// serializer fetched under the name of the last reply element seen.
        /// </summary>
        private ReplyBodySerializer replySerializer;

        /// <summary>
        /// Asks SerializerCache for a serializer of this type under the given element name. On a
        /// null result it builds a new one and registers it, so later calls with the same name can
        /// get that instance back. Every serializer below repeats this lookup-then-add pattern.
        /// </summary>
        public static OofSettingsSerializer GetInstance(string elementName)
        {
            OofSettingsSerializer serializer = SerializerCache.Get<OofSettingsSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new OofSettingsSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Only passes the element name to the base class. Sub-serializers are not created here;
        /// ReadContent fetches them when their elements appear.
        /// </summary>
        public OofSettingsSerializer(string elementName) : 
                base(elementName)
        {
        }

        /// <summary>
        /// Fills the given OofSettings instead of returning a new object. If MoveToContent returns
        /// true, Advance runs once before the loop. The do-while then examines the current node at
        /// least once and repeats while HasMoreContent is true. Only Element or Attribute nodes are
        /// dispatched by name, and the move at the end of each pass happens only when the base
        /// ShouldAdvance flag is set.
        /// </summary>
        public override void ReadContent(System.Xml.XmlReader reader, OofSettings settings)
        {
            if (MoveToContent(reader))
            {
                Advance(reader);
            }
            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    switch (reader.LocalName)
                    {
                        // For a non-empty element, Read steps onto the node inside it and Value
                        // supplies the text given to the parser. A self-closing element leaves the
                        // property as it was.
                        case "OofState":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                settings.OofState = OofStateParser.Parse(reader.Value);
                            }
                            break;
                        case "ExternalAudience":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                settings.ExternalAudience = ExternalAudienceParser.Parse(reader.Value);
                            }
                            break;
                        // The nested element is read through ReadSubtree, so the child serializer
                        // sees only this element and its descendants. XmlReader requires that the
                        // original reader not be moved until the subtree reader is closed. For
                        // that reason SkipToEndElement on the outer reader comes only after
                        // Deserialize returns.
                        case "Duration":
                            durationSerializer = DurationSerializer.GetInstance("Duration");
                            settings.Duration = durationSerializer.Deserialize(reader.ReadSubtree());
                            SkipToEndElement(reader, "Duration");
                            break;
                        // The same ReplyBodySerializer type is fetched under a different element
                        // name for each reply, giving each name its own cache entry.
                        case "InternalReply":
                            replySerializer = ReplyBodySerializer.GetInstance("InternalReply");
                            settings.InternalReply = replySerializer.Deserialize(reader.ReadSubtree());
                            SkipToEndElement(reader, "InternalReply");
                            break;
                        case "ExternalReply":
                            replySerializer = ReplyBodySerializer.GetInstance("ExternalReply");
                            settings.ExternalReply = replySerializer.Deserialize(reader.ReadSubtree());
                            SkipToEndElement(reader, "ExternalReply");
                            break;
                    }
                }
                if (ShouldAdvance)
                {
                    Advance(reader);
                }
            }
            while (HasMoreContent(reader));
        }
    }

    /// <summary>
    /// Helper serializer with no generic result type. The four conflict-data serializers obtain it
    /// under a null element name and pass it the child elements they do not handle themselves.
    /// </summary>
    internal class AttendeeConflictDataSerializer : XmlElementSerializer
    {

        /// <summary>
        /// Every caller here passes null, so the cache entry for this type is keyed by a null name.
        /// </summary>
        public static AttendeeConflictDataSerializer GetInstance(string elementName)
        {
            AttendeeConflictDataSerializer serializer = SerializerCache.Get<AttendeeConflictDataSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new AttendeeConflictDataSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public AttendeeConflictDataSerializer(string elementName) : 
                base(elementName)
        {
        }

        /// <summary>
        /// Takes the base type AttendeeConflictData, so it accepts any of the four derived kinds.
        /// It runs the same MoveToContent, Advance and HasMoreContent loop as the other readers but
        /// has no name dispatch. It moves the reader onward and sets no member of data.
        /// </summary>
        public void ReadBaseContent(System.Xml.XmlReader reader, AttendeeConflictData data)
        {
            if (MoveToContent(reader))
            {
                Advance(reader);
            }
            do
            {
                if (ShouldAdvance)
                {
                    Advance(reader);
                }
            }
            while (HasMoreContent(reader));
        }
    }

    /// <summary>
    /// Reads the four member-count fields of a group conflict entry. Every other child element goes
    /// to the shared base reader.
    /// </summary>
    internal class GroupAttendeeConflictDataSerializer : XmlElementSerializer<GroupAttendeeConflictData>
    {

        /// <summary>
        /// Fetched once in the constructor and reused for each element that reaches the default
        /// case.
        /// </summary>
        private AttendeeConflictDataSerializer baseSerializer;

        public static GroupAttendeeConflictDataSerializer GetInstance(string elementName)
        {
            GroupAttendeeConflictDataSerializer serializer = SerializerCache.Get<GroupAttendeeConflictDataSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new GroupAttendeeConflictDataSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Unlike the sub-serializer fields elsewhere, this one is fetched eagerly, so constructing
        /// this serializer also registers AttendeeConflictDataSerializer in the cache if it is not
        /// there yet.
        /// </summary>
        public GroupAttendeeConflictDataSerializer(string elementName) : 
                base(elementName)
        {
            this.baseSerializer = AttendeeConflictDataSerializer.GetInstance(null);
        }

        /// <summary>
        /// Populates data in place, using the same loop shape as OofSettingsSerializer.ReadContent.
        /// The switch decides between the local parse and delegation to the base reader.
        /// </summary>
        public override void ReadContent(System.Xml.XmlReader reader, GroupAttendeeConflictData data)
        {
            if (MoveToContent(reader))
            {
                Advance(reader);
            }
            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    switch (reader.LocalName)
                    {
                        // Each count goes through Convert.ToInt32: "12" becomes 12, non-numeric
                        // text throws FormatException, and a value beyond the Int32 range throws
                        // OverflowException. A self-closing element leaves the field at its prior
                        // value.
                        case "NumberOfMembers":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                data.NumberOfMembers = System.Convert.ToInt32(reader.Value);
                            }
                            break;
                        case "NumberOfMembersAvailable":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                data.NumberOfMembersAvailable = System.Convert.ToInt32(reader.Value);
                            }
                            break;
                        case "NumberOfMembersWithConflict":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                data.NumberOfMembersWithConflict = System.Convert.ToInt32(reader.Value);
                            }
                            break;
                        case "NumberOfMembersWithNoData":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                data.NumberOfMembersWithNoData = System.Convert.ToInt32(reader.Value);
                            }
                            break;
                        // Any name other than the four counts falls through here. The base reader
                        // works on the same reader, so the ShouldAdvance check below sees whatever
                        // position that call left.
                        default:
                            this.baseSerializer.ReadBaseContent(reader, data);
                            break;
                    }
                }
                if (ShouldAdvance)
                {
                    Advance(reader);
                }
            }
            while (HasMoreContent(reader));
        }
    }

    /// <summary>
    /// Reads an individual attendee conflict entry. BusyType is parsed by BusyTypeParser, and every
    /// other element goes to the shared base reader.
    /// </summary>
    internal class IndividualAttendeeConflictDataSerializer : XmlElementSerializer<IndividualAttendeeConflictData>
    {

        /// <summary>
        /// Fetched once in the constructor under a null name, the same way as in the group
        /// serializer.
        /// </summary>
        private AttendeeConflictDataSerializer baseSerializer;

        public static IndividualAttendeeConflictDataSerializer GetInstance(string elementName)
        {
            IndividualAttendeeConflictDataSerializer serializer = SerializerCache.Get<IndividualAttendeeConflictDataSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new IndividualAttendeeConflictDataSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public IndividualAttendeeConflictDataSerializer(string elementName) : 
                base(elementName)
        {
            this.baseSerializer = AttendeeConflictDataSerializer.GetInstance(null);
        }

        public override void ReadContent(System.Xml.XmlReader reader, IndividualAttendeeConflictData data)
        {
            if (MoveToContent(reader))
            {
                Advance(reader);
            }
            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    // Only one name is handled here, so an if/else stands in for a switch. Its
                    // else branch plays the role of the group serializer's default case.
                    if (reader.LocalName == "BusyType")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            data.BusyType = BusyTypeParser.Parse(reader.Value);
                        }
                    }
                    else
                    {
                        this.baseSerializer.ReadBaseContent(reader, data);
                    }
                }
                if (ShouldAdvance)
                {
                    Advance(reader);
                }
            }
            while (HasMoreContent(reader));
        }
    }

    /// <summary>
    /// Handles no element names of its own. Every Element or Attribute node is passed to the shared
    /// base reader.
    /// </summary>
    internal class TooBigGroupAttendeeConflictDataSerializer : XmlElementSerializer<TooBigGroupAttendeeConflictData>
    {

        private AttendeeConflictDataSerializer baseSerializer;

        public static TooBigGroupAttendeeConflictDataSerializer GetInstance(string elementName)
        {
            TooBigGroupAttendeeConflictDataSerializer serializer = SerializerCache.Get<TooBigGroupAttendeeConflictDataSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new TooBigGroupAttendeeConflictDataSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public TooBigGroupAttendeeConflictDataSerializer(string elementName) : 
                base(elementName)
        {
            this.baseSerializer = AttendeeConflictDataSerializer.GetInstance(null);
        }

        /// <summary>
        /// Loop shape matches the other readers, but the dispatch step is a single unconditional
        /// call into ReadBaseContent.
        /// </summary>
        public override void ReadContent(System.Xml.XmlReader reader, TooBigGroupAttendeeConflictData data)
        {
            if (MoveToContent(reader))
            {
                Advance(reader);
            }
            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    this.baseSerializer.ReadBaseContent(reader, data);
                }
                if (ShouldAdvance)
                {
                    Advance(reader);
                }
            }
            while (HasMoreContent(reader));
        }
    }

    /// <summary>
    /// Built the same way as TooBigGroupAttendeeConflictDataSerializer. It differs only in the
    /// result type handled through the generic base.
    /// </summary>
    internal class UnknownAttendeeConflictDataSerializer : XmlElementSerializer<UnknownAttendeeConflictData>
    {

        private AttendeeConflictDataSerializer baseSerializer;

        public static UnknownAttendeeConflictDataSerializer GetInstance(string elementName)
        {
            UnknownAttendeeConflictDataSerializer serializer = SerializerCache.Get<UnknownAttendeeConflictDataSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new UnknownAttendeeConflictDataSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public UnknownAttendeeConflictDataSerializer(string elementName) : 
                base(elementName)
        {
            this.baseSerializer = AttendeeConflictDataSerializer.GetInstance(null);
        }

        public override void ReadContent(System.Xml.XmlReader reader, UnknownAttendeeConflictData data)
        {
            if (MoveToContent(reader))
            {
                Advance(reader);
            }
            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    this.baseSerializer.ReadBaseContent(reader, data);
                }
                if (ShouldAdvance)
                {
                    Advance(reader);
                }
            }
            while (HasMoreContent(reader));
        }
    }

    /// <summary>
    /// Reads one Suggestion: three scalar children and an AttendeeConflictDataArray whose child
    /// element names each pick one of four derived serializers.
    /// </summary>
    internal class SuggestionSerializer : XmlElementSerializer<Suggestion>
    {

        /// <summary>
        /// These four fields are each fetched the first time their element kind appears in an array
        /// and fetched again on every later occurrence.
        /// </summary>
        private GroupAttendeeConflictDataSerializer groupSerializer;

        private TooBigGroupAttendeeConflictDataSerializer tooBigGroupSerializer;

        private UnknownAttendeeConflictDataSerializer unknownSerializer;

        private IndividualAttendeeConflictDataSerializer individualSerializer;

        public static SuggestionSerializer GetInstance(string elementName)
        {
            SuggestionSerializer serializer = SerializerCache.Get<SuggestionSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new SuggestionSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public SuggestionSerializer(string elementName) : 
                base(elementName)
        {
        }

        /// <summary>
        /// Fills the given Suggestion. The scalar cases follow the Read-then-Value pattern, and the
        /// array case builds a list from a nested reader.
        /// </summary>
        public override void ReadContent(System.Xml.XmlReader reader, Suggestion suggestion)
        {
            if (MoveToContent(reader))
            {
                Advance(reader);
            }
            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    switch (reader.LocalName)
                    {
                        // Convert.ToDateTime parses with the current culture, so whether a given
                        // text is accepted can depend on the thread's culture. Unparseable text
                        // throws FormatException.
                        case "MeetingTime":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                suggestion.MeetingTime = System.Convert.ToDateTime(reader.Value);
                            }
                            break;
                        // Convert.ToBoolean accepts only "true" or "false" in any letter case,
                        // ignoring surrounding whitespace. Text such as "1" throws
                        // FormatException.
                        case "IsWorkTime":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                suggestion.IsWorkTime = System.Convert.ToBoolean(reader.Value);
                            }
                            break;
                        case "SuggestionQuality":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                suggestion.SuggestionQuality = SuggestionQualityParser.Parse(reader.Value);
                            }
                            break;
                        // The array gets its own subtree reader. ReadNext steps it through the
                        // array's nodes, each recognized child is deserialized from a further
                        // nested subtree, and Advance moves the array reader on after every node.
                        // Entries are appended in document order to a list typed as the base
                        // class. For example, a Group entry followed by an Individual entry yields
                        // a two-element array holding one of each derived type.
                        case "AttendeeConflictDataArray":
                        {
                            System.Xml.XmlReader arrayReader = reader.ReadSubtree();
                            System.Collections.Generic.List<AttendeeConflictData> conflicts = new System.Collections.Generic.List<AttendeeConflictData>();
                            while (ReadNext(arrayReader))
                            {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                                {
                                    // The element name alone selects the derived type. A child
                                    // with any other name is not added, and only the Advance below
                                    // steps past it.
                                    switch (arrayReader.LocalName)
                                    {
                                        case "GroupAttendeeConflictData":
                                            this.groupSerializer = GroupAttendeeConflictDataSerializer.GetInstance("GroupAttendeeConflictData");
                                            conflicts.Add(this.groupSerializer.Deserialize(arrayReader.ReadSubtree()));
                                            SkipToEndElement(reader, "GroupAttendeeConflictData");
                                            break;
                                        case "TooBigGroupAttendeeConflictData":
                                            this.tooBigGroupSerializer = TooBigGroupAttendeeConflictDataSerializer.GetInstance("TooBigGroupAttendeeConflictData");
                                            conflicts.Add(this.tooBigGroupSerializer.Deserialize(arrayReader.ReadSubtree()));
                                            SkipToEndElement(reader, "TooBigGroupAttendeeConflictData");
                                            break;
                                        case "UnknownAttendeeConflictData":
                                            this.unknownSerializer = UnknownAttendeeConflictDataSerializer.GetInstance("UnknownAttendeeConflictData");
                                            conflicts.Add(this.unknownSerializer.Deserialize(arrayReader.ReadSubtree()));
                                            SkipToEndElement(reader, "UnknownAttendeeConflictData");
                                            break;
                                        case "IndividualAttendeeConflictData":
                                            this.individualSerializer = IndividualAttendeeConflictDataSerializer.GetInstance("IndividualAttendeeConflictData");
                                            conflicts.Add(this.individualSerializer.Deserialize(arrayReader.ReadSubtree()));
                                            SkipToEndElement(reader, "IndividualAttendeeConflictData");
                                            break;
                                    }
                                }
                                Advance(arrayReader);
                            }
                            // ToArray copies the list into a fixed-length array. An array element
                            // with no recognized children yields an empty array, not null.
                            suggestion.AttendeeConflictDataArray = conflicts.ToArray();
                            break;
                        }
                    }
                }
                if (ShouldAdvance)
                {
                    Advance(reader);
                }
            }
            while (HasMoreContent(reader));
        }
    }

    /// <summary>
    /// Reads one day's result. Date and DayQuality are scalars, and SuggestionArray is built from
    /// Suggestion children with the same nested-subtree loop used for conflict arrays.
    /// </summary>
    internal class SuggestionDayResultSerializer : XmlElementSerializer<SuggestionDayResult>
    {

        private SuggestionSerializer suggestionSerializer;

        public static SuggestionDayResultSerializer GetInstance(string elementName)
        {
            SuggestionDayResultSerializer serializer = SerializerCache.Get<SuggestionDayResultSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new SuggestionDayResultSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public SuggestionDayResultSerializer(string elementName) : 
                base(elementName)
        {
        }

        public override void ReadContent(System.Xml.XmlReader reader, SuggestionDayResult result)
        {
            if (MoveToContent(reader))
            {
                Advance(reader);
            }
            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    switch (reader.LocalName)
                    {
                        case "Date":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Same culture-dependent Convert.ToDateTime parsing as MeetingTime
                                // in SuggestionSerializer.
                                result.Date = System.Convert.ToDateTime(reader.Value);
                            }
                            break;
                        case "DayQuality":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // DayQuality reuses SuggestionQualityParser; there is no separate
                                // parser for day quality.
                                result.DayQuality = SuggestionQualityParser.Parse(reader.Value);
                            }
                            break;
                        // For example, two Suggestion children give a two-element SuggestionArray
                        // in document order. Children with other names are stepped past and not
                        // added.
                        case "SuggestionArray":
                        {
                            System.Xml.XmlReader arrayReader = reader.ReadSubtree();
                            System.Collections.Generic.List<Suggestion> suggestions = new System.Collections.Generic.List<Suggestion>();
                            while (ReadNext(arrayReader))
                            {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                                {
                                    if (arrayReader.LocalName == "Suggestion")
                                    {
                                        this.suggestionSerializer = SuggestionSerializer.GetInstance("Suggestion");
                                        suggestions.Add(this.suggestionSerializer.Deserialize(arrayReader.ReadSubtree()));
                                        SkipToEndElement(reader, "Suggestion");
                                    }
                                }
                                Advance(arrayReader);
                            }
                            result.SuggestionArray = suggestions.ToArray();
                            break;
                        }
                    }
                }
                if (ShouldAdvance)
                {
                    Advance(reader);
                }
            }
            while (HasMoreContent(reader));
        }
    }

    /// <summary>
    /// Top of the suggestion chain. ResponseMessage is read as a single nested object, and each
    /// SuggestionDayResult child passes down through SuggestionDayResultSerializer,
    /// SuggestionSerializer and the conflict-data serializers.
    /// </summary>
    internal class SuggestionsResponseSerializer : XmlElementSerializer<SuggestionsResponse>
    {

        private ResponseMessageSerializer responseMessageSerializer;

        private SuggestionDayResultSerializer dayResultSerializer;

        public static SuggestionsResponseSerializer GetInstance(string elementName)
        {
            SuggestionsResponseSerializer serializer = SerializerCache.Get<SuggestionsResponseSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new SuggestionsResponseSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public SuggestionsResponseSerializer(string elementName) : 
                base(elementName)
        {
        }

        public override void ReadContent(System.Xml.XmlReader reader, SuggestionsResponse response)
        {
            if (MoveToContent(reader))
            {
                Advance(reader);
            }
            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    switch (reader.LocalName)
                    {
                        // A single nested object read through a subtree reader, like Duration in
                        // OofSettingsSerializer. No list is involved.
                        case "ResponseMessage":
                            this.responseMessageSerializer = ResponseMessageSerializer.GetInstance("ResponseMessage");
                            response.ResponseMessage = this.responseMessageSerializer.Deserialize(reader.ReadSubtree());
                            SkipToEndElement(reader, "ResponseMessage");
                            break;
                        // Collects day results in document order. An array element with no
                        // SuggestionDayResult children still assigns an empty array.
                        case "SuggestionDayResultArray":
                        {
                            System.Xml.XmlReader arrayReader = reader.ReadSubtree();
                            List<SuggestionDayResult> results = new System.Collections.Generic.List<SuggestionDayResult>();
                            while (ReadNext(arrayReader))
                            {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                                {
                                    if (arrayReader.LocalName == "SuggestionDayResult")
                                    {
                                        this.dayResultSerializer = SuggestionDayResultSerializer.GetInstance("SuggestionDayResult");
                                        results.Add(this.dayResultSerializer.Deserialize(arrayReader.ReadSubtree()));
                                        SkipToEndElement(reader, "SuggestionDayResult");
                                    }
                                }
                                // Runs after every node of the array, matched or not, which is
                                // what moves the loop past unrecognized children.
                                Advance(arrayReader);
                            }
                            response.SuggestionDayResultArray = results.ToArray();
                            break;
                        }
                    }
                }
                if (ShouldAdvance)
                {
                    Advance(reader);
                }
            }
            while (HasMoreContent(reader));
        }
    }

    /// <summary>
    /// Reads one WorkingPeriod from three scalar children.
    /// </summary>
    internal class WorkingPeriodSerializer : XmlElementSerializer<WorkingPeriod>
    {

        public static WorkingPeriodSerializer GetInstance(string elementName)
        {
            WorkingPeriodSerializer serializer = SerializerCache.Get<WorkingPeriodSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new WorkingPeriodSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public WorkingPeriodSerializer(string elementName) : 
                base(elementName)
        {
        }

        public override void ReadContent(System.Xml.XmlReader reader, WorkingPeriod period)
        {
            if (MoveToContent(reader))
            {
                Advance(reader);
            }
            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    switch (reader.LocalName)
                    {
                        // DayOfWeek is stored as the raw text, with no parsing or validation,
                        // unlike the two integer fields. A self-closing element leaves it
                        // unchanged.
                        case "DayOfWeek":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                period.DayOfWeek = reader.Value;
                            }
                            break;
                        // Convert.ToInt32 turns "480" into 480. Nothing here relates start to end,
                        // so an EndTimeInMinutes lower than StartTimeInMinutes is stored exactly
                        // as given.
                        case "StartTimeInMinutes":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                period.StartTimeInMinutes = System.Convert.ToInt32(reader.Value);
                            }
                            break;
                        case "EndTimeInMinutes":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                period.EndTimeInMinutes = System.Convert.ToInt32(reader.Value);
                            }
                            break;
                    }
                }
                if (ShouldAdvance)
                {
                    Advance(reader);
                }
            }
            while (HasMoreContent(reader));
        }
    }

    /// <summary>
    /// Reads a WorkingHours element: a TimeZone object plus a WorkingPeriodArray of WorkingPeriod
    /// children.
    /// </summary>
    internal class WorkingHoursSerializer : XmlElementSerializer<WorkingHours>
    {

        private SerializableTimeZoneSerializer timeZoneSerializer;

        private WorkingPeriodSerializer workingPeriodSerializer;

        public static WorkingHoursSerializer GetInstance(string elementName)
        {
            WorkingHoursSerializer serializer = SerializerCache.Get<WorkingHoursSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new WorkingHoursSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public WorkingHoursSerializer(string elementName) : 
                base(elementName)
        {
        }

        public override void ReadContent(System.Xml.XmlReader reader, WorkingHours workingHours)
        {
            if (MoveToContent(reader))
            {
                Advance(reader);
            }
            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    switch (reader.LocalName)
                    {
                        // Fetched under the name "TimeZone", which is its own cache entry,
                        // separate from any other name SerializableTimeZoneSerializer is requested
                        // under.
                        case "TimeZone":
                            this.timeZoneSerializer = SerializableTimeZoneSerializer.GetInstance("TimeZone");
                            workingHours.TimeZone = this.timeZoneSerializer.Deserialize(reader.ReadSubtree());
                            SkipToEndElement(reader, "TimeZone");
                            break;
                        // For example, three WorkingPeriod children produce a three-element array
                        // in document order. An element with no such children gives an empty
                        // array.
                        case "WorkingPeriodArray":
                        {
                            System.Xml.XmlReader arrayReader = reader.ReadSubtree();
                            List<WorkingPeriod> periods = new System.Collections.Generic.List<WorkingPeriod>();
                            while (ReadNext(arrayReader))
                            {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                                {
                                    if (arrayReader.LocalName == "WorkingPeriod")
                                    {
                                        this.workingPeriodSerializer = WorkingPeriodSerializer.GetInstance("WorkingPeriod");
                                        periods.Add(this.workingPeriodSerializer.Deserialize(arrayReader.ReadSubtree()));
                                        SkipToEndElement(reader, "WorkingPeriod");
                                    }
                                }
                                Advance(arrayReader);
                            }
                            workingHours.WorkingPeriodArray = periods.ToArray();
                            break;
                        }
                    }
                }
                if (ShouldAdvance)
                {
                    Advance(reader);
                }
            }
            while (HasMoreContent(reader));
        }
    }

    /// <summary>
    /// Reads a SerializableTimeZone made of an integer Bias and two nested time sections, both
    /// handled by SerializableTimeZoneTimeSerializer.
    /// </summary>
    internal class SerializableTimeZoneSerializer : XmlElementSerializer<SerializableTimeZone>
    {

        /// <summary>
        /// Shared by StandardTime and DaylightTime and fetched under each section's own name when
        /// it appears. After a read it holds whichever section was read last.
        /// </summary>
        private SerializableTimeZoneTimeSerializer timeSerializer;

        public static SerializableTimeZoneSerializer GetInstance(string elementName)
        {
            SerializableTimeZoneSerializer serializer = SerializerCache.Get<SerializableTimeZoneSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new SerializableTimeZoneSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public SerializableTimeZoneSerializer(string elementName) : 
                base(elementName)
        {
        }

        public override void ReadContent(System.Xml.XmlReader reader, SerializableTimeZone timeZone)
        {
            if (MoveToContent(reader))
            {
                Advance(reader);
            }
            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    switch (reader.LocalName)
                    {
                        // Convert.ToInt32 accepts a leading sign, so "-60" yields -60. Text with a
                        // fraction, such as "1.5", throws FormatException.
                        case "Bias":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                timeZone.Bias = System.Convert.ToInt32(reader.Value);
                            }
                            break;
                        // If either section is absent, the matching property keeps whatever the
                        // SerializableTimeZone held before ReadContent ran.
                        case "StandardTime":
                            this.timeSerializer = SerializableTimeZoneTimeSerializer.GetInstance("StandardTime");
                            timeZone.StandardTime = this.timeSerializer.Deserialize(reader.ReadSubtree());
                            SkipToEndElement(reader, "StandardTime");
                            break;
                        case "DaylightTime":
                            this.timeSerializer = SerializableTimeZoneTimeSerializer.GetInstance("DaylightTime");
                            timeZone.DaylightTime = this.timeSerializer.Deserialize(reader.ReadSubtree());
                            SkipToEndElement(reader, "DaylightTime");
                            break;
                    }
                }
                if (ShouldAdvance)
                {
                    Advance(reader);
                }
            }
            while (HasMoreContent(reader));
        }
    }
}
