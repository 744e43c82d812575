/*
 * Fills a PFT from an element. "DayOfWeek" is stored as its raw text and "Occurrence" as an Int32.
 * All other element or attribute names go, with the same reader and target, to a WDV, which in
 * turn hands whatever it does not match to VDV. The WDV is fetched once in the constructor with a
 * null namespace.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    using Rebex.Exchange;

    internal class DDV : RO<PFT>
    {
        private WDV Frequency;

        public DDV(string @namespace) : 
                base(@namespace)
        {
            this.Frequency = WDV.SB(null);
        }

        public static DDV SB(string @namespace)
        {
            DDV def = FO.B<DDV>(@namespace);
            if (def == null)
            {
                def = new DDV(@namespace);
                FO.N(def);
            }

            return def;
        }

        public override void JB(XmlReader reader, PFT e)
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
                    case "DayOfWeek":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value = reader.Value;

                            // The text is kept as a string, not converted, so any value, an empty
                            // one included, is accepted here.
                            e.Q = value;
                        }

                        break;
                    case "Occurrence":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value = reader.Value;

                            // Convert.ToInt32 gives 2 for the text "2". It throws FormatException
                            // on non-numeric or empty text and OverflowException beyond the Int32
                            // range.
                            e.M
                                    = Convert.ToInt32(value);
                        }

                        break;
                    default:
                        this.Frequency.JB(reader, e);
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
