/*
 * Acts as a shared step that fills an RFT supplied by the caller. "TimeOffset" is kept as text in
 * e.L and "Month" becomes an Int32 in e.C. Every other name is passed, with the same reader and
 * target, to a VDV obtained once in the constructor with a null namespace, which picks up "To".
 * DDV and JDV use it as their fallback, so recurring transitions get these fields from here.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    using Rebex.Exchange;

    internal class WDV : MO
    {
        private VDV Ref;

        public WDV(string @namespace) : 
                base(@namespace)
        {
            this.Ref = VDV.SB(null);
        }

        public static WDV SB(string @namespace)
        {
            WDV def = FO.B<WDV>(@namespace);
            if (def == null)
            {
                def = new WDV(@namespace);
                FO.N(def);
            }

            return def;
        }

        public void JB(XmlReader reader, RFT e)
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
                    case "TimeOffset":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value = reader.Value;

                            // No parsing is applied; the offset's format is left to whatever reads
                            // e.L.
                            e.L = value;
                        }

                        break;
                    case "Month":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value = reader.Value;

                            // The text "3" stores 3. Empty or non-numeric text throws
                            // FormatException, so a Month written as open and close tags with
                            // nothing between stops the whole parse.
                            e.C
                                    = Convert.ToInt32(value);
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
