/*
 * Fills a BFT from a transition element. "DateTime" is parsed into a date, and every other element
 * or attribute is passed, with the same reader and target, to a VDV, which handles "To". The VDV
 * is fetched once in the constructor with a null namespace.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    using Rebex.Exchange;

    internal class EDV : RO<BFT>
    {
        private VDV Ref;

        public EDV(string @namespace) : 
                base(@namespace)
        {
            this.Ref = VDV.SB(null);
        }

        public static EDV SB(string @namespace)
        {
            EDV def = FO.B<EDV>(@namespace);
            if (def == null)
            {
                def = new EDV(@namespace);
                FO.N(def);
            }

            return def;
        }

        public override void JB(XmlReader reader, BFT e)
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
                    string value;

                    switch (reader.LocalName)
                    {
                    case "DateTime":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value = reader.Value;

                            // Convert.ToDateTime parses by the current culture's rules, unlike the
                            // XmlConvert calls used for StartDate and EndDate, and throws
                            // FormatException on text it cannot read. A self-closing element
                            // leaves e.J unchanged.
                            e.J
                                    = Convert.ToDateTime(value);
                        }

                        break;
                    default:
                        this.Ref.JB(reader, e);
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
