/*
 * Writes a set of audio metric averages as XML by giving each present metric to an
 * AudioMetricsAverageSerializer fetched under its own element name. The same writer code therefore
 * produces the NMOS, NMOSDegradation, Jitter, PercentPacketLoss, RoundTrip and BurstLossDuration
 * elements. Null metrics are skipped entirely. The sampled-call total is passed to nvzew
 * unconditionally, after the metrics.
 */
namespace alvodor {
    internal class AudioMetricsAveragesSerializer: nchqh<lmkyy> {
        /// <summary>
        /// Scratch field that is overwritten before every use, so it holds whichever metric
        /// serializer was fetched last.
        /// </summary>
        private AudioMetricsAverageSerializer metricSerializer;
        public static AudioMetricsAveragesSerializer Get(string name, string ns) {
            AudioMetricsAveragesSerializer serializer = cilai.uohqr<AudioMetricsAveragesSerializer>((ns+( "/"+name)));
            if ((serializer == null)) {
                serializer = new AudioMetricsAveragesSerializer(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public AudioMetricsAveragesSerializer(string name, string ns) : 
                base(name, ns) {
        }

        public override void jsriw(System.Xml.XmlWriter writer, lmkyy value) {
            if ((uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            // Each metric follows the same pattern: skip it when null, otherwise fetch the
            // serializer keyed by the metric's element name and write it. The order of these
            // blocks fixes the element order; for example, a value with only Jitter and RoundTrip
            // set produces those two elements in that order.
            if ((value.iocuk != null)) {
                metricSerializer = AudioMetricsAverageSerializer.Get("NMOS", "http://schemas.microsoft.com/exchange/services/2006/types");
                metricSerializer.jsriw(writer, value.iocuk);
            }
            if ((value.ayklc != null)) {
                metricSerializer = AudioMetricsAverageSerializer.Get("NMOSDegradation", "http://schemas.microsoft.com/exchange/services/2006/types");
                metricSerializer.jsriw(writer, value.ayklc);
            }
            if ((value.cqknv != null)) {
                metricSerializer = AudioMetricsAverageSerializer.Get("Jitter", "http://schemas.microsoft.com/exchange/services/2006/types");
                metricSerializer.jsriw(writer, value.cqknv);
            }
            if ((value.rcbbq != null)) {
                metricSerializer = AudioMetricsAverageSerializer.Get("PercentPacketLoss", "http://schemas.microsoft.com/exchange/services/2006/types");
                metricSerializer.jsriw(writer, value.rcbbq);
            }
            if ((value.unras != null)) {
                metricSerializer = AudioMetricsAverageSerializer.Get("RoundTrip", "http://schemas.microsoft.com/exchange/services/2006/types");
                metricSerializer.jsriw(writer, value.unras);
            }
            if ((value.kptre != null)) {
                metricSerializer = AudioMetricsAverageSerializer.Get("BurstLossDuration", "http://schemas.microsoft.com/exchange/services/2006/types");
                metricSerializer.jsriw(writer, value.kptre);
            }
            // This is passed regardless of the metrics above, so the child comes after whichever
            // metric elements were written.
            nvzew.eduju(writer, value.ervlv, "TotalAudioQualityCallsSampled", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if ((uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
