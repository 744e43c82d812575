/*
 * Writes one voting option: DisplayName, then SendPrompt when its flag is set, optionally inside
 * the element named by uhbjz.
 */
namespace alvodor
{
    using System.Xml;

    internal class VotingOptionDataSerializer : nchqh<megya>
    {
        public static VotingOptionDataSerializer GetInstance(string name, string ns)
        {
            VotingOptionDataSerializer instance = cilai.uohqr<VotingOptionDataSerializer>(ns + "/" + name);
            if (instance == null)
            {
                instance = new VotingOptionDataSerializer(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }

        public VotingOptionDataSerializer(string name, string ns) : base(name, ns)
        {
        }

        public override void jsriw(XmlWriter writer, megya value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            nvzew.ahnxp(writer, value.cbvmj, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            // SendPrompt uses nvzew.cnbca like the other enumerated-style fields. It is skipped
            // when wzvyy is false, which leaves DisplayName as the only child.
            if (value.wzvyy)
            {
                nvzew.cnbca(writer, value.ewcsj, "SendPrompt", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
