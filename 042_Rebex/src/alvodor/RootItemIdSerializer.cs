/*
 * Writes a root item id: the base-id step, then RootItemId and RootItemChangeKey children in the
 * types namespace. AttachmentIdSerializer adds the same two children, but this class calls the
 * base step directly instead of going through RequestAttachmentIdSerializer, so no Id child is
 * written.
 */
namespace alvodor {
    internal class RootItemIdSerializer: nchqh<dkooi> {
        private BaseItemIdSerializer baseSerializer;
        public static RootItemIdSerializer Get(string name, string ns) {
            RootItemIdSerializer serializer = cilai.uohqr<RootItemIdSerializer>((ns+( "/"+name)));
            if ((serializer == null)) {
                serializer = new RootItemIdSerializer(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public RootItemIdSerializer(string name, string ns) : 
                base(name, ns) {
            baseSerializer = BaseItemIdSerializer.Get(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, dkooi value) {
            if ((uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
			// The base step runs first, so its output, if any, comes before the two root item
			// children.
			baseSerializer.Write(writer, value);
            nvzew.ahnxp(writer, value.qfdqq, "RootItemId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            nvzew.ahnxp(writer, value.yditf, "RootItemChangeKey", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            if ((uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
