/*
 * Fills an SFT from an element that carries both a "Kind" value and text. Kind is read with
 * ReadContentAsString and converted by ZOV.D into e.D, and any Text node the loop lands on is
 * stored as e.J. There is no nested parser, and other names are passed over.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    using Rebex.Exchange;

    internal class TDV : RO<SFT>
    {
        public TDV(string @namespace) : 
                base(@namespace)
        {
        }

        public static TDV SB(string @namespace)
        {
            TDV def = FO.B<TDV>(@namespace);
            if (def == null)
            {
                def = new TDV(@namespace);
                FO.N(def);
            }

            return def;
        }

        public override void JB(XmlReader reader, SFT e)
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
                    case "Kind":
                        // Read before the conversion so ZOV.D gets the raw string; when the reader
                        // is on an attribute node this is the attribute's value.
                        value = reader.ReadContentAsString();
                        {
                            e.D

                                = ZOV.D(
                                        value);
                        }

                        break;
                    default:
                        break;
                    }
                }

                // Checked on every pass, separately from the element test, so the element's text
                // content reaches e.J; if several Text nodes are met, the last one is kept.
                if (reader.NodeType == XmlNodeType.Text)
                {
                    e.J = reader.Value;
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
