/*
 * Writes an occurrence item id: the base-id step, then RecurringMasterId and ChangeKey, then
 * InstanceIndex. All three children go into the types namespace with the same bitfo flag the other
 * item-id serializers pass.
 */
namespace alvodor {
    internal class OccurrenceItemIdSerializer: nchqh<wvfed> {
        private BaseItemIdSerializer baseSerializer;
        public static OccurrenceItemIdSerializer Get(string name, string ns) {
            OccurrenceItemIdSerializer serializer = cilai.uohqr<OccurrenceItemIdSerializer>((ns+( "/"+name)));
            if ((serializer == null)) {
                serializer = new OccurrenceItemIdSerializer(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public OccurrenceItemIdSerializer(string name, string ns) : 
                base(name, ns) {
            // The base serializer is fetched once at construction, with a null name, and reused
            // for every write.
            baseSerializer = BaseItemIdSerializer.Get(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, wvfed value) {
            if ((uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
			baseSerializer.Write(writer, value);
            nvzew.ahnxp(writer, value.gbxji, "RecurringMasterId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            nvzew.ahnxp(writer, value.tzffx, "ChangeKey", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            // Unlike the two id strings, the index goes through nvzew.xyxyo, the same call
            // OccurrencesRangeSerializer uses for Count.
            nvzew.xyxyo(writer, value.irtsi, "InstanceIndex", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            if ((uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
