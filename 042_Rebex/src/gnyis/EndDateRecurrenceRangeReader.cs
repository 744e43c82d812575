/*
 * Reads an end-date recurrence range into a ghyba. The EndDate text is parsed into tiukz. Every
 * other element or attribute is handed to a shared RecurrenceRangeReader, whose ReadRange matches
 * only StartDate and stores it in uqhme, so other names store nothing.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
namespace gnyis
{
    /// <summary>
    /// Reads an EndDate (and implicit StartDate) recurrence range.
    /// </summary>
    internal class EndDateRecurrenceRangeReader : zfvls<ghyba>
    {
        /// <summary>
        /// Fetched with a null field in the constructor and used for every name other than EndDate.
        /// </summary>
        private RecurrenceRangeReader rangeReader;

        public static EndDateRecurrenceRangeReader GetInstance(string field) {
            var result = ldtsy.mchvn<EndDateRecurrenceRangeReader>(field);
            if (result == null) {
                result = new EndDateRecurrenceRangeReader(field);
                ldtsy.pqxye(result);
            }
            return result;
        }

        public EndDateRecurrenceRangeReader(string field) : base(field) {
            rangeReader = RecurrenceRangeReader.GetInstance(null);
        }

        public override void sblzi(XmlReader reader, ghyba result){
            if (qlyhz(reader)) {
                dspjo(reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "EndDate":
                            // An empty <EndDate/> leaves tiukz as it was. Otherwise Read moves
                            // onto the text node whose Value is parsed below.
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            // With RoundtripKind, text ending in Z gives Kind Utc and text without
                            // a zone gives Unspecified.
                            string endDate = reader.Value;
                            // XmlConvert reads the XML date format independent of culture.
                            // Unparsable text throws FormatException, and the rest of the range is
                            // not read.
                            result.tiukz = XmlConvert.ToDateTime(endDate,
                                XmlDateTimeSerializationMode.RoundtripKind);
                            break;
                        
                        default:
                            // The same reader position is passed on, so the range reader's own
                            // loop moves this reader forward as well.
                            rangeReader.ReadRange(reader, result);
                            break;
                    }    // switch

                }    // if

                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }	// function

    }	// class
}    // namespace
