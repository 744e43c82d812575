/*
 * Writes one occurrence range as XML, with each of its four children guarded by its own presence
 * flag. RecurringMasterItemIdRangesSerializer writes one Range element per list entry through it.
 */
namespace alvodor {
    internal class OccurrencesRangeSerializer: nchqh<vsyhr> {
        public static OccurrencesRangeSerializer Get(string name, string ns) {
            OccurrencesRangeSerializer serializer = cilai.uohqr<OccurrencesRangeSerializer>((ns+( "/"+name)));
            if ((serializer == null)) {
                serializer = new OccurrencesRangeSerializer(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public OccurrencesRangeSerializer(string name, string ns) : 
                base(name, ns) {
        }

        public override void jsriw(System.Xml.XmlWriter writer, vsyhr value) {
            if ((uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            // Each flag alone decides whether its element appears. For example, with only kwngt
            // and ipkng set, the output holds Start and Count, and End and
            // CompareOriginalStartTime are left out regardless of their stored values.
            if (value.kwngt) {
                nvzew.alceg(writer, value.vzjdk, "Start", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            }
            if (value.pkilg) {
                nvzew.alceg(writer, value.xgflq, "End", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            }
            if (value.ipkng) {
                nvzew.xyxyo(writer, value.aixbj, "Count", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            }
            if (value.sevwe) {
                nvzew.faipr(writer, value.ypajd, "CompareOriginalStartTime", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            }
            // If every flag is false, only the wrapper is written, or nothing at all when uhbjz is
            // null.
            if ((uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
