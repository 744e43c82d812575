/*
 * Writes one UM report counter record as XML: nine call counters, then the record's Date, then an
 * AudioMetricsAverages element when audio metrics are present. GetUMCallSummaryResponseSerializer
 * writes one such record for each entry in its collection. The audio metrics go to
 * AudioMetricsAveragesSerializer, which in turn writes each metric through
 * AudioMetricsAverageSerializer.
 */
namespace alvodor {
    internal class UMReportRawCountersSerializer: nchqh<nlbvc> {
        /// <summary>
        /// Scratch field set just before use; it carries no state from one call to the next.
        /// </summary>
        private AudioMetricsAveragesSerializer audioMetricsSerializer;
        public static UMReportRawCountersSerializer Get(string name, string ns) {
            UMReportRawCountersSerializer serializer = cilai.uohqr<UMReportRawCountersSerializer>((ns+( "/"+name)));
            if ((serializer == null)) {
                serializer = new UMReportRawCountersSerializer(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public UMReportRawCountersSerializer(string name, string ns) : 
                base(name, ns) {
        }

        public override void jsriw(System.Xml.XmlWriter writer, nlbvc value) {
            if ((uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            // The counters are written in this fixed order, with TotalCalls last. Each count is
            // passed as stored; TotalCalls is not computed from the other eight.
            nvzew.eduju(writer, value.gijmj, "AutoAttendantCalls", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.eduju(writer, value.ahvaa, "FailedCalls", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.eduju(writer, value.wgvrc, "FaxCalls", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.eduju(writer, value.gypdq, "MissedCalls", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.eduju(writer, value.pltfw, "OtherCalls", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.eduju(writer, value.rigyk, "OutboundCalls", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.eduju(writer, value.myxqq, "SubscriberAccessCalls", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.eduju(writer, value.xxigu, "VoiceMailCalls", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.eduju(writer, value.xswbb, "TotalCalls", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            // Date is written after all the counters and before the audio metrics, so moving this
            // line changes the element order.
            nvzew.alceg(writer, value.hhyhd, "Date", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            // When afrnr is null, the record ends after Date. Otherwise the nested averages
            // follow, and they skip any metric that is null.
            if ((value.afrnr != null)) {
                audioMetricsSerializer = AudioMetricsAveragesSerializer.Get("AudioMetricsAverages", "http://schemas.microsoft.com/exchange/services/2006/types");
                audioMetricsSerializer.jsriw(writer, value.afrnr);
            }
            if ((uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
