/*
 * Reads an endless recurrence range into an fsnsw. It matches no name itself, so every element or
 * attribute goes to a shared RecurrenceRangeReader, whose ReadRange stores a StartDate in uqhme.
 * No end value is read at all.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
namespace gnyis
{
    /// <summary>
    /// Reads an endless (and implicit StartDate) recurrence range.
    /// </summary>
    internal class NoEndRecurrenceRangeReader : zfvls<fsnsw>
    {
        /// <summary>
        /// Fetched with a null field in the constructor and kept for this instance.
        /// </summary>
        private RecurrenceRangeReader rangeReader;

        public static NoEndRecurrenceRangeReader GetInstance(string field) {
            var result = ldtsy.mchvn<NoEndRecurrenceRangeReader>(field);
            if (result == null) {
                result = new NoEndRecurrenceRangeReader(field);
                ldtsy.pqxye(result);
            }
            return result;
        }

        public NoEndRecurrenceRangeReader(string field) : base(field) {
            rangeReader = RecurrenceRangeReader.GetInstance(null);
        }

        public override void sblzi(XmlReader reader, fsnsw result){
            if (qlyhz(reader)) {
                dspjo(reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                                                
                        default:
                            // Same reader, same position: whatever ReadRange reads is skipped by
                            // this loop.
                            rangeReader.ReadRange(reader, result);
                            break;
                    }    // switch

                }    // if

                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }	// function

    }	// class
}    // namespace
