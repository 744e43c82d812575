/*
 * Fills an IFT from three child elements, "LobbyBypass", "AccessLevel" and "Presenters", each
 * converted from its text by the D method of AOV, OOV or KKE. There is no nested parser, and other
 * names are passed over. Each value is read by stepping onto the element's first child and taking
 * its Value, so the conversion sees only that node's text.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    using Rebex.Exchange;

    internal class LDV : RO<IFT>
    {
        public LDV(string @namespace) : 
                base(@namespace)
        {
        }

        public static LDV SB(string @namespace)
        {
            LDV def = FO.B<LDV>(@namespace);
            if (def == null)
            {
                def = new LDV(@namespace);
                FO.N(def);
            }

            return def;
        }

        public override void JB(XmlReader reader, IFT e)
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
                    case "LobbyBypass":
                        // A self-closing element keeps e.D at its previous value, so a missing
                        // element and an empty tag are treated alike. An open and close tag with
                        // nothing between passes an empty string to AOV.D.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value = reader.Value;

                            e.D
                                    = AOV.D(value);
                        }

                        break;
                    case "AccessLevel":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value = reader.Value;

                            // Same pattern for AccessLevel: OOV.D receives the raw text and its
                            // result replaces e.J.
                            e.J
                                    = OOV.D(value);
                        }

                        break;
                    case "Presenters":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value = reader.Value;

                            // KKE.D gets the text of Presenters; if this element appears more than
                            // once, the last one wins.
                            e.L
                                    = KKE.D(value);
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
