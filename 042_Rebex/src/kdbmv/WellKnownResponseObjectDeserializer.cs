/*
 * Fills a zicar by passing each element and attribute node, with the same reader and target, to
 * ResponseObjectDeserializer.DeserializeResponseObject. No element names are matched here, so
 * zicar is accepted as a qvyap. ProposedTimeResponseDeserializer reaches this class for every name
 * other than ProposedStart and ProposedEnd.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class WellKnownResponseObjectDeserializer : wmkpm<zicar>
    {
        private ResponseObjectDeserializer responseObjectDeserializer;

        public static WellKnownResponseObjectDeserializer GetInstance(string elementName)
        {
            WellKnownResponseObjectDeserializer instance = kyvmi.pzgoh<WellKnownResponseObjectDeserializer>(elementName);
            if (instance == null)
            {
                instance = new WellKnownResponseObjectDeserializer(elementName);
                kyvmi.dzxae(instance);
            }
            return instance;
        }

        public WellKnownResponseObjectDeserializer(string elementName) : base(elementName)
        {
            // Obtained once, in the constructor, with a null element name.
            this.responseObjectDeserializer = ResponseObjectDeserializer.GetInstance(null);
        }

        public override void acrsd(XmlReader reader, zicar target)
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
                    // The same target flows on through the response-object core and message
                    // deserializers in turn.
                    this.responseObjectDeserializer.DeserializeResponseObject(reader, target);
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
