/*
 * Fills a whvas from voting information. UserOptions is collected into an rxyjk array, one
 * VotingOptionData child at a time, and VotingResponse text is copied into getba. Unknown names
 * are passed over rather than delegated. MessageDeserializer reaches this class through its
 * VotingInformation element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace kdbmv
{
    internal class VotingInformationDeserializer : wmkpm<whvas>
    {
        private VotingOptionDataDeserializer votingOptionDataDeserializer;

        public static VotingInformationDeserializer GetInstance(string elementName)
        {
            VotingInformationDeserializer instance = kyvmi.pzgoh<VotingInformationDeserializer>(elementName);
            if (instance == null)
            {
                instance = new VotingInformationDeserializer(elementName);
                kyvmi.dzxae(instance);
            }
            return instance;
        }

        public VotingInformationDeserializer(string elementName) : base(elementName)
        {
        }

        public override void acrsd(XmlReader reader, whvas target)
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
                    if (localName == "UserOptions")
                    {
                        // The options are read from a subtree of UserOptions, and biwiw drives the
                        // loop. Each VotingOptionData child gets its own nested subtree, and yvdwq
                        // advances the subtree reader after every node, matched or not.
                        XmlReader xmlReader = reader.ReadSubtree();
                        List<rxyjk> list = new List<rxyjk>();
                        while (this.biwiw(xmlReader))
                        {
                            if (reader.NodeType == XmlNodeType.Element && xmlReader.LocalName == "VotingOptionData")
                            {
                                // Reassigned from GetInstance for every option, so the field holds
                                // whichever instance was returned last.
                                this.votingOptionDataDeserializer = VotingOptionDataDeserializer.GetInstance("VotingOptionData");
                                list.Add(this.votingOptionDataDeserializer.weocm(xmlReader.ReadSubtree()));
                                this.fwmup(reader, "VotingOptionData");
                            }
                            this.yvdwq(xmlReader);
                        }
                        // A UserOptions element with no VotingOptionData children still replaces
                        // dadox with an empty array. Two options give a two-element array in
                        // document order.
                        target.dadox = list.ToArray();
                    }
                    else if (localName == "VotingResponse")
                    {
                        // VotingResponse has no companion flag, and an empty element leaves getba
                        // unchanged.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string value = reader.Value;
                            target.getba = value;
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
