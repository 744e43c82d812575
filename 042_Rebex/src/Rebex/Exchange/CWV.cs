/*
 * Fills a ZHT from a recurrence-pattern element. "DaysOfWeek" is converted with UOV.D and
 * "DayOfWeekIndex" with IOV.D. Every other element or attribute is handed, with the same reader
 * and target, to a WWV fetched once in the constructor with a null namespace.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    using Rebex.Exchange;

    internal class CWV : RO<ZHT>
    {
        private WWV DailyRecurrence;

        public CWV(string @namespace) : 
                base(@namespace)
        {
            this.DailyRecurrence = WWV.SB(null);
        }

        public static CWV SB(string @namespace)
        {
            CWV def = FO.B<CWV>(@namespace);
            if (def == null)
            {
                def = new CWV(@namespace);
                FO.N(def);
            }

            return def;
        }

        public override void JB(XmlReader reader, ZHT e)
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
                    case "DaysOfWeek":
                        // A self-closing tag is skipped and leaves e.C unchanged. Otherwise Read
                        // moves onto the first child node and its Value is taken as the text; for
                        // an element with open and close tags but nothing between, that child is
                        // the end tag and Value is an empty string.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value = reader.Value;

                            e.C = UOV.D(value);
                        }

                        break;
                    case "DayOfWeekIndex":
                        // Same pattern as DaysOfWeek: IOV.D receives the raw child text and its
                        // result replaces e.Q.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value = reader.Value;

                            e.Q = IOV.D(value);
                        }

                        break;
                    // Names not handled above go to WWV.JB with this same ZHT as target, so fields
                    // set there land on the object being filled here.
                    default:
                        this.DailyRecurrence.JB(reader, e);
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
