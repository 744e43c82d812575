/*
 * Writes a reference attachment: the shared attachment fields through AttachmentSerializer,
 * followed by AttachLongPathName, optionally wrapped in the element named by uhbjz.
 */
namespace alvodor
{
    using System.Xml;

    internal class ReferenceAttachmentSerializer : nchqh<inzsa>
    {
        private AttachmentSerializer attachmentSerializer;

        public static ReferenceAttachmentSerializer GetInstance(string name, string ns)
        {
            ReferenceAttachmentSerializer instance = cilai.uohqr<ReferenceAttachmentSerializer>(ns + "/" + name);
            if (instance == null)
            {
                instance = new ReferenceAttachmentSerializer(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }

        public ReferenceAttachmentSerializer(string name, string ns) : base(name, ns)
        {
            // AttachmentSerializer is fetched with a null name (key ns + "/"), as the other
            // attachment serializers do.
            this.attachmentSerializer = AttachmentSerializer.GetInstance(null, ns);
        }

        public override void jsriw(XmlWriter writer, inzsa value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            attachmentSerializer.jsriw(writer, value);
            // AttachLongPathName has no guard and always comes after the common attachment fields.
            nvzew.ahnxp(writer, value.cuell, "AttachLongPathName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
