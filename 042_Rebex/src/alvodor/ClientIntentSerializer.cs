/*
 * Writes a client intent as XML: an optional wrapper, an ItemId child when one is present, then
 * Intent, ItemVersion and WouldRepair, and PredictedAction only when its flag is set. The nested
 * ItemId goes through the keyed ItemIdSerializer factory, using the element name ItemId in the
 * types namespace.
 */
namespace alvodor {
    internal class ClientIntentSerializer: nchqh<qfkco> {
        /// <summary>
        /// Assigned on each call just before use; it carries no state between calls.
        /// </summary>
        private ItemIdSerializer itemIdSerializer;
        public static ClientIntentSerializer Get(string name, string ns) {
            ClientIntentSerializer serializer = cilai.uohqr<ClientIntentSerializer>((ns+( "/"+name)));
            if ((serializer == null)) {
                serializer = new ClientIntentSerializer(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public ClientIntentSerializer(string name, string ns) : 
                base(name, ns) {
        }

        public override void jsriw(System.Xml.XmlWriter writer, qfkco value) {
            if ((uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            if ((value.qnpkd != null)) {
                itemIdSerializer = ItemIdSerializer.Get("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                itemIdSerializer.jsriw(writer, value.qnpkd);
            }
            nvzew.xyxyo(writer, value.fuvdj, "Intent", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.xyxyo(writer, value.bwpah, "ItemVersion", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.faipr(writer, value.tgcdd, "WouldRepair", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            // mzrzz gates PredictedAction: when it is false, the element is left out even though
            // stvpo still holds a value. The three children above it are passed unconditionally.
            if (value.mzrzz) {
                nvzew.cnbca(writer, value.stvpo, "PredictedAction", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if ((uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
