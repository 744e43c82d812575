/*
 * Writes a message body: BodyType, an optional IsTruncated, then the body value through
 * nvzew.edyij, optionally wrapped in the element named by uhbjz.
 */
namespace alvodor
{
    using System.Xml;

    internal class BodySerializer : nchqh<ijjef>
    {
        public static BodySerializer GetInstance(string name, string ns)
        {
            BodySerializer instance = cilai.uohqr<BodySerializer>(ns + "/" + name);
            if (instance == null)
            {
                instance = new BodySerializer(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }

        public BodySerializer(string name, string ns) : base(name, ns)
        {
        }

        public override void jsriw(XmlWriter writer, ijjef value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            // BodyType and IsTruncated pass bitfo.uspwn where the other serializers pass
            // bitfo.rnoyk. They come before nvzew.edyij because XmlWriter accepts attributes on an
            // element only before its content.
            nvzew.cnbca(writer, value.kamfg, "BodyType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            if (value.amgrt)
            {
                nvzew.faipr(writer, value.walcb, "IsTruncated", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            }
            // Unlike the calls above, no element name or namespace is given for glctz.
            nvzew.edyij(writer, value.glctz);
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
