/*
 * Fills a CFT describing a single transition. "Offset" is kept as text in e.D,
 * "RelativeYearlyRecurrence" is read from its own subtree by a YWV, "AbsoluteDate" and "Time" are
 * parsed with Convert.ToDateTime, and "TimeZoneName" is copied with ReadContentAsString into e.C.
 * UWV calls this parser once for Standard and once for Daylight, each time with its own CFT. Names
 * not listed go to the default branch.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    using Rebex.Exchange;

    internal class ZWV : RO<CFT>
    {
        /// <summary>
        /// Holds the YWV fetched for the latest RelativeYearlyRecurrence element; it is reassigned
        /// before each use.
        /// </summary>
        private YWV RecurrenceStandard;

        public ZWV(string @namespace) : 
                base(@namespace)
        {
        }

        public static ZWV SB(string @namespace)
        {
            ZWV def = FO.B<ZWV>(@namespace);
            if (def == null)
            {
                def = new ZWV(@namespace);
                FO.N(def);
            }

            return def;
        }

        public override void JB(XmlReader reader, CFT e)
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
                    case "Offset":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value = reader.Value;

                            // Kept as a string, with no parsing, so its format is not checked
                            // here; a self-closing tag leaves e.D unchanged.
                            e.D = value;
                        }

                        break;
                    case "RelativeYearlyRecurrence":
                        this.RecurrenceStandard
                          = YWV.SB(
                                   "RelativeYearlyRecurrence");
                        {
                            // The subtree reader confines YWV to this element, and QB is called on
                            // the outer reader with the same name once it returns.
                            e.J

                                = this.RecurrenceStandard.JB(
                                                             reader.ReadSubtree());
                        }

                        this.QB(
                                reader,
                                "RelativeYearlyRecurrence");
                        break;
                    case "AbsoluteDate":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value = reader.Value;

                            e.J
                                    = Convert.ToDateTime(value);
                        }

                        break;
                    case "Time":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value = reader.Value;

                            // Time is parsed as a full DateTime by the current culture's rules.
                            // Text holding only a time of day is accepted and takes the current
                            // date, and unreadable text throws FormatException.
                            e.L
                                    = Convert.ToDateTime(value);
                        }

                        break;
                    case "TimeZoneName":
                        {
                            // Read with ReadContentAsString, so on an attribute node e.C gets the
                            // attribute's value.
                            e.C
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
