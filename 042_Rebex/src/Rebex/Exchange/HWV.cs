/*
 * Parses an OHT with no fields of its own. Each element or attribute node goes, with the same
 * reader and target, to a QWV obtained once in the constructor with a null namespace, and that QWV
 * forwards to WWV. Only the loop stepping through the reader, with its LB, YB, GB and FB calls,
 * lives here.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    using Rebex.Exchange;

    internal class HWV : RO<OHT>
    {
        private QWV DailyRecurrence;

        public HWV(string @namespace) : 
                base(@namespace)
        {
            this.DailyRecurrence = QWV.SB(null);
        }

        public static HWV SB(string @namespace)
        {
            HWV def = FO.B<HWV>(@namespace);
            if (def == null)
            {
                def = new HWV(@namespace);
                FO.N(def);
            }

            return def;
        }

        public override void JB(XmlReader reader, OHT e)
        {
            if (LB(reader))
            {
                this.GB(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element
                    || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                    default:
                        this.DailyRecurrence.JB(reader, e);
                        break;
                    }
                }

                if (this.YB)
                {
                    this.GB(reader);
                }
            }
            while (this.FB(reader));
        }
    }
}
