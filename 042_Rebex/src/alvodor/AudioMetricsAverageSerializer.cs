/*
 * Writes one averaged audio metric as XML: an optional wrapper element holding TotalValue and
 * TotalCount children in the types namespace, written in that order.
 */
namespace alvodor {
    internal class AudioMetricsAverageSerializer: nchqh<mydwn> {
        public static AudioMetricsAverageSerializer Get(string name, string ns) {
            AudioMetricsAverageSerializer serializer = cilai.uohqr<AudioMetricsAverageSerializer>((ns+( "/"+name)));
            if ((serializer == null)) {
                serializer = new AudioMetricsAverageSerializer(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public AudioMetricsAverageSerializer(string name, string ns) : 
                base(name, ns) {
        }

        public override void jsriw(System.Xml.XmlWriter writer, mydwn value) {
            // When uhbjz is null, no wrapper is written and the two children go straight into the
            // element the caller has open; the matching check below keeps the start and end tags
            // balanced.
            if ((uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            nvzew.svnre(writer, value.yfnsr, "TotalValue", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.svnre(writer, value.uqgxd, "TotalCount", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if ((uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
