/*
 * Fills a DFT. "NumberOfOccurrences" becomes an Int32 in e.L, and every other element or attribute
 * goes, with the same reader and target, to an SWV fetched once in the constructor with a null
 * namespace. That SWV fills the start date and drops any other name.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    using Rebex.Exchange;

    internal class PWV : RO<DFT>
    {
        private SWV Range;

        public PWV(string @namespace) : 
                base(@namespace)
        {
            this.Range = SWV.SB(null);
        }

        public static PWV SB(string @namespace)
        {
            PWV def = FO.B<PWV>(@namespace);
            if (def == null)
            {
                def = new PWV(@namespace);
                FO.N(def);
            }

            return def;
        }

        public override void JB(XmlReader reader, DFT e)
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
                    case "NumberOfOccurrences":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value = reader.Value;

                            // The text "10" stores 10. Non-numeric text, or the empty Value of an
                            // element with open and close tags but no content, throws
                            // FormatException; a value past Int32.MaxValue throws
                            // OverflowException.
                            e.L
                                    = Convert.ToInt32(value);
                        }

                        break;
                    default:
                        this.Range.JB(reader, e);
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
