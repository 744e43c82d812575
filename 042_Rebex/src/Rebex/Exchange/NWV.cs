/*
 * Reads a JFT by handing every element or attribute node, with the same reader and target, to an
 * SWV obtained once in the constructor with a null namespace. SWV sets the start date from
 * "StartDate" and ignores the rest, and no name is matched in this class.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    using Rebex.Exchange;

    internal class NWV : RO<JFT>
    {
        private SWV Range;

        public NWV(string @namespace) : 
                base(@namespace)
        {
            this.Range = SWV.SB(null);
        }

        public static NWV SB(string @namespace)
        {
            NWV def = FO.B<NWV>(@namespace);
            if (def == null)
            {
                def = new NWV(@namespace);
                FO.N(def);
            }

            return def;
        }

        public override void JB(XmlReader reader, JFT e)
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
                    string localName = reader.LocalName;
                    switch (localName)
                    {
                    // Because SWV matches only StartDate, any other name is read past and dropped
                    // on this path.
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
