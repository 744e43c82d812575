/*
 * Reads an LFT from an element whose only recognised child is "Start", parsed into a date with
 * Convert.ToDateTime. Every other name goes to the default branch and is passed over, and no other
 * parser is involved.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    using Rebex.Exchange;

    internal class IWV : RO<LFT>
    {
        public IWV(string @namespace) : 
                base(@namespace)
        {
        }

        public static IWV SB(string @namespace)
        {
            IWV def = FO.B<IWV>(@namespace);
            if (def == null)
            {
                def = new IWV(@namespace);
                FO.N(def);
            }

            return def;
        }

        public override void JB(XmlReader reader, LFT e)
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
                    case "Start":
                        // A self-closing Start leaves e.D as it was. Otherwise Read moves to the
                        // child node, whose Value is parsed by the current culture's rules;
                        // unreadable text, including the empty Value of an open and close tag with
                        // nothing between, throws FormatException.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value = reader.Value;

                            e.D
                                    = Convert.ToDateTime(value);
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
