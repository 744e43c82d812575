/*
 * Writes a file attachment: the shared attachment fields through AttachmentSerializer, then
 * IsContactPhoto when its flag is set, then Content. When uhbjz is not null, all of this goes
 * inside an element named by uhbjz.
 */
namespace alvodor
{
    using System.Xml;

    internal class FileAttachmentSerializer : nchqh<nsakp>
    {
        private AttachmentSerializer attachmentSerializer;

        public static FileAttachmentSerializer GetInstance(string name, string ns)
        {
            FileAttachmentSerializer instance = cilai.uohqr<FileAttachmentSerializer>(ns + "/" + name);
            if (instance == null)
            {
                instance = new FileAttachmentSerializer(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }

        public FileAttachmentSerializer(string name, string ns) : base(name, ns)
        {
            // AttachmentSerializer is fetched with a null name, so its lookup key is just ns +
            // "/". Its fields are written inside this element's wrapper.
            this.attachmentSerializer = AttachmentSerializer.GetInstance(null, ns);
        }

        public override void jsriw(XmlWriter writer, nsakp value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            // The common attachment fields must precede IsContactPhoto and Content.
            attachmentSerializer.jsriw(writer, value);
            if (value.hdfiu)
            {
                nvzew.faipr(writer, value.eeftn, "IsContactPhoto", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            // Content is written through nvzew.zyaqt with no guard. What happens for an empty or
            // null gblec depends on that helper.
            nvzew.zyaqt(writer, value.gblec, "Content", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
