/*
 * Fills an HFT from three text values, "Bias", "Name" and "Id", each read with ReadContentAsString
 * into e.D, e.J and e.L. There is no nested parser, and other names fall to the default branch.
 * The loop accepts Attribute nodes as well as Element nodes; on an attribute node,
 * ReadContentAsString returns that attribute's value.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    using Rebex.Exchange;

    internal class OWV : RO<HFT>
    {
        public OWV(string @namespace) : 
                base(@namespace)
        {
        }

        public static OWV SB(string @namespace)
        {
            OWV def = FO.B<OWV>(@namespace);
            if (def == null)
            {
                def = new OWV(@namespace);
                FO.N(def);
            }

            return def;
        }

        public override void JB(XmlReader reader, HFT e)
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
                    case "Bias":
                        {
                            // Bias is kept as a string, with no numeric conversion, so its format
                            // is left to whatever reads e.D.
                            e.D
                                = reader.ReadContentAsString();
                        }

                        break;
                    case "Name":
                        {
                            e.J
                                = reader.ReadContentAsString();
                        }

                        break;
                    case "Id":
                        {
                            // If Id occurs more than once, each read overwrites e.L and the last
                            // one is kept.
                            e.L
                                = reader.ReadContentAsString();
                        }

                        break;
                    default:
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
