/*
 * Fills an hgyyn with the audio quality figures of a call data record, read from an
 * AudioQualityMetrics element. Nine numeric children are each parsed into their own float field,
 * and the AudioCodec child is copied as text. The element name alone picks the field, so children
 * may arrive in any order, a repeated child overwrites the earlier value and unknown names are
 * ignored. CdrDataSerializer fetches this serializer under the name AudioQualityMetrics and passes
 * it a subtree reader limited to that element.
 */
using System;
using System.Globalization;
using System.Xml;

namespace rtuin
{
    internal class AudioQualityMetricsSerializer : dlzjm<hgyyn>
    {
        public static AudioQualityMetricsSerializer GetInstance(string elementName)
        {
            AudioQualityMetricsSerializer serializer = tjugs.dcvcu<AudioQualityMetricsSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new AudioQualityMetricsSerializer(elementName);
                tjugs.bxkbt(serializer);
            }
            return serializer;
        }
        public AudioQualityMetricsSerializer(string elementName) : base(elementName) {}
        /// <summary>
        /// Each numeric case converts with Convert.ToSingle under the invariant culture. Bad text
        /// throws FormatException, and an empty element keeps the previous value.
        /// </summary>
        public override void pnnag(System.Xml.XmlReader reader, hgyyn target)
        {
            // Each local only carries raw text from Read to its conversion; none keeps a value
            // from one loop pass to the next.
            string nmos, degradation, degradationPacketLoss, degradationJitter, jitter, packetLoss, roundTrip, burstDensity, burstDuration, audioCodec;
            if(lbfyj(reader))
                kauyc(reader);
            do
            {
                // Text, whitespace and end-tag nodes skip the switch and go straight to the
                // advance step.
                if(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch(reader.LocalName)
                    {
                        default: break;
                        case "NMOS":
                        // Read steps from the start tag to its first child node, whose Value is
                        // the text converted; for <NMOS>4.1</NMOS> that text is 4.1.
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            nmos = reader.Value;
                            // Convert.ToSingle keeps the nearest float, so 4.1 is held as a value
                            // slightly below 4.1 and compares unequal to the double 4.1.
                            target.solcb = System.Convert.ToSingle(
                                nmos, CultureInfo.InvariantCulture);
                        }
                        break;
                        // The overall degradation and its packet-loss and jitter parts go to three
                        // separate fields; nothing checks that the parts add up to the total.
                        case "NMOSDegradation":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            degradation = reader.Value;
                            target.cklgf = System.Convert.ToSingle(
                                degradation, CultureInfo.InvariantCulture);
                        }
                        break;
                        case "NMOSDegradationPacketLoss":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            degradationPacketLoss = reader.Value;
                            target.fqnvt = System.Convert.ToSingle(
                                degradationPacketLoss, CultureInfo.InvariantCulture);
                        }
                        break;
                        case "NMOSDegradationJitter":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            degradationJitter = reader.Value;
                            target.qbatc = System.Convert.ToSingle(
                                degradationJitter, CultureInfo.InvariantCulture);
                        }
                        break;
                        case "Jitter":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            jitter = reader.Value;
                            target.yuezm = System.Convert.ToSingle(
                                jitter, CultureInfo.InvariantCulture);
                        }
                        break;
                        // No range check is applied, so a PacketLoss of 150 is stored as given.
                        case "PacketLoss":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            packetLoss = reader.Value;
                            target.cfqmh = System.Convert.ToSingle(
                                packetLoss, CultureInfo.InvariantCulture);
                        }
                        break;
                        case "RoundTrip":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            roundTrip = reader.Value;
                            target.tuiby = System.Convert.ToSingle(
                                roundTrip, CultureInfo.InvariantCulture);
                        }
                        break;
                        case "BurstDensity":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            burstDensity = reader.Value;
                            target.pevgx = System.Convert.ToSingle(
                                burstDensity, CultureInfo.InvariantCulture);
                        }
                        break;
                        case "BurstDuration":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            burstDuration = reader.Value;
                            target.amiud = System.Convert.ToSingle(
                                burstDuration, CultureInfo.InvariantCulture);
                        }
                        break;
                        case "AudioCodec":
                        // The codec is stored as raw text with no conversion, so this case cannot
                        // throw. <AudioCodec></AudioCodec> stores an empty string, while
                        // <AudioCodec/> leaves erfto as it was.
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            audioCodec = reader.Value;
                            target.erfto = audioCodec;
                        }
                        break;
                    }
                }
                // tmjpg is a base-class member read on every pass; when it is true, kauyc is
                // applied to the reader before xjgse decides whether to continue.
                if(tmjpg)
                    kauyc(reader);
            }
            while(xjgse(reader));
        }
    }
}
