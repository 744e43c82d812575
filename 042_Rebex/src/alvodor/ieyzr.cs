/*
 * Writes a UM call data records response: common response content, then, if records are present, a
 * CallDataRecords element in the messages namespace with one CDRData child per record. Each record
 * is written by the serializer that sqfno.ebkpr returns for the name CDRData in the types
 * namespace.
 */
namespace alvodor {
    internal class GetUMCallDataRecordsResponseSerializer: nchqh<zwcse> {
        private drkfl responseSerializer;
        private sqfno callDataRecordSerializer;
        public static GetUMCallDataRecordsResponseSerializer Get(string name, string ns) {
            GetUMCallDataRecordsResponseSerializer serializer = cilai.uohqr<GetUMCallDataRecordsResponseSerializer>((ns+( "/"+name)));
            if ((serializer == null)) {
                serializer = new GetUMCallDataRecordsResponseSerializer(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public GetUMCallDataRecordsResponseSerializer(string name, string ns) : 
                base(name, ns) {
            responseSerializer = drkfl.mprvm(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, zwcse value) {
            if ((uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
			responseSerializer.jsriw(writer, value);
            // A null list writes no CallDataRecords element, and an empty list writes it with no
            // children. Five records give five CDRData children in list order.
            if ((value.mpvhs != null)) {
                writer.WriteStartElement("m", "CallDataRecords", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (akndb record in value.mpvhs) {
                    // Looked up again on every pass of the loop; the field keeps only the last
                    // serializer returned.
                    callDataRecordSerializer = sqfno.ebkpr("CDRData", "http://schemas.microsoft.com/exchange/services/2006/types");
                    callDataRecordSerializer.jsriw(writer, record);
                }
                writer.WriteEndElement();
            }
            if ((uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
