/*
 * Writes a recurring master item id as XML: the base-id step, then OccurrenceId and ChangeKey
 * children in the types namespace, inside the optional wrapper element.
 */
namespace alvodor {
    internal class RecurringMasterItemIdSerializer: nchqh<xidxz> {
        private BaseItemIdSerializer baseSerializer;
        public static RecurringMasterItemIdSerializer Get(string name, string ns) {
            RecurringMasterItemIdSerializer serializer = cilai.uohqr<RecurringMasterItemIdSerializer>((ns+( "/"+name)));
            if ((serializer == null)) {
                serializer = new RecurringMasterItemIdSerializer(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public RecurringMasterItemIdSerializer(string name, string ns) : 
                base(name, ns) {
            // Taken once at construction, with a null name, and reused for every write.
            baseSerializer = BaseItemIdSerializer.Get(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, xidxz value) {
            if ((uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
			baseSerializer.Write(writer, value);
            // The order is fixed as base step, OccurrenceId, then ChangeKey, matching the other
            // item-id serializers, which put the change key last.
            nvzew.ahnxp(writer, value.hotuj, "OccurrenceId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            nvzew.ahnxp(writer, value.jjosl, "ChangeKey", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            if ((uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
