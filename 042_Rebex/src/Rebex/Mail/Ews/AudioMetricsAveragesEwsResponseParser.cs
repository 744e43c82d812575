/*
 * Turns the XML for a UMReportRawCounters object into that object, including a nested block of
 * audio metric averages. UMReportRawCountersParser reads the flat counters and the Date. It hands
 * the AudioMetricsAverages element to AudioMetricsAveragesParser through a subtree reader. That
 * parser in turn hands each metric element, such as NMOS or Jitter, to AudioMetricsAverageParser,
 * which fills a TotalValue and TotalCount pair. All three classes run the same loop: call Advance
 * once when IsAtRootElement is true, dispatch element and attribute nodes on their local name, and
 * repeat while HasMoreNodes returns true. Instances come from GetInstance, which reuses one from
 * ParserCache by name before constructing a new one.
 */
using System.Xml;
namespace Rebex.Mail.Ews
{
    /// <summary>
    /// Fills one UMReportRawCounters from nine long counters, a Date and a nested
    /// AudioMetricsAverages object.
    /// </summary>
    internal class UMReportRawCountersParser : EwsElementParser<UMReportRawCounters>
    {
        /// <summary>
        /// Holds the parser last fetched for an AudioMetricsAverages element. It is reassigned on
        /// each match and read only right after being set.
        /// </summary>
        private AudioMetricsAveragesParser averagesParser;

        /// <summary>
        /// Looks the parser up in ParserCache by name. On a miss it constructs one and registers
        /// it, so the next Get with that name can find it.
        /// </summary>
        public static UMReportRawCountersParser GetInstance(string name)
        {
            UMReportRawCountersParser parser = ParserCache.Get<UMReportRawCountersParser>(name);
            if (parser == null)
            {
                parser = new UMReportRawCountersParser(name);
                ParserCache.Register(parser);
            }
            return parser;
        }

        public UMReportRawCountersParser(string name)
            : base(name)
        {
        }

        /// <summary>
        /// Fills the caller-supplied item in place. A property whose element is absent or written
        /// as an empty tag keeps whatever value item already had.
        /// </summary>
        public override void ParseElement(XmlReader reader, UMReportRawCounters item)
        {
            if (IsAtRootElement(reader))
            {
                Advance(reader);
            }

            do
            {
                // Only element and attribute nodes are dispatched. Text, whitespace and end tags
                // go straight to the advance step.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // Matching is on LocalName, so a namespace prefix makes no difference, and the
                    // switch is case-sensitive. Names with no case are passed over without error.
                    switch (reader.LocalName)
                    {
                        case "AutoAttendantCalls":
                            // For a non-empty element, Read moves to its text node, whose Value is
                            // the counter. For example,
                            // <AutoAttendantCalls>42</AutoAttendantCalls> sets AutoAttendantCalls
                            // to 42. Non-numeric text throws FormatException, and text outside the
                            // long range throws OverflowException. The other counters below follow
                            // the same pattern.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.AutoAttendantCalls = System.Convert.ToInt64(reader.Value);
                            }
                            break;
                        case "FailedCalls":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.FailedCalls = System.Convert.ToInt64(reader.Value);
                            }
                            break;
                        case "FaxCalls":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.FaxCalls = System.Convert.ToInt64(reader.Value);
                            }
                            break;
                        case "MissedCalls":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.MissedCalls = System.Convert.ToInt64(reader.Value);
                            }
                            break;
                        case "OtherCalls":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.OtherCalls = System.Convert.ToInt64(reader.Value);
                            }
                            break;
                        case "OutboundCalls":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.OutboundCalls = System.Convert.ToInt64(reader.Value);
                            }
                            break;
                        case "SubscriberAccessCalls":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.SubscriberAccessCalls = System.Convert.ToInt64(reader.Value);
                            }
                            break;
                        case "VoiceMailCalls":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.VoiceMailCalls = System.Convert.ToInt64(reader.Value);
                            }
                            break;
                        case "TotalCalls":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.TotalCalls = System.Convert.ToInt64(reader.Value);
                            }
                            break;
                        // XmlConvert reads the XML Schema format and keeps the time zone kind as
                        // sent. An empty <Date/> leaves the default DateTime.
                        case "Date":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.Date = XmlConvert.ToDateTime(
                                    reader.Value, XmlDateTimeSerializationMode.RoundtripKind);
                            }
                            break;
                        // ReadSubtree confines AudioMetricsAveragesParser to this element and its
                        // descendants, and the parsed object replaces item.AudioMetricsAverages.
                        // SkipToEndElement is then called with the same element name before the
                        // loop advances. A second AudioMetricsAverages element would overwrite the
                        // first.
                        case "AudioMetricsAverages":
                            averagesParser = AudioMetricsAveragesParser.GetInstance("AudioMetricsAverages");
                            item.AudioMetricsAverages = averagesParser.Parse(reader.ReadSubtree());
                            SkipToEndElement(reader, "AudioMetricsAverages");
                            break;
                    }
                }

                // AdvanceAfterElement is a base-class member. It decides whether this loop calls
                // Advance itself before HasMoreNodes is checked.
                if (AdvanceAfterElement)
                {
                    Advance(reader);
                }
            }
            while (HasMoreNodes(reader));
        }
    }

    /// <summary>
    /// Parses an AudioMetricsAverages element into six AudioMetricsAverage values and one long call
    /// count.
    /// </summary>
    internal class AudioMetricsAveragesParser : EwsElementParser<AudioMetricsAverages>
    {
        /// <summary>
        /// Reassigned for every metric child, each time under that child's name. It is read only
        /// right after being set.
        /// </summary>
        private AudioMetricsAverageParser averageParser;

        public static AudioMetricsAveragesParser GetInstance(string name)
        {
            AudioMetricsAveragesParser parser = ParserCache.Get<AudioMetricsAveragesParser>(name);
            if (parser == null)
            {
                parser = new AudioMetricsAveragesParser(name);
                ParserCache.Register(parser);
            }
            return parser;
        }

        public AudioMetricsAveragesParser(string name)
            : base(name)
        {
        }

        public override void ParseElement(XmlReader reader, AudioMetricsAverages item)
        {
            if (IsAtRootElement(reader))
            {
                Advance(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // Each metric child is handed to an AudioMetricsAverageParser fetched
                        // under the child's own name, so the six metrics go through GetInstance
                        // with six different names. The parsed object replaces the matching
                        // property.
                        case "NMOS":
                            averageParser = AudioMetricsAverageParser.GetInstance("NMOS");
                            item.NMOS = averageParser.Parse(reader.ReadSubtree());
                            SkipToEndElement(reader, "NMOS");
                            break;
                        case "NMOSDegradation":
                            averageParser = AudioMetricsAverageParser.GetInstance("NMOSDegradation");
                            item.NMOSDegradation = averageParser.Parse(reader.ReadSubtree());
                            SkipToEndElement(reader, "NMOSDegradation");
                            break;
                        case "Jitter":
                            averageParser = AudioMetricsAverageParser.GetInstance("Jitter");
                            item.Jitter = averageParser.Parse(reader.ReadSubtree());
                            SkipToEndElement(reader, "Jitter");
                            break;
                        case "PercentPacketLoss":
                            averageParser = AudioMetricsAverageParser.GetInstance("PercentPacketLoss");
                            item.PercentPacketLoss = averageParser.Parse(reader.ReadSubtree());
                            SkipToEndElement(reader, "PercentPacketLoss");
                            break;
                        case "RoundTrip":
                            averageParser = AudioMetricsAverageParser.GetInstance("RoundTrip");
                            item.RoundTrip = averageParser.Parse(reader.ReadSubtree());
                            SkipToEndElement(reader, "RoundTrip");
                            break;
                        case "BurstLossDuration":
                            averageParser = AudioMetricsAverageParser.GetInstance("BurstLossDuration");
                            item.BurstLossDuration = averageParser.Parse(reader.ReadSubtree());
                            SkipToEndElement(reader, "BurstLossDuration");
                            break;
                        case "TotalAudioQualityCallsSampled":
                            // TotalAudioQualityCallsSampled is the only plain value in this
                            // element. For example, a text of 120 yields 120, while an empty
                            // element leaves the property as it was.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                var value = reader.Value;
                                item.TotalAudioQualityCallsSampled = System.Convert.ToInt64(value);
                            }

                            break;
                    }
                }

                if (AdvanceAfterElement)
                {
                    Advance(reader);
                }
            }
            while (HasMoreNodes(reader));
        }
    }

    /// <summary>
    /// Reads one metric's TotalValue and TotalCount. The same class serves every metric element,
    /// whatever its name.
    /// </summary>
    internal class AudioMetricsAverageParser : EwsElementParser<AudioMetricsAverage>
    {
        public static AudioMetricsAverageParser GetInstance(string name)
        {
            AudioMetricsAverageParser parser = ParserCache.Get<AudioMetricsAverageParser>(name);
            if (parser == null)
            {
                parser = new AudioMetricsAverageParser(name);
                ParserCache.Register(parser);
            }
            return parser;
        }

        public AudioMetricsAverageParser(string name)
            : base(name)
        {
        }

        public override void ParseElement(XmlReader reader, AudioMetricsAverage item)
        {
            if (IsAtRootElement(reader))
            {
                Advance(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "TotalValue":
                            // Conversion uses the invariant culture, so "2.75" becomes 2.75 even
                            // when the thread culture writes decimals with a comma. Text that is
                            // not a number throws FormatException.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.TotalValue = System.Convert.ToDouble(reader.Value,
                                    System.Globalization.CultureInfo.InvariantCulture);
                            }
                            break;
                        // TotalCount is also parsed as a double, so a count written as "17" is
                        // stored as 17.0.
                        case "TotalCount":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.TotalCount = System.Convert.ToDouble(reader.Value,
                                    System.Globalization.CultureInfo.InvariantCulture);
                            }
                            break;
                    }
                }

                if (AdvanceAfterElement)
                {
                    Advance(reader);
                }
            }
            while (HasMoreNodes(reader));
        }
    }
}
