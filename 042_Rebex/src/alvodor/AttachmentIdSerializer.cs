/*
 * Writes an attachment id as XML: an optional wrapper element, then the content from the
 * request-attachment-id serializer, then RootItemId and RootItemChangeKey children in the types
 * namespace. Instances come from the keyed Get factory rather than direct construction.
 */
namespace alvodor {
    internal class AttachmentIdSerializer: nchqh<vgkno> {
        private RequestAttachmentIdSerializer baseSerializer;
        public static AttachmentIdSerializer Get(string name, string ns) {
            // The lookup key joins ns and name with a slash; when name is null, C# concatenation
            // treats it as empty, so the key is ns followed by "/".
            AttachmentIdSerializer serializer = cilai.uohqr<AttachmentIdSerializer>((ns+( "/"+name)));
            if ((serializer == null)) {
                serializer = new AttachmentIdSerializer(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public AttachmentIdSerializer(string name, string ns) : 
                base(name, ns) {
            baseSerializer = RequestAttachmentIdSerializer.Get(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, vgkno value) {
            if ((uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
			// This runs first, so the request-attachment-id content comes before the two root item
			// children.
			baseSerializer.jsriw(writer, value);
            nvzew.ahnxp(writer, value.wsitw, "RootItemId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            nvzew.ahnxp(writer, value.mdrvn, "RootItemChangeKey", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            if ((uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
