/*
 * Fills an MFT from a transition element whose one recognised child is "To", read from its own
 * subtree by a TDV into e.D. EDV and WDV call this JB with their own targets, and KDV uses its
 * one-argument form per transition, so each transition kind gets its "To" value here.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    using Rebex.Exchange;

    internal class VDV : RO<MFT>
    {
        /// <summary>
        /// Holds the TDV fetched for the latest To element; JB reassigns it each time and no other
        /// member reads it.
        /// </summary>
        private TDV Ref;

        public VDV(string @namespace) : 
                base(@namespace)
        {
        }

        public static VDV SB(string @namespace)
        {
            VDV def = FO.B<VDV>(@namespace);
            if (def == null)
            {
                def = new VDV(@namespace);
                FO.N(def);
            }

            return def;
        }

        public override void JB(XmlReader reader, MFT e)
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
                    case "To":
                        this.Ref
                          = TDV.SB(
                                   "To");
                        {
                            // TDV sees only the To subtree, and QB is then called on the outer
                            // reader with the same name.
                            e.D

                                = this.Ref.JB(
                                              reader.ReadSubtree());
                        }

                        this.QB(
                                reader,
                                "To");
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
