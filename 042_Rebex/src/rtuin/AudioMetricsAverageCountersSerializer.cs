/*
 * Fills an xngli from an element whose children hold six averaged audio measures and one sample
 * count. Each averaged child is handed, as a subtree reader limited to that element, to an
 * AudioMetricsAverageSerializer fetched under the child's own element name. The object that
 * serializer builds goes into a separate field of the target. The count child is parsed in place
 * as a 64-bit integer. GetInstance first asks tjugs.dcvcu for an instance under the element name.
 * Only when that returns null does it construct a new one and pass it to tjugs.bxkbt before
 * returning it.
 */
using System;
using System.Xml;
namespace rtuin
{
    internal class AudioMetricsAverageCountersSerializer : dlzjm<xngli>
    {
        /// <summary>
        /// Reassigned in every averaged case just before use, so it only ever holds the instance
        /// fetched for the most recent child name.
        /// </summary>
        private AudioMetricsAverageSerializer averageSerializer;
        public static AudioMetricsAverageCountersSerializer GetInstance(string elementName)
        {
            AudioMetricsAverageCountersSerializer serializer = tjugs.dcvcu<AudioMetricsAverageCountersSerializer>(elementName);
            // A null from dcvcu is the only path that constructs a serializer; any other result is
            // returned as is.
            if (serializer == null)
            {
                serializer = new AudioMetricsAverageCountersSerializer(elementName);
                tjugs.bxkbt(serializer);
            }
            return serializer;
        }
        public AudioMetricsAverageCountersSerializer(string elementName) : base(elementName) {}
        public override void pnnag(System.Xml.XmlReader reader, xngli target)
        {
            string text;
            if(lbfyj(reader))
                kauyc(reader);
            // The do-while dispatches the node the reader is on before xjgse is consulted, so the
            // node reached after the optional kauyc step is examined without a further advance.
            do
            {
                // Only element and attribute nodes reach the switch; text, whitespace and end tags
                // go straight to the advance step. Unlisted names hit the empty default, so
                // unknown children are ignored, children may come in any order and a repeated
                // child overwrites the earlier value.
                if(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch(reader.LocalName)
                    {
                        default: break;
                        case "NMOS":
                        averageSerializer = AudioMetricsAverageSerializer.GetInstance("NMOS");
                        // ReadSubtree limits the nested parse to this NMOS element, so the child
                        // serializer cannot read past its end tag; bhzob then runs on the outer
                        // reader with the same name.
                        target.llwlc = averageSerializer.wfwje(reader.ReadSubtree());
                        bhzob(reader, "NMOS");
                        break;
                        case "NMOSDegradation":
                        averageSerializer = AudioMetricsAverageSerializer.GetInstance("NMOSDegradation");
                        target.mggpn = averageSerializer.wfwje(reader.ReadSubtree());
                        bhzob(reader, "NMOSDegradation");
                        break;
                        case "Jitter":
                        averageSerializer = AudioMetricsAverageSerializer.GetInstance("Jitter");
                        target.bolhw = averageSerializer.wfwje(reader.ReadSubtree());
                        bhzob(reader, "Jitter");
                        break;
                        case "PercentPacketLoss":
                        averageSerializer = AudioMetricsAverageSerializer.GetInstance("PercentPacketLoss");
                        target.poqtj = averageSerializer.wfwje(reader.ReadSubtree());
                        bhzob(reader, "PercentPacketLoss");
                        break;
                        case "RoundTrip":
                        averageSerializer = AudioMetricsAverageSerializer.GetInstance("RoundTrip");
                        target.jgrau = averageSerializer.wfwje(reader.ReadSubtree());
                        bhzob(reader, "RoundTrip");
                        break;
                        case "BurstLossDuration":
                        averageSerializer = AudioMetricsAverageSerializer.GetInstance("BurstLossDuration");
                        target.byhsp = averageSerializer.wfwje(reader.ReadSubtree());
                        bhzob(reader, "BurstLossDuration");
                        break;
                        case "TotalAudioQualityCallsSampled":
                        // An empty element such as <TotalAudioQualityCallsSampled/> leaves pkvih
                        // untouched. Otherwise Read moves to the first child node and its Value is
                        // parsed, so text 42 gives 42L.
                        if(!reader.IsEmptyElement)
                        {
                            reader.Read();
                            text = reader.Value;
                            // Convert.ToInt64 uses the current culture. A fraction or letters
                            // throw FormatException and a value past the Int64 range throws
                            // OverflowException. An element written as open and close tags with
                            // nothing between puts Read on the end tag, whose empty Value also
                            // throws FormatException.
                            target.pkvih = System.Convert.ToInt64(text);
                        }
                        break;
                    }
                }
                if(tmjpg)
                    kauyc(reader);
            }
            while(xjgse(reader));
        }
    }
}
