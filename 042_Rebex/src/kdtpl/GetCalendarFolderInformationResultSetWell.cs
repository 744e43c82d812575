/*
 * Reads calendar-folder range data from XML into aevps and gernf objects. The outer deserializer
 * reads a Ranges element through a subtree reader, has RangeDeserializer parse each Range child,
 * and stores the results as an array; every other element or attribute node goes to a ymwuo
 * deserializer. RangeDeserializer maps Start, End, Count and CompareOriginalStartTime onto typed
 * fields, and sets a paired flag each time one of those values is read. Both classes get instances
 * through GetInstance, which registers a new one with odbdk.exfmn only when odbdk.avrui returns
 * null.
 */
using System;
using System.Collections.Generic;
namespace kdtpl
{
    internal class CalendarFolderInformationResultSetDeserializer : yylyf<aevps>
    {
        private ymwuo baseDeserializer;
        /// <summary>
        /// Reassigned from RangeDeserializer.GetInstance for each Range element, so it holds
        /// whichever instance was returned last.
        /// </summary>
        private RangeDeserializer rangeDeserializer;
        public static CalendarFolderInformationResultSetDeserializer GetInstance(string elementName)
        {
            CalendarFolderInformationResultSetDeserializer deserializer = odbdk.avrui<CalendarFolderInformationResultSetDeserializer>(elementName);
            if (deserializer == null)
            {
                deserializer = new CalendarFolderInformationResultSetDeserializer(elementName);
                odbdk.exfmn(deserializer);
            }

            return deserializer;
        }

        public CalendarFolderInformationResultSetDeserializer(string elementName) : base(elementName)
        {
            baseDeserializer = ymwuo.hdmip(null);
        }

        public override void zwrmo(System.Xml.XmlReader reader, aevps value)
        {
            if (nsrgi(reader))
            {
                gynos(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType
                                                                            .Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Ranges":
                        {
                            // The subtree reader is limited to the Ranges element and its
                            // descendants. A fresh list is built for every Ranges element, so a
                            // second Ranges element replaces pmgjt instead of adding to it.
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            List<gernf> ranges = new List<gernf>();
                            while (qgfqr(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element && subtree.LocalName == "Range")
                                {
                                    rangeDeserializer = RangeDeserializer.GetInstance("Range");
                                    // Each Range gets its own nested subtree reader, and results
                                    // are appended in document order, so three Range children give
                                    // a three-element array.
                                    ranges.Add(rangeDeserializer.bslip(subtree.ReadSubtree()));
                                    ryhfi(reader, "Range");
                                }

                                gynos(subtree);
                            }

                            // Items are added only in the Range branch, so a Ranges element with
                            // no Range children leaves pmgjt as an empty array, not null.
                            value.pmgjt = ranges.ToArray();
                            break;
                        }

                        default:
                        {
                            // Only names other than Ranges reach the ymwuo deserializer, which
                            // receives the same reader and aevps.
                            baseDeserializer.zwrmo(reader, value);
                            break;
                        }
                    }
                }

                if (owbsg)
                {
                    gynos(reader);
                }
            }
            while (kyrlt(reader));
        }
    }

    internal class RangeDeserializer : yylyf<gernf>
    {
        public static RangeDeserializer GetInstance(string elementName)
        {
            RangeDeserializer deserializer = odbdk.avrui<RangeDeserializer>(elementName);
            if (deserializer == null)
            {
                deserializer = new RangeDeserializer(elementName);
                odbdk.exfmn(deserializer);
            }

            return deserializer;
        }

        public RangeDeserializer(string elementName) : base(elementName)
        {
        }

        /// <summary>
        /// There is no default branch, so names outside the four cases are skipped and leave value
        /// unchanged.
        /// </summary>
        public override void zwrmo(System.Xml.XmlReader reader, gernf value)
        {
            if (nsrgi(reader))
            {
                gynos(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType
                                                                            .Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Start":
                        {
                            // ReadContentAsDateTime parses the XML Schema dateTime form. The rlfcv
                            // flag is set only after parsing succeeds, so a malformed value throws
                            // before the flag changes.
                            value.fzaga = reader.ReadContentAsDateTime();
                            value.rlfcv = true;
                            break;
                        }

                        case "End":
                        {
                            value.jiyhs = reader.ReadContentAsDateTime();
                            value.hluae = true;
                            break;
                        }

                        case "Count":
                        {
                            // ReadContentAsInt needs a value in the Int32 range: "12" gives 12,
                            // while 3000000000 or non-numeric text throws.
                            value.kigwx = reader.ReadContentAsInt();
                            value.zoirw = true;
                            break;
                        }

                        case "CompareOriginalStartTime":
                        {
                            // ReadContentAsBoolean follows XML Schema, so "true" and "1" both give
                            // true and "false" and "0" give false. As with the other three fields,
                            // the solaz flag is set only after a successful read.
                            value.pawmh = reader.ReadContentAsBoolean();
                            value.solaz = true;
                            break;
                        }
                    }
                }

                if (owbsg)
                {
                    gynos(reader);
                }
            }
            while (kyrlt(reader));
        }
    }
}
