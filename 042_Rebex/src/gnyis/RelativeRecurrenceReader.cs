/*
 * Reads a relative recurrence pattern into an acbqu. The DaysOfWeek text is converted by
 * kcoup.vhuch into fxsaz, and the DayOfWeekIndex text by wuftz.nocuk into aywnw. Every other
 * element or attribute is handed, with the same reader and result, to trsjh on an shxhr from
 * shxhr.sczub(null).
 */
using System;
using System.Xml.Serialization;
using System.Xml;
namespace gnyis
{
    /// <summary>
    /// Reads the days of the week and the day-of-week index of a relative recurrence pattern.
    /// </summary>
    internal class RelativeRecurrenceReader : zfvls<acbqu>
    {
        /// <summary>
        /// Created once in the constructor and kept for the lifetime of this reader.
        /// </summary>
        private shxhr patternReader;

        public static RelativeRecurrenceReader GetInstance(string field) {
            var result = ldtsy.mchvn<RelativeRecurrenceReader>(field);
            if (result == null) {
                result = new RelativeRecurrenceReader(field);
                ldtsy.pqxye(result);
            }
            return result;
        }

        public RelativeRecurrenceReader(string field) : base(field) {
            patternReader = shxhr.sczub(null);
        }

        public override void sblzi(XmlReader reader, acbqu result){
            if (qlyhz(reader)) {
                dspjo(reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "DaysOfWeek":
                            // An empty <DaysOfWeek/> leaves fxsaz unchanged. Otherwise the raw
                            // text is passed whole to kcoup.vhuch.
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string daysOfWeek = reader.Value;
                            result.fxsaz = kcoup.vhuch(daysOfWeek);
                            break;
                        case "DayOfWeekIndex":
                            // The same empty-element rule applies. The index text is converted by
                            // wuftz.nocuk, not by Convert.
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string dayOfWeekIndex = reader.Value;
                            result.aywnw = wuftz.nocuk(dayOfWeekIndex);
                            break;
                        
                        default:
                            // trsjh advances the shared XmlReader, so the nodes it consumes are
                            // not revisited by this loop.
                            patternReader.trsjh(reader, result);
                            break;
                    }    // switch

                }    // if

                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }	// function

    }	// class
}    // namespace
