/*
 * Fills a WFT. "EndDate" is parsed with XmlConvert into e.J, and every other element or attribute
 * is passed, with the same reader and target, to an SWV fetched once in the constructor with a
 * null namespace, so a StartDate sibling sets the start date on the same WFT. Names neither class
 * matches are ignored.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    using Rebex.Exchange;

    internal class RWV : RO<WFT>
    {
        private SWV Range;

        public RWV(string @namespace) : 
                base(@namespace)
        {
            this.Range = SWV.SB(null);
        }

        public static RWV SB(string @namespace)
        {
            RWV def = FO.B<RWV>(@namespace);
            if (def == null)
            {
                def = new RWV(@namespace);
                FO.N(def);
            }

            return def;
        }

        public override void JB(XmlReader reader, WFT e)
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
                    // With RoundtripKind, text ending in Z gives a Utc value, text with an offset
                    // gives a Local value converted to local time, and text with neither gives
                    // Unspecified.
                    case "EndDate":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value = reader.Value;

                            // XmlConvert.ToDateTime throws on text it cannot parse; an empty
                            // element leaves the field unset.
                            e.J
                                    = XmlConvert.ToDateTime(value,
                                        XmlDateTimeSerializationMode.RoundtripKind);
                        }

                        break;
                    default:
                        // Everything but EndDate reaches SWV with this same WFT, so StartDate and
                        // EndDate may appear in either order.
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
