/*
 * Writes an attachment's common fields as XML child elements, inside a wrapping element only when
 * uhbjz is not null, with uhbjz as the local name, tjnea as the namespace and ugqqb.kaynr(tjnea)
 * as the prefix. The file, item and reference attachment serializers fetch this one with a null
 * name and call jsriw inside their own element, so these fields come before theirs. Each optional
 * value field appears only when its boolean companion flag is true.
 */
namespace alvodor
{
    using System.Xml;

    internal class AttachmentSerializer : nchqh<nzpsk>
    {
        private qzcdv attachmentIdSerializer;

        public static AttachmentSerializer GetInstance(string name, string ns)
        {
            // The lookup key joins namespace and name with a slash: namespace "urn:x" and name
            // "Attachment" give "urn:x/Attachment". A null name gives just "urn:x/". A new
            // instance is built and passed to cilai.mmgtf only when the lookup returns null.
            AttachmentSerializer instance = cilai.uohqr<AttachmentSerializer>(ns + "/" + name);
            if (instance == null)
            {
                instance = new AttachmentSerializer(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }

        public AttachmentSerializer(string name, string ns) : base(name, ns)
        {
        }

        public override void jsriw(XmlWriter writer, nzpsk value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            // AttachmentId is written only for a non-null wsteo. Its serializer is fetched again
            // on each call and stored in the field, so the field holds whichever instance was
            // fetched last.
            if (value.wsteo != null)
            {
                this.attachmentIdSerializer = qzcdv.tqmzo("AttachmentId", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.attachmentIdSerializer.jsriw(writer, value.wsteo);
            }
            nvzew.ahnxp(writer, value.lgafj, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, value.nstsb, "ContentType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, value.jcrwp, "ContentId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, value.layhw, "ContentLocation", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            // Size, LastModifiedTime and IsInline depend on the flags fpuiv, qagsk and jglki. When
            // a flag is false the element is left out, whatever the paired value holds.
            if (value.fpuiv)
            {
                nvzew.xyxyo(writer, value.dsaqd, "Size", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.qagsk)
            {
                nvzew.alceg(writer, value.fuypr, "LastModifiedTime", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.jglki)
            {
                nvzew.faipr(writer, value.epvul, "IsInline", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
