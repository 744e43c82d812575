/*
 * Writes an item id as XML: an optional wrapper, the base-id step from BaseItemIdSerializer, then
 * Id and ChangeKey children in the types namespace. ClientIntentSerializer and
 * RecurringMasterItemIdRangesSerializer reach it through the keyed Get factory.
 */
namespace alvodor {
    internal class ItemIdSerializer: nchqh<ioliu> {
        private BaseItemIdSerializer baseSerializer;
        public static ItemIdSerializer Get(string name, string ns) {
            ItemIdSerializer serializer = cilai.uohqr<ItemIdSerializer>((ns+( "/"+name)));
            if ((serializer == null)) {
                serializer = new ItemIdSerializer(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public ItemIdSerializer(string name, string ns) : 
                base(name, ns) {
            baseSerializer = BaseItemIdSerializer.Get(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, ioliu value) {
            if ((uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
			// This must run before the Id and ChangeKey writes, so that anything the base step
			// emits stays ahead of them.
			baseSerializer.Write(writer, value);
            nvzew.ahnxp(writer, value.ulfaw, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            nvzew.ahnxp(writer, value.dcvox, "ChangeKey", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            if ((uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
