/*
 * Reads a call-volume statistics response into a kgagz. The outer deserializer collects each
 * UMReportRawCounters child of UMReportRawCountersCollection into an mrhnc array and passes every
 * other element or attribute node to a bxprm deserializer. UMReportRawCountersDeserializer fills
 * nine Int64 call counters and a date, and hands AudioMetricsAverages to
 * AudioMetricsAveragesDeserializer, which parses six metric elements with xnjkh instances plus one
 * sampled-call count. Each nested element is read through its own subtree reader passed to bslip,
 * and ryhfi is then called with that element's name.
 */
using System;
using System.Collections.Generic;
namespace kdtpl
{
    internal class UMReportRawCallVolumeStatsResponseMessageDeserializer : yylyf<kgagz>
    {
        private bxprm baseDeserializer;
        /// <summary>
        /// Reassigned from UMReportRawCountersDeserializer.GetInstance for each counter element, so
        /// it holds the instance returned last.
        /// </summary>
        private UMReportRawCountersDeserializer countersDeserializer;
        public static UMReportRawCallVolumeStatsResponseMessageDeserializer GetInstance(string elementName)
        {
            // The constructor runs only when this lookup returns null. The new instance goes to
            // odbdk.exfmn before it is returned, so the caller gets the same object that was
            // registered.
            UMReportRawCallVolumeStatsResponseMessageDeserializer deserializer = odbdk.avrui<UMReportRawCallVolumeStatsResponseMessageDeserializer>(elementName);
            if (deserializer == null)
            {
                deserializer = new UMReportRawCallVolumeStatsResponseMessageDeserializer(elementName);
                odbdk.exfmn(deserializer);
            }

            return deserializer;
        }

        public UMReportRawCallVolumeStatsResponseMessageDeserializer(string elementName) : base(elementName)
        {
            baseDeserializer = bxprm.iesyo(null);
        }

        /// <summary>
        /// The loop body runs before kyrlt is first called, so the node left current by the opening
        /// nsrgi and gynos step is dispatched as well.
        /// </summary>
        public override void zwrmo(System.Xml.XmlReader reader, kgagz value)
        {
            if (nsrgi(reader))
            {
                gynos(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType
                                                                            .Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "UMReportRawCountersCollection":
                        {
                            // The subtree reader covers only the collection element. A fresh list
                            // for each collection means a repeated collection element replaces
                            // vatet instead of extending it.
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            List<mrhnc> counters = new List<mrhnc>();
                            while (qgfqr(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    // Child names other than UMReportRawCounters match no case and
                                    // add nothing, so a collection without such children leaves
                                    // vatet as an empty array.
                                    switch (subtree.LocalName)
                                    {
                                        case "UMReportRawCounters":
                                        {
                                            countersDeserializer = UMReportRawCountersDeserializer.GetInstance("UMReportRawCounters");
                                            // Each counter element gets its own nested subtree
                                            // reader, and results are appended in document order,
                                            // so two counter elements give vatet a length of two.
                                            counters.Add(countersDeserializer.bslip(subtree.ReadSubtree()));
                                            ryhfi(reader, "UMReportRawCounters");
                                            break;
                                        }
                                    }
                                }

                                // gynos is called on the subtree reader after every child, whether
                                // or not the child matched, before qgfqr decides whether to read
                                // on.
                                gynos(subtree);
                            }

                            value.vatet = counters.ToArray();
                            break;
                        }

                        default:
                        {
                            // UMReportRawCountersCollection never reaches this call; every other
                            // element or attribute name is passed on with the same kgagz.
                            baseDeserializer.zwrmo(reader, value);
                            break;
                        }
                    }
                }

                if (owbsg)
                {
                    gynos(reader);
                }
            }
            while (kyrlt(reader));
        }
    }

    internal class UMReportRawCountersDeserializer : yylyf<mrhnc>
    {
        /// <summary>
        /// Reassigned from AudioMetricsAveragesDeserializer.GetInstance whenever
        /// AudioMetricsAverages is met.
        /// </summary>
        private AudioMetricsAveragesDeserializer audioMetricsDeserializer;
        public static UMReportRawCountersDeserializer GetInstance(string elementName)
        {
            UMReportRawCountersDeserializer deserializer = odbdk.avrui<UMReportRawCountersDeserializer>(elementName);
            if (deserializer == null)
            {
                deserializer = new UMReportRawCountersDeserializer(elementName);
                odbdk.exfmn(deserializer);
            }

            return deserializer;
        }

        public UMReportRawCountersDeserializer(string elementName) : base(elementName)
        {
        }

        /// <summary>
        /// There is no default branch, so names outside the ten cases are skipped and the matching
        /// mrhnc fields keep their prior values.
        /// </summary>
        public override void zwrmo(System.Xml.XmlReader reader, mrhnc value)
        {
            if (nsrgi(reader))
            {
                gynos(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType
                                                                            .Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "AutoAttendantCalls":
                        {
                            // A self-closing AutoAttendantCalls element leaves tznvo as it was.
                            // Otherwise Read moves onto the child node, and its Value is parsed.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                // Convert.ToInt64 accepts an optionally signed decimal integer
                                // with surrounding spaces: "125" gives 125 and "-3" gives -3. A
                                // value above 9223372036854775807 throws OverflowException, and
                                // text such as "1.5" throws FormatException.
                                value.tznvo = Convert.ToInt64(text);
                            }

                            break;
                        }

                        case "FailedCalls":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                // Same read pattern as AutoAttendantCalls. An empty Value, as when
                                // the next node is not text, fails in Convert.ToInt64 with
                                // FormatException.
                                value.biedh = Convert.ToInt64(text);
                            }

                            break;
                        }

                        case "FaxCalls":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                // FaxCalls is read the same way; a parse failure throws out of
                                // zwrmo, so later elements in the counter block stay unread.
                                value.osgoi = Convert.ToInt64(text);
                            }

                            break;
                        }

                        case "MissedCalls":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                // A self-closing MissedCalls element leaves idleh unchanged
                                // instead of setting it to zero.
                                value.idleh = Convert.ToInt64(text);
                            }

                            break;
                        }

                        case "OtherCalls":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                // OtherCalls follows the same steps, with the same Int64 range and
                                // format rules as AutoAttendantCalls.
                                value.pbibb = Convert.ToInt64(text);
                            }

                            break;
                        }

                        case "OutboundCalls":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                // OutboundCalls is stored as sent, with no check against the other
                                // counters.
                                value.cwhcj = Convert.ToInt64(text);
                            }

                            break;
                        }

                        case "SubscriberAccessCalls":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                // SubscriberAccessCalls follows the same self-closing check and
                                // Int64 parse as the counters above.
                                value.bguph = Convert.ToInt64(text);
                            }

                            break;
                        }

                        case "VoiceMailCalls":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                // VoiceMailCalls is parsed like the other counters; a negative
                                // text such as "-1" is stored as -1.
                                value.btuwr = Convert.ToInt64(text);
                            }

                            break;
                        }

                        case "TotalCalls":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                // TotalCalls is read from the element as sent and is not computed
                                // from the other counters.
                                value.bsdcm = Convert.ToInt64(text);
                            }

                            break;
                        }

                        case "Date":
                        {
                            // A self-closing Date element leaves ipmbi unchanged.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // With RoundtripKind, a value ending in Z gets DateTimeKind.Utc
                                // and one with no zone gets Unspecified. One with a numeric offset
                                // is converted to local time with Kind Local.
                                string text = reader.Value;
                                // XmlConvert reads the XML Schema format and keeps the time zone
                                // kind as sent, so the result does not depend on machine settings.
                                value.ipmbi = System.Xml.XmlConvert.ToDateTime(
                                    text, System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
                            }

                            break;
                        }

                        case "AudioMetricsAverages":
                        {
                            audioMetricsDeserializer = AudioMetricsAveragesDeserializer.GetInstance("AudioMetricsAverages");
                            // Unlike the scalar counters, this child is parsed from its own
                            // subtree reader by the nested deserializer, and the result replaces
                            // ktgxj.
                            value.ktgxj = audioMetricsDeserializer.bslip(reader.ReadSubtree());
                            ryhfi(reader, "AudioMetricsAverages");
                            break;
                        }
                    }
                }

                if (owbsg)
                {
                    gynos(reader);
                }
            }
            while (kyrlt(reader));
        }
    }

    internal class AudioMetricsAveragesDeserializer : yylyf<oibfy>
    {
        /// <summary>
        /// Reassigned in each metric case from xnjkh.fkydc with that element's name, so it holds
        /// the instance for the metric read last.
        /// </summary>
        private xnjkh metricDeserializer;
        public static AudioMetricsAveragesDeserializer GetInstance(string elementName)
        {
            AudioMetricsAveragesDeserializer deserializer = odbdk.avrui<AudioMetricsAveragesDeserializer>(elementName);
            if (deserializer == null)
            {
                deserializer = new AudioMetricsAveragesDeserializer(elementName);
                odbdk.exfmn(deserializer);
            }

            return deserializer;
        }

        public AudioMetricsAveragesDeserializer(string elementName) : base(elementName)
        {
        }

        /// <summary>
        /// The six metric names each go through the same three steps with their own element name;
        /// only TotalAudioQualityCallsSampled is read directly as text. Unknown names are ignored.
        /// </summary>
        public override void zwrmo(System.Xml.XmlReader reader, oibfy value)
        {
            if (nsrgi(reader))
            {
                gynos(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType
                                                                            .Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "NMOS":
                        {
                            // The name passed to fkydc matches both the case label and the ryhfi
                            // argument, as in each metric case below; a new metric case needs all
                            // three to agree.
                            metricDeserializer = xnjkh.fkydc("NMOS");
                            value.udcms = metricDeserializer.bslip(reader.ReadSubtree());
                            ryhfi(reader, "NMOS");
                            break;
                        }

                        case "NMOSDegradation":
                        {
                            metricDeserializer = xnjkh.fkydc("NMOSDegradation");
                            // NMOSDegradation gets its own xnjkh instance from fkydc, and its
                            // result lands in klxid, not in the NMOS field.
                            value.klxid = metricDeserializer.bslip(reader.ReadSubtree());
                            ryhfi(reader, "NMOSDegradation");
                            break;
                        }

                        case "Jitter":
                        {
                            metricDeserializer = xnjkh.fkydc("Jitter");
                            // Jitter follows the same three-step pattern; a repeated Jitter
                            // element overwrites jbryl.
                            value.jbryl = metricDeserializer.bslip(reader.ReadSubtree());
                            ryhfi(reader, "Jitter");
                            break;
                        }

                        case "PercentPacketLoss":
                        {
                            metricDeserializer = xnjkh.fkydc("PercentPacketLoss");
                            // PercentPacketLoss is parsed by the instance fkydc returns for that
                            // name, with its own subtree reader.
                            value.sutwv = metricDeserializer.bslip(reader.ReadSubtree());
                            ryhfi(reader, "PercentPacketLoss");
                            break;
                        }

                        case "RoundTrip":
                        {
                            metricDeserializer = xnjkh.fkydc("RoundTrip");
                            // RoundTrip follows the same pattern, storing the parsed result in
                            // hunxp.
                            value.hunxp = metricDeserializer.bslip(reader.ReadSubtree());
                            ryhfi(reader, "RoundTrip");
                            break;
                        }

                        case "BurstLossDuration":
                        {
                            metricDeserializer = xnjkh.fkydc("BurstLossDuration");
                            // BurstLossDuration is the last metric case; its subtree is read in
                            // full before ryhfi runs.
                            value.pptvm = metricDeserializer.bslip(reader.ReadSubtree());
                            ryhfi(reader, "BurstLossDuration");
                            break;
                        }

                        case "TotalAudioQualityCallsSampled":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                // Parsed with Convert.ToInt64 like the raw counters, so "40" gives
                                // 40. A self-closing element leaves ixrvh unchanged.
                                value.ixrvh = Convert.ToInt64(text);
                            }

                            break;
                        }
                    }
                }

                // When owbsg is set, gynos is called on the reader after each node, before kyrlt
                // decides whether the loop continues.
                if (owbsg)
                {
                    gynos(reader);
                }
            }
            while (kyrlt(reader));
        }
    }
}
