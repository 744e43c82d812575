/*
 * Fills an NFT. A "Day" element becomes an Int32 in e.B, and every other element or attribute is
 * handed, with the same reader and target, to a WDV fetched once in the constructor with a null
 * namespace. That WDV covers "TimeOffset" and "Month" and forwards the rest to VDV.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    using Rebex.Exchange;

    internal class JDV : RO<NFT>
    {
        private WDV Frequency;

        public JDV(string @namespace) : 
                base(@namespace)
        {
            this.Frequency = WDV.SB(null);
        }

        public static JDV SB(string @namespace)
        {
            JDV def = FO.B<JDV>(@namespace);
            if (def == null)
            {
                def = new JDV(@namespace);
                FO.N(def);
            }

            return def;
        }

        public override void JB(XmlReader reader, NFT e)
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
                    case "Day":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value = reader.Value;

                            // For the text "15" this stores 15. Non-numeric or empty text throws
                            // FormatException, and text beyond the Int32 range throws
                            // OverflowException; either ends the parse of the whole element.
                            e.B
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
