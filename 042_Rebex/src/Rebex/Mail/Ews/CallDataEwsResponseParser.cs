/*
 * Builds a CallDataRecordsResponse from the XML answer to a call data request.
 * CallDataRecordsResponseParser walks the response and collects each CDRData element found inside
 * CallDataRecords into an array of CallDataRecord. It passes every other element or attribute to a
 * CommonResponseParser held from construction. Each CDRData is parsed by CallDataRecordParser,
 * which maps text children to string, DateTime and int properties. That parser hands a nested
 * AudioQualityMetrics element to AudioQualityMetricsParser, which fills float values and a codec
 * name. Nested parsers read from a ReadSubtree reader and are fetched through GetInstance, which
 * reuses an instance from ParserCache by name.
 */
using System.Collections.Generic;
using System.Xml;
namespace Rebex.Mail.Ews
{
    /// <summary>
    /// Reads the top level of the response, where only CallDataRecords is handled here.
    /// </summary>
    internal class CallDataRecordsResponseParser : EwsElementParser<CallDataRecordsResponse>
    {
        /// <summary>
        /// Fallback for every element or attribute other than CallDataRecords. It is set once in
        /// the constructor and used for all such nodes this instance sees.
        /// </summary>
        private CommonResponseParser responseParser;

        /// <summary>
        /// Refetched for each CDRData element and used only right after being assigned.
        /// </summary>
        private CallDataRecordParser recordParser;

        /// <summary>
        /// Returns the ParserCache entry for this name, or constructs and registers a new parser
        /// when there is none.
        /// </summary>
        public static CallDataRecordsResponseParser GetInstance(string name)
        {
            CallDataRecordsResponseParser parser = ParserCache.Get<CallDataRecordsResponseParser>(name);
            if (parser == null)
            {
                parser = new CallDataRecordsResponseParser(name);
                ParserCache.Register(parser);
            }
            return parser;
        }

        public CallDataRecordsResponseParser(string name)
            : base(name)
        {
            // GetInstance is called with a null name, so the fallback does not depend on the name
            // this parser was created with.
            responseParser = CommonResponseParser.GetInstance(null);
        }

        /// <summary>
        /// Fills item in place and returns nothing. CallDataRecords is assigned only if a
        /// CallDataRecords element is met.
        /// </summary>
        public override void ParseElement(XmlReader reader, CallDataRecordsResponse item)
        {
            if (IsAtRootElement(reader))
            {
                Advance(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // Any other element or attribute goes to the common parser with the same item,
                    // so fields not named here are left to CommonResponseParser.
                    if (reader.LocalName == "CallDataRecords")
                    {
                        // ReadSubtree gives a reader limited to the CallDataRecords element and
                        // its descendants, which bounds the inner loop to that element.
                        XmlReader xmlReader = reader.ReadSubtree();
                        // The list starts empty, so a CallDataRecords element with no CDRData
                        // children still yields a zero-length array rather than leaving the
                        // property unset.
                        List<CallDataRecord> list = new List<CallDataRecord>();
                        while (ReadNextNode(xmlReader))
                        {
                            // Records are recognised by the local name CDRData. Other children of
                            // CallDataRecords reach only the Advance call below.
                            if (reader.NodeType == XmlNodeType.Element && xmlReader.LocalName == "CDRData")
                            {
                                recordParser = CallDataRecordParser.GetInstance("CDRData");

                                // Each record is parsed from its own nested subtree reader and
                                // appended in document order. For example, three CDRData elements
                                // produce a three-element array in the order they appear.
                                list.Add(recordParser.Parse(xmlReader.ReadSubtree()));
                                SkipToEndElement(reader, "CDRData");
                            }

                            // Advance is called on the subtree reader after every node, whether or
                            // not it matched.
                            Advance(xmlReader);
                        }

                        // Assigned once the inner loop ends, replacing the whole array. A second
                        // CallDataRecords element would overwrite the first.
                        item.CallDataRecords = list.ToArray();
                    }
                    else
                    {
                        responseParser.ParseElement(reader, item);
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
    /// Maps the children of one CDRData element onto a CallDataRecord. Most values are copied as
    /// raw strings. The two timestamps are converted to DateTime, the duration to int, and audio
    /// quality becomes a nested object.
    /// </summary>
    internal class CallDataRecordParser : EwsElementParser<CallDataRecord>
    {
        /// <summary>
        /// Holds the parser last fetched for AudioQualityMetrics and is reassigned each time that
        /// element appears.
        /// </summary>
        private AudioQualityMetricsParser metricsParser;

        public static CallDataRecordParser GetInstance(string name)
        {
            CallDataRecordParser parser = ParserCache.Get<CallDataRecordParser>(name);
            if (parser == null)
            {
                parser = new CallDataRecordParser(name);
                ParserCache.Register(parser);
            }
            return parser;
        }

        public CallDataRecordParser(string name)
            : base(name)
        {
        }

        /// <summary>
        /// Fills item in place. An element that is missing or written as an empty tag leaves its
        /// property unchanged, and an unknown local name is ignored.
        /// </summary>
        public override void ParseElement(XmlReader reader, CallDataRecord item)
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
                        // The start time is converted with Convert.ToDateTime under the invariant
                        // culture. Malformed text throws FormatException and aborts the whole
                        // record.
                        case "CallStartTime":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.CallStartTime = System.Convert.ToDateTime(reader.Value,
                                    System.Globalization.CultureInfo.InvariantCulture);
                            }
                            break;
                        case "CallType":
                            // String properties take the text node's Value verbatim, with no
                            // trimming or validation. For example, <CallType>Inbound</CallType>
                            // sets CallType to "Inbound".
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.CallType = reader.Value;
                            }
                            break;
                        case "CallIdentity":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.CallIdentity = reader.Value;
                            }
                            break;
                        case "ParentCallIdentity":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.ParentCallIdentity = reader.Value;
                            }
                            break;
                        case "UMServerName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.UMServerName = reader.Value;
                            }
                            break;
                        // DialPlanGuid is stored as text and not parsed into a Guid, so its
                        // content passes through unchanged.
                        case "DialPlanGuid":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.DialPlanGuid = reader.Value;
                            }
                            break;
                        case "DialPlanName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.DialPlanName = reader.Value;
                            }
                            break;
                        case "CallDuration":
                            // CallDuration is converted to int, so "95" becomes 95. Non-numeric
                            // text throws FormatException, and values beyond the Int32 range throw
                            // OverflowException.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.CallDuration = System.Convert.ToInt32(reader.Value);
                            }
                            break;
                        // IPGatewayAddress is stored as the raw string, with no address parsing.
                        case "IPGatewayAddress":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.IPGatewayAddress = reader.Value;
                            }
                            break;
                        case "IPGatewayName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.IPGatewayName = reader.Value;
                            }
                            break;
                        case "GatewayGuid":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.GatewayGuid = reader.Value;
                            }
                            break;
                        case "CalledPhoneNumber":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.CalledPhoneNumber = reader.Value;
                            }
                            break;
                        case "CallerPhoneNumber":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.CallerPhoneNumber = reader.Value;
                            }
                            break;
                        case "OfferResult":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.OfferResult = reader.Value;
                            }
                            break;
                        case "DropCallReason":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.DropCallReason = reader.Value;
                            }
                            break;
                        case "ReasonForCall":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.ReasonForCall = reader.Value;
                            }
                            break;
                        case "TransferredNumber":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.TransferredNumber = reader.Value;
                            }
                            break;
                        case "DialedString":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.DialedString = reader.Value;
                            }
                            break;
                        case "CallerMailboxAlias":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.CallerMailboxAlias = reader.Value;
                            }
                            break;
                        case "CalleeMailboxAlias":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.CalleeMailboxAlias = reader.Value;
                            }
                            break;
                        case "CallerLegacyExchangeDN":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.CallerLegacyExchangeDN = reader.Value;
                            }
                            break;
                        case "CalleeLegacyExchangeDN":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.CalleeLegacyExchangeDN = reader.Value;
                            }
                            break;
                        case "AutoAttendantName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.AutoAttendantName = reader.Value;
                            }
                            break;
                        case "AudioQualityMetrics":
                            // The nested metrics element is parsed through its own subtree reader,
                            // and the result replaces item.AudioQualityMetrics. SkipToEndElement
                            // is then called with the same element name.
                            metricsParser = AudioQualityMetricsParser.GetInstance("AudioQualityMetrics");

                            item.AudioQualityMetrics = metricsParser.Parse(reader.ReadSubtree());
                            SkipToEndElement(reader, "AudioQualityMetrics");
                            break;
                        // CreationTime is converted in the same way as CallStartTime, using
                        // Convert.ToDateTime with the invariant culture.
                        case "CreationTime":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.CreationTime = System.Convert.ToDateTime(reader.Value,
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

    /// <summary>
    /// Reads the audio measurements of one AudioQualityMetrics element: nine float values plus the
    /// codec name as text.
    /// </summary>
    internal class AudioQualityMetricsParser : EwsElementParser<AudioQualityMetrics>
    {
        public static AudioQualityMetricsParser GetInstance(string name)
        {
            AudioQualityMetricsParser parser = ParserCache.Get<AudioQualityMetricsParser>(name);
            if (parser == null)
            {
                parser = new AudioQualityMetricsParser(name);
                ParserCache.Register(parser);
            }
            return parser;
        }

        public AudioQualityMetricsParser(string name)
            : base(name)
        {
        }

        /// <summary>
        /// Uses the same loop as the other parsers here: call Advance past the root when
        /// IsAtRootElement is true, dispatch on LocalName, and repeat while HasMoreNodes holds.
        /// </summary>
        public override void ParseElement(XmlReader reader, AudioQualityMetrics item)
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
                        // Convert.ToSingle uses the invariant number format, and an empty
                        // element leaves 0.
                        case "NMOS":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.NMOS = System.Convert.ToSingle(reader.Value,
                                    System.Globalization.CultureInfo.InvariantCulture);
                            }
                            break;
                        case "NMOSDegradation":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.NMOSDegradation = System.Convert.ToSingle(reader.Value,
                                    System.Globalization.CultureInfo.InvariantCulture);
                            }
                            break;
                        case "NMOSDegradationPacketLoss":
                            // A float keeps about seven significant digits, so "0.123456789" is
                            // stored as roughly 0.1234568.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.NMOSDegradationPacketLoss = System.Convert.ToSingle(
                                    reader.Value,
                                    System.Globalization.CultureInfo.InvariantCulture);
                            }
                            break;
                        case "NMOSDegradationJitter":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.NMOSDegradationJitter = System.Convert.ToSingle(reader.Value,
                                    System.Globalization.CultureInfo.InvariantCulture);
                            }
                            break;
                        case "Jitter":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.Jitter = System.Convert.ToSingle(reader.Value,
                                    System.Globalization.CultureInfo.InvariantCulture);
                            }
                            break;
                        case "PacketLoss":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.PacketLoss = System.Convert.ToSingle(reader.Value,
                                    System.Globalization.CultureInfo.InvariantCulture);
                            }
                            break;
                        case "RoundTrip":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.RoundTrip = System.Convert.ToSingle(reader.Value,
                                    System.Globalization.CultureInfo.InvariantCulture);
                            }
                            break;
                        case "BurstDensity":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.BurstDensity = System.Convert.ToSingle(reader.Value,
                                    System.Globalization.CultureInfo.InvariantCulture);
                            }
                            break;
                        case "BurstDuration":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.BurstDuration = System.Convert.ToSingle(reader.Value,
                                    System.Globalization.CultureInfo.InvariantCulture);
                            }
                            break;
                        case "AudioCodec":
                            // AudioCodec is the only text field in this element and is copied as
                            // is.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.AudioCodec = reader.Value;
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
