/*
 * Fills a buixk from an approval-request element by reading four child elements: an undecided
 * flag, a numeric decision, the decision maker's text and a decision time. GetInstance returns
 * whatever kyvmi.pzgoh gives for the element name. If that is null, it builds a new deserializer
 * and hands it to kyvmi.dzxae. acrsd walks the reader node by node and copies the text of each
 * recognised child into the target. Element names it does not know are passed over without
 * delegation.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class ApprovalRequestDataDeserializer : wmkpm<buixk>
    {
        public static ApprovalRequestDataDeserializer GetInstance(string elementName)
        {
            ApprovalRequestDataDeserializer instance = kyvmi.pzgoh<ApprovalRequestDataDeserializer>(elementName);
            if (instance == null)
            {
                instance = new ApprovalRequestDataDeserializer(elementName);
                kyvmi.dzxae(instance);
            }
            return instance;
        }

        public ApprovalRequestDataDeserializer(string elementName) : base(elementName)
        {
        }

        public override void acrsd(XmlReader reader, buixk target)
        {
            // The jxunj result decides whether one yvdwq step runs before the loop. After each
            // node, yqwke decides the same thing, and the loop continues while mnarx returns true.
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
                    if (localName == "IsUndecidedApprovalRequest")
                    {
                        // An empty element such as <IsUndecidedApprovalRequest/> has no text node,
                        // so zwcqb and its hzurb flag both keep their previous values.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string value4 = reader.Value;
                            // Convert.ToBoolean accepts "true" or "false" in any letter case, with
                            // surrounding spaces. Any other text, including "1", throws
                            // FormatException before hzurb is set.
                            target.zwcqb = Convert.ToBoolean(value4);
                            target.hzurb = true;
                        }
                    }
                    else if (localName == "ApprovalDecision")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string value3 = reader.Value;
                            // Text such as "2" gives lronf the value 2. Non-numeric text throws
                            // FormatException and a value beyond the Int32 range throws
                            // OverflowException, and in both cases otsoy is not set.
                            target.lronf = Convert.ToInt32(value3);
                            target.otsoy = true;
                        }
                    }
                    else if (localName == "ApprovalDecisionMaker")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string value2 = reader.Value;
                            // The decision maker has no companion flag: a non-empty element simply
                            // overwrites ixskv with its text.
                            target.ixskv = value2;
                        }
                    }
                    else if (localName == "ApprovalDecisionTime")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            // RoundtripKind keeps the zone form of the text: a trailing Z gives
                            // DateTimeKind.Utc, an explicit offset gives Local and no zone gives
                            // Unspecified.
                            string value = reader.Value;
                            // Parsed in the schema date form, and the flag is set only if the
                            // parse succeeds.
                            target.wqjou = XmlConvert.ToDateTime(
                                value, XmlDateTimeSerializationMode.RoundtripKind);
                            target.pjndb = true;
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
