/*
 * Writes a UM call summary response: common response content, then, when a counter list is
 * present, a UMReportRawCountersCollection element with one UMReportRawCounters child per entry.
 */
namespace alvodor {
    internal class GetUMCallSummaryResponseSerializer: nchqh<zydcg> {
        private drkfl responseSerializer;
        private UMReportRawCountersSerializer rawCountersSerializer;
        public static GetUMCallSummaryResponseSerializer Get(string name, string ns) {
            GetUMCallSummaryResponseSerializer serializer = cilai.uohqr<GetUMCallSummaryResponseSerializer>((ns+( "/"+name)));
            if ((serializer == null)) {
                serializer = new GetUMCallSummaryResponseSerializer(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public GetUMCallSummaryResponseSerializer(string name, string ns) : 
                base(name, ns) {
            responseSerializer = drkfl.mprvm(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, zydcg value) {
            if ((uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
			responseSerializer.jsriw(writer, value);
            // Null and empty lists behave differently: null omits the collection element, while an
            // empty list writes it with no children. A list of three entries gives three
            // UMReportRawCounters children in list order.
            if ((value.ukrxp != null)) {
                // The prefix m is given literally here, instead of coming from ugqqb.kaynr as it
                // does for the wrapper.
                writer.WriteStartElement("m", "UMReportRawCountersCollection", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (nlbvc counters in value.ukrxp) {
                    // Fetched again on every iteration with the same name and namespace; the field
                    // serves only as scratch.
                    rawCountersSerializer = UMReportRawCountersSerializer.Get("UMReportRawCounters", "http://schemas.microsoft.com/exchange/services/2006/types");
                    rawCountersSerializer.jsriw(writer, counters);
                }
                writer.WriteEndElement();
            }
            if ((uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
