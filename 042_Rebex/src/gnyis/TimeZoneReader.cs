/*
 * Reads a time zone into a wkpqc. The BaseOffset text is kept unparsed in aaxjk, and TimeZoneName
 * goes to kstfo. The Standard and Daylight children are each read as a bounded subtree by a
 * TimeZoneTransitionReader fetched under that name, into dwmrg and mtfmp. Any other name is
 * skipped, as the switch has no default.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
namespace gnyis
{
    /// <summary>
    /// Reads a time zone with its base offset and standard and daylight transitions.
    /// </summary>
    internal class TimeZoneReader : zfvls<wkpqc>
    {
        /// <summary>
        /// Holds whichever of the Standard or Daylight readers was fetched last. Both cases
        /// reassign it before use.
        /// </summary>
        private TimeZoneTransitionReader transitionReader;

        public static TimeZoneReader GetInstance(string field) {
            var result = ldtsy.mchvn<TimeZoneReader>(field);
            if (result == null) {
                result = new TimeZoneReader(field);
                ldtsy.pqxye(result);
            }
            return result;
        }

        public TimeZoneReader(string field) : base(field) {
        }

        public override void sblzi(XmlReader reader, wkpqc result){
            if (qlyhz(reader)) {
                dspjo(reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "BaseOffset":
                            // An empty <BaseOffset/> leaves aaxjk unchanged. An open element with
                            // no text stores the end tag's empty Value.
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string baseOffset = reader.Value;
                            result.aaxjk = baseOffset;
                            break;
                        case "Standard":
                            // Standard and Daylight use the same reader type under different
                            // names, and fpeku gets the matching name.
                            transitionReader = TimeZoneTransitionReader.GetInstance("Standard");
                            result.dwmrg = transitionReader.vynbh(reader.ReadSubtree());
                            fpeku(reader, "Standard");
                            break;
                        case "Daylight":
                            transitionReader = TimeZoneTransitionReader.GetInstance("Daylight");
                            result.mtfmp = transitionReader.vynbh(reader.ReadSubtree());
                            fpeku(reader, "Daylight");
                            break;
                        case "TimeZoneName":
                            // Taken with ReadContentAsString, so an attribute's value is stored
                            // exactly as written.
                            result.kstfo = reader.ReadContentAsString();
                            break;
                        
                    }    // switch

                }    // if

                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }	// function

    }	// class
}    // namespace
