/*
 * Reads one standard or daylight transition into an aeckv. The Offset text is kept unparsed in
 * mmvpw, Time becomes a DateTime in kvvmt, and TimeZoneName goes to ltetr. The transition date
 * comes either from a RelativeYearlyRecurrence child, read by an ljwws from ljwws.thcfh, or from
 * an AbsoluteDate text. Both write the same bphej member, so whichever appears last in the element
 * wins.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
namespace gnyis
{
    /// <summary>
    /// Time zone transition definition.
    /// </summary>
    internal class TimeZoneTransitionReader : zfvls<aeckv>
    {
        /// <summary>
        /// Assigned right before its single use, in the RelativeYearlyRecurrence case.
        /// </summary>
        private ljwws recurrenceReader;

        public static TimeZoneTransitionReader GetInstance(string field) {
            var result = ldtsy.mchvn<TimeZoneTransitionReader>(field);
            if (result == null) {
                result = new TimeZoneTransitionReader(field);
                ldtsy.pqxye(result);
            }
            return result;
        }

        public TimeZoneTransitionReader(string field) : base(field) {
        }

        public override void sblzi(XmlReader reader, aeckv result){
            if (qlyhz(reader)) {
                dspjo(reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Offset":
                            // An empty <Offset/> leaves mmvpw unchanged. An open element with no
                            // text stores an empty string.
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string offset = reader.Value;
                            result.mmvpw = offset;
                            break;
                        case "RelativeYearlyRecurrence":
                            recurrenceReader = ljwws.thcfh("RelativeYearlyRecurrence");
                            result.bphej = recurrenceReader.vynbh(reader.ReadSubtree());
                            fpeku(reader, "RelativeYearlyRecurrence");
                            break;
                        case "AbsoluteDate":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string absoluteDate = reader.Value;
                            // Here bphej receives a DateTime, while the case above stores the
                            // ljwws result in it. Convert.ToDateTime parses with the current
                            // culture.
                            result.bphej = System.Convert.ToDateTime(absoluteDate);
                            break;
                        case "Time":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string time = reader.Value;
                            // Text holding only a time of day is given today's date by
                            // Convert.ToDateTime, and unparsable text throws FormatException.
                            result.kvvmt = System.Convert.ToDateTime(time);
                            break;
                        case "TimeZoneName":
                            // Read with ReadContentAsString, so an attribute value is taken as is.
                            result.ltetr = reader.ReadContentAsString();
                            break;
                        
                    }    // switch

                }    // if

                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }	// function

    }	// class
}    // namespace
