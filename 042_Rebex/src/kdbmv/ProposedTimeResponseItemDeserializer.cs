/*
 * Fills a vzvxf by passing every element and attribute node, with the same reader and target, to a
 * ProposedTimeResponseDeserializer. It matches no names of its own, so vzvxf is accepted where
 * that deserializer expects an enaks. Its loop keeps the same jxunj, yqwke and mnarx steps as the
 * other deserializers.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class ProposedTimeResponseItemDeserializer : wmkpm<vzvxf>
    {
        private ProposedTimeResponseDeserializer proposedTimeResponseDeserializer;

        public static ProposedTimeResponseItemDeserializer GetInstance(string elementName)
        {
            ProposedTimeResponseItemDeserializer instance = kyvmi.pzgoh<ProposedTimeResponseItemDeserializer>(elementName);
            if (instance == null)
            {
                instance = new ProposedTimeResponseItemDeserializer(elementName);
                kyvmi.dzxae(instance);
            }
            return instance;
        }

        public ProposedTimeResponseItemDeserializer(string elementName) : base(elementName)
        {
            // Obtained once with a null element name and reused for every call.
            this.proposedTimeResponseDeserializer = ProposedTimeResponseDeserializer.GetInstance(null);
        }

        public override void acrsd(XmlReader reader, vzvxf target)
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
                    // Nothing is filtered here. ProposedStart, ProposedEnd and all fields further
                    // down the chain are read by the inner deserializer.
                    this.proposedTimeResponseDeserializer.acrsd(reader, target);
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
