/*
 * Fills an enaks from a proposed-time response. ProposedStart and ProposedEnd are parsed as XML
 * date-times, each with a companion flag. Every other element name is handed to a
 * WellKnownResponseObjectDeserializer with the same target, so enaks is accepted where that
 * deserializer expects a zicar. Through that chain, one object receives the proposed times along
 * with the response-object and message fields.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class ProposedTimeResponseDeserializer : wmkpm<enaks>
    {
        private WellKnownResponseObjectDeserializer wellKnownResponseObjectDeserializer;

        public static ProposedTimeResponseDeserializer GetInstance(string elementName)
        {
            ProposedTimeResponseDeserializer instance = kyvmi.pzgoh<ProposedTimeResponseDeserializer>(elementName);
            if (instance == null)
            {
                instance = new ProposedTimeResponseDeserializer(elementName);
                kyvmi.dzxae(instance);
            }
            return instance;
        }

        public ProposedTimeResponseDeserializer(string elementName) : base(elementName)
        {
            // Obtained once with a null element name. It only receives elements that this class
            // does not match.
            this.wellKnownResponseObjectDeserializer = WellKnownResponseObjectDeserializer.GetInstance(null);
        }

        public override void acrsd(XmlReader reader, enaks target)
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
                    if (localName == "ProposedStart")
                    {
                        // An empty ProposedStart leaves btzay and fcxls as they were.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            // RoundtripKind keeps the zone form of the text: a trailing Z gives
                            // DateTimeKind.Utc, an explicit offset gives Local and no zone gives
                            // Unspecified.
                            string value2 = reader.Value;
                            // XmlConvert.ToDateTime parses XML date-time text and throws
                            // FormatException on text it cannot read. The flag is then not set.
                            target.btzay = XmlConvert.ToDateTime(
                                value2, XmlDateTimeSerializationMode.RoundtripKind);
                            target.fcxls = true;
                        }
                    }
                    else if (localName == "ProposedEnd")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string value = reader.Value;
                            // ProposedEnd goes through the same parse into kxksh, and gsmcd is set
                            // only after that parse returns.
                            target.kxksh = XmlConvert.ToDateTime(
                                value, XmlDateTimeSerializationMode.RoundtripKind);
                            target.gsmcd = true;
                        }
                    }
                    else
                    {
                        // Every other name goes down the chain, including names handled further
                        // along by ResponseObjectDeserializer and MessageDeserializer.
                        this.wellKnownResponseObjectDeserializer.acrsd(reader, target);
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
