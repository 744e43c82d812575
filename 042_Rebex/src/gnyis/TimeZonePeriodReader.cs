/*
 * Reads a time zone period into a ugzqw. The Bias, Name and Id values are read with
 * ReadContentAsString into scvmo, ialso and tvfyj. All three stay strings, so Bias is not turned
 * into a number here. Names with no case are ignored, since the switch has no default.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
namespace gnyis
{
    /// <summary>
    /// Reads a time zone period.
    /// </summary>
    internal class TimeZonePeriodReader : zfvls<ugzqw>
    {
        /// <summary>
        /// Returns what ldtsy.mchvn gives for field. Only on null is a new reader created and
        /// registered with ldtsy.pqxye.
        /// </summary>
        public static TimeZonePeriodReader GetInstance(string field) {
            var result = ldtsy.mchvn<TimeZonePeriodReader>(field);
            if (result == null) {
                result = new TimeZonePeriodReader(field);
                ldtsy.pqxye(result);
            }
            return result;
        }

        public TimeZonePeriodReader(string field) : base(field) {
        }

        public override void sblzi(XmlReader reader, ugzqw result){
            if (qlyhz(reader)) {
                dspjo(reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Bias":
                            // On an attribute node this yields the attribute's value as is. Name
                            // and Id below are read the same way.
                            result.scvmo = reader.ReadContentAsString();
                            break;
                        case "Name":
                            result.ialso = reader.ReadContentAsString();
                            break;
                        case "Id":
                            result.tvfyj = reader.ReadContentAsString();
                            break;
                        
                    }    // switch

                }    // if

                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }	// function

    }	// class
}    // namespace
