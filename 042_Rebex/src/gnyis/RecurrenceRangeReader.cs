using System;
using System.Xml.Serialization;
using System.Xml;
namespace gnyis
{
    /// <summary>
    /// Reads the start date of a recurrence range.
    /// </summary>
    internal class RecurrenceRangeReader : xirwb
    {
        /// <summary>
        /// Reuses the reader registered for this field when one exists. Otherwise it creates and
        /// registers one.
        /// </summary>
        public static RecurrenceRangeReader GetInstance(string field) {
            var result = ldtsy.mchvn<RecurrenceRangeReader>(field);
            if (result == null) {
                result = new RecurrenceRangeReader(field);
                ldtsy.pqxye(result);
            }
            return result;
        }

        public RecurrenceRangeReader(string field) : base(field) {}

        /// <summary>
        /// Reads only StartDate. Other elements are passed over without changing the result.
        /// </summary>
        public void ReadRange(XmlReader reader, uqzcb result){
            if (qlyhz(reader)) {
                dspjo(reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "StartDate":
                            // An empty StartDate leaves the start date as it was.
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string startDate = reader.Value;
                            // XmlConvert parses the XML date format independent of culture and
                            // throws FormatException on text it cannot parse.
                            result.uqhme = XmlConvert.ToDateTime(startDate,
                                XmlDateTimeSerializationMode.RoundtripKind);
                            break;
                        
                    }    // switch

                }    // if

                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }	// function

    }	// class
}    // namespace
