namespace rtuin
{
    using System;
    using System.Xml;

    internal class UmReportRawCountersReader : dlzjm<pmfpc>
    {
        /// <summary>
        /// Nothing sets this in the constructor. It is replaced with the result of glnpy.hfygg each
        /// time an AudioMetricsAverages element is met.
        /// </summary>
        private glnpy audioMetricsReader;

        public static UmReportRawCountersReader GetReader(string elementName)
        {
            UmReportRawCountersReader instance = tjugs.dcvcu<UmReportRawCountersReader>(elementName);
            if (instance == null)
            {
                instance = new UmReportRawCountersReader(elementName);
                tjugs.bxkbt(instance);
            }

            return instance;
        }

        public UmReportRawCountersReader(string elementName) : base(elementName)
        {
        }

        public override void pnnag(XmlReader reader, pmfpc target)
        {
            if (this.lbfyj(reader))
                this.kauyc(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "AutoAttendantCalls":
                            // Without this check, Read on <AutoAttendantCalls/> would move to the
                            // following node instead of a text child. The same guard is repeated
                            // in every scalar case below.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // For <AutoAttendantCalls></AutoAttendantCalls> the Read lands on
                                // the end tag, whose Value is an empty string, and Convert.ToInt64
                                // then throws a FormatException.
                                string autoAttendantCalls = reader.Value;
                                // Convert.ToInt64 parses with the current culture and allows a
                                // sign and surrounding white space. Other text throws a
                                // FormatException, and values outside the long range throw an
                                // OverflowException. So 42 becomes 42L, while 9223372036854775808
                                // overflows. Every counter below follows the same rules.
                                target.xrqqd = Convert.ToInt64(autoAttendantCalls);
                            }

                            break;
                        case "FailedCalls":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string failedCalls = reader.Value;
                                target.dlvyr = Convert.ToInt64(failedCalls);
                            }

                            break;
                        case "FaxCalls":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string faxCalls = reader.Value;
                                target.sukqx = Convert.ToInt64(faxCalls);
                            }

                            break;
                        case "MissedCalls":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string missedCalls = reader.Value;
                                target.vxrvh = Convert.ToInt64(missedCalls);
                            }

                            break;
                        case "OtherCalls":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string otherCalls = reader.Value;
                                target.qortx = Convert.ToInt64(otherCalls);
                            }

                            break;
                        case "OutboundCalls":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string outboundCalls = reader.Value;
                                target.duysb = Convert.ToInt64(outboundCalls);
                            }

                            break;
                        case "SubscriberAccessCalls":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string subscriberAccessCalls = reader.Value;
                                target.gzfod = Convert.ToInt64(subscriberAccessCalls);
                            }

                            break;
                        case "VoiceMailCalls":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string voiceMailCalls = reader.Value;
                                target.vjcus = Convert.ToInt64(voiceMailCalls);
                            }

                            break;
                        case "TotalCalls":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string totalCalls = reader.Value;
                                // TotalCalls is stored as sent; nothing here checks it against the
                                // sum of the other counters.
                                target.liuvf = Convert.ToInt64(totalCalls);
                            }

                            break;
                        case "Date":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string date = reader.Value;
                                // XmlConvert parses with XML date rules and keeps the time zone
                                // kind as sent, so the result does not depend on machine settings.
                                target.sxzaf = XmlConvert.ToDateTime(
                                    date, XmlDateTimeSerializationMode.RoundtripKind);
                            }

                            break;
                        case "AudioMetricsAverages":
                            // glnpy.hfygg is called with the element name on each
                            // AudioMetricsAverages element. The result is kept in
                            // audioMetricsReader, and its wfwje reads only this element's subtree.
                            this.audioMetricsReader = glnpy.hfygg("AudioMetricsAverages");
                            target.uqeha = this.audioMetricsReader.wfwje(reader.ReadSubtree());
                            // bhzob gets the outer reader and the element name before the tmjpg
                            // check at the end of the loop body.
                            this.bhzob(reader, "AudioMetricsAverages");
                            break;
                    }
                }

                if (this.tmjpg)
                    this.kauyc(reader);
            }
            while (this.xjgse(reader));
        }
    }
}
