/*
 * Reads a start time into an eijur. The text of a Start element becomes a DateTime in pifdi, and
 * any other name is ignored because the switch has no default.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
namespace gnyis
{
    /// <summary>
    /// Reads a start time.
    /// </summary>
    internal class StartTimeReader : zfvls<eijur>
    {
        public static StartTimeReader GetInstance(string field) {
            var result = ldtsy.mchvn<StartTimeReader>(field);
            if (result == null) {
                result = new StartTimeReader(field);
                ldtsy.pqxye(result);
            }
            return result;
        }

        public StartTimeReader(string field) : base(field) {
        }

        public override void sblzi(XmlReader reader, eijur result){
            if (qlyhz(reader)) {
                dspjo(reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Start":
                            // An empty <Start/> leaves pifdi unchanged.
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string start = reader.Value;
                            // Convert.ToDateTime uses the current culture, so the same text can
                            // parse differently from one locale to another. Text with a trailing Z
                            // or an offset comes back in local time, and unparsable text throws
                            // FormatException.
                            result.pifdi = System.Convert.ToDateTime(start);
                            break;
                        
                    }    // switch

                }    // if

                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }	// function

    }	// class
}    // namespace
