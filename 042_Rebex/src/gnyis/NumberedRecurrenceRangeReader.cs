/*
 * Reads a numbered recurrence range into an hqzld. The NumberOfOccurrences text becomes an int in
 * rgojg. Every other element or attribute goes to a shared RecurrenceRangeReader, which reads
 * StartDate into uqhme.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
namespace gnyis
{
    /// <summary>
    /// Reads a Number (and implicit StartDate) recurrence range.
    /// </summary>
    internal class NumberedRecurrenceRangeReader : zfvls<hqzld>
    {
        /// <summary>
        /// Created in the constructor with a null field and reused for every name other than
        /// NumberOfOccurrences.
        /// </summary>
        private RecurrenceRangeReader rangeReader;

        public static NumberedRecurrenceRangeReader GetInstance(string field) {
            var result = ldtsy.mchvn<NumberedRecurrenceRangeReader>(field);
            if (result == null) {
                result = new NumberedRecurrenceRangeReader(field);
                ldtsy.pqxye(result);
            }
            return result;
        }

        public NumberedRecurrenceRangeReader(string field) : base(field) {
            rangeReader = RecurrenceRangeReader.GetInstance(null);
        }

        public override void sblzi(XmlReader reader, hqzld result){
            if (qlyhz(reader)) {
                dspjo(reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "NumberOfOccurrences":
                            // An empty <NumberOfOccurrences/> keeps rgojg unchanged. An open
                            // element with no text reaches the end tag, and its empty Value makes
                            // Convert.ToInt32 throw FormatException.
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string numberOfOccurrences = reader.Value;
                            // Convert.ToInt32 turns "10" into 10. Non-numeric text throws
                            // FormatException, and "3000000000" throws OverflowException.
                            result.rgojg = System.Convert.ToInt32(numberOfOccurrences);
                            break;
                        
                        default:
                            rangeReader.ReadRange(reader, result);
                            break;
                    }    // switch

                }    // if

                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }	// function

    }	// class
}    // namespace
