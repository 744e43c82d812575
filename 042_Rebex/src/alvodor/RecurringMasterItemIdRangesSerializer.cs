/*
 * Writes a recurring master item id together with its occurrence ranges: item-id content from
 * ItemIdSerializer, then a Ranges element holding one Range child per range. The value is handed
 * straight to ItemIdSerializer, so its Id and ChangeKey come before the ranges.
 */
namespace alvodor {
    internal class RecurringMasterItemIdRangesSerializer: nchqh<jokjl> {
        private ItemIdSerializer itemIdSerializer;
        /// <summary>
        /// Reassigned on each pass of the loop; it carries no state between writes.
        /// </summary>
        private OccurrencesRangeSerializer rangeSerializer;
        public static RecurringMasterItemIdRangesSerializer Get(string name, string ns) {
            RecurringMasterItemIdRangesSerializer serializer = cilai.uohqr<RecurringMasterItemIdRangesSerializer>((ns+( "/"+name)));
            if ((serializer == null)) {
                serializer = new RecurringMasterItemIdRangesSerializer(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public RecurringMasterItemIdRangesSerializer(string name, string ns) : 
                base(name, ns) {
            itemIdSerializer = ItemIdSerializer.Get(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, jokjl value) {
            if ((uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
			itemIdSerializer.jsriw(writer, value);
            // A null range list omits Ranges entirely, and an empty list writes an empty Ranges
            // element. Two ranges yield two Range children in list order.
            if ((value.gjmjq != null)) {
                writer.WriteStartElement("t", "Ranges", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (vsyhr range in value.gjmjq) {
                    rangeSerializer = OccurrencesRangeSerializer.Get("Range", "http://schemas.microsoft.com/exchange/services/2006/types");
                    rangeSerializer.jsriw(writer, range);
                }
                writer.WriteEndElement();
            }
            if ((uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
