/*
 * Fills an rxyjk for one voting option. DisplayName text goes into dedjq. SendPrompt text is
 * converted by dobwi.sprzm into nqjmj, and cykuj marks that value as present. Other names are
 * passed over. VotingInformationDeserializer calls this once per VotingOptionData element and
 * collects the results into an array.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class VotingOptionDataDeserializer : wmkpm<rxyjk>
    {
        public static VotingOptionDataDeserializer GetInstance(string elementName)
        {
            VotingOptionDataDeserializer instance = kyvmi.pzgoh<VotingOptionDataDeserializer>(elementName);
            if (instance == null)
            {
                instance = new VotingOptionDataDeserializer(elementName);
                kyvmi.dzxae(instance);
            }
            return instance;
        }

        public VotingOptionDataDeserializer(string elementName) : base(elementName)
        {
        }

        public override void acrsd(XmlReader reader, rxyjk target)
        {
            bool ownRead = this.jxunj(reader);
            if (ownRead)
            {
                this.yvdwq(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    string localName = reader.LocalName;
                    if (localName == "DisplayName")
                    {
                        // An empty DisplayName leaves dedjq as it was. Non-empty text replaces it
                        // without setting any flag.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string value2 = reader.Value;
                            target.dedjq = value2;
                        }
                    }
                    else if (localName == "SendPrompt")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string value = reader.Value;
                            // cykuj is assigned only after dobwi.sprzm returns, so if the
                            // conversion throws, the flag is not set.
                            target.nqjmj = dobwi.sprzm(value);
                            target.cykuj = true;
                        }
                    }
                }
                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }
}
