/*
 * Writes a request attachment id: the base-id step followed by a single Id child in the types
 * namespace. AttachmentIdSerializer builds on it and writes this content before its own root item
 * fields.
 */
namespace alvodor {
    internal class RequestAttachmentIdSerializer: nchqh<xanlo> {
        private BaseItemIdSerializer baseSerializer;
        public static RequestAttachmentIdSerializer Get(string name, string ns) {
            RequestAttachmentIdSerializer serializer = cilai.uohqr<RequestAttachmentIdSerializer>((ns+( "/"+name)));
            if ((serializer == null)) {
                serializer = new RequestAttachmentIdSerializer(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public RequestAttachmentIdSerializer(string name, string ns) : 
                base(name, ns) {
            // Fetched once at construction, with a null name and this instance's namespace.
            baseSerializer = BaseItemIdSerializer.Get(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, xanlo value) {
            if ((uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
			baseSerializer.Write(writer, value);
            // Unlike the item-id serializers, no ChangeKey child is written here.
            nvzew.ahnxp(writer, value.vbjll, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            if ((uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
