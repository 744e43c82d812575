/*
 * Writes MIME content: CharacterSet through nvzew.ahnxp with bitfo.uspwn, then the content value
 * through nvzew.edyij, optionally wrapped in the element named by uhbjz.
 */
namespace alvodor
{
    using System.Xml;

    internal class MimeContentSerializer : nchqh<iedlo>
    {
        public static MimeContentSerializer GetInstance(string name, string ns)
        {
            MimeContentSerializer instance = cilai.uohqr<MimeContentSerializer>(ns + "/" + name);
            if (instance == null)
            {
                instance = new MimeContentSerializer(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }

        public MimeContentSerializer(string name, string ns) : base(name, ns)
        {
        }

        public override void jsriw(XmlWriter writer, iedlo value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            // CharacterSet is written before edyij, the same order BodySerializer keeps for
            // BodyType, since XmlWriter accepts attributes on an element only before its content.
            nvzew.ahnxp(writer, value.zyhro, "CharacterSet", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            nvzew.edyij(writer, value.erscs);
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
