/*
 * Fills an ehard from one averaged-metric element by reading its TotalValue child into lbuap and
 * its TotalCount child into pxrpx, both as doubles, and skipping every other child. Instances come
 * from GetInstance, which first tries tjugs.dcvcu and constructs a new one only when that returns
 * null.
 */
using System;
using System.Globalization;
using System.Xml;

namespace rtuin
{
    internal class AudioMetricsAverageSerializer : dlzjm<ehard>
    {
        public static AudioMetricsAverageSerializer GetInstance(string elementName)
        {
            AudioMetricsAverageSerializer serializer = tjugs.dcvcu<AudioMetricsAverageSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new AudioMetricsAverageSerializer(elementName);
                tjugs.bxkbt(serializer);
            }
            return serializer;
        }
        public AudioMetricsAverageSerializer(string elementName) : base(elementName) {}
        public override void pnnag(System.Xml.XmlReader reader, ehard target)
        {
            string totalValue, totalCount;
            if(lbfyj(reader))
                kauyc(reader);
            do
            {
                if(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch(reader.LocalName)
                    {
                        default: break;
                        case "TotalValue":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            totalValue = reader.Value;
                            target.lbuap = System.Convert.ToDouble(
                                totalValue, CultureInfo.InvariantCulture);
                        }
                        break;
                        case "TotalCount":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            totalCount = reader.Value;
                            // TotalCount is stored as a double rather than an integer, so 3
                            // becomes 3.0 and a fractional count is accepted without error.
                            target.pxrpx = System.Convert.ToDouble(
                                totalCount, CultureInfo.InvariantCulture);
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
