/*
 * Writes voting information: an optional UserOptions list, with each entry written by
 * VotingOptionDataSerializer, followed by VotingResponse, optionally inside the element named by
 * uhbjz.
 */
namespace alvodor
{
    using System.Xml;

    internal class VotingInformationSerializer : nchqh<ihkln>
    {
        private VotingOptionDataSerializer votingOptionSerializer;

        public static VotingInformationSerializer GetInstance(string name, string ns)
        {
            VotingInformationSerializer instance = cilai.uohqr<VotingInformationSerializer>(ns + "/" + name);
            if (instance == null)
            {
                instance = new VotingInformationSerializer(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }

        public VotingInformationSerializer(string name, string ns) : base(name, ns)
        {
        }

        public override void jsriw(XmlWriter writer, ihkln value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            // A non-null ecjvy always produces a "t"-prefixed UserOptions wrapper, so an empty
            // list gives an empty wrapper and a null list gives none. Each entry becomes a
            // VotingOptionData element.
            if (value.ecjvy != null)
            {
                writer.WriteStartElement("t", "UserOptions", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (megya option in value.ecjvy)
                {
                    // The same key, the namespace plus "/VotingOptionData", is looked up on every
                    // iteration.
                    this.votingOptionSerializer = VotingOptionDataSerializer.GetInstance("VotingOptionData", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.votingOptionSerializer.jsriw(writer, option);
                }
                writer.WriteEndElement();
            }
            // VotingResponse comes after the options and has no guard.
            nvzew.ahnxp(writer, value.dlpot, "VotingResponse", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
