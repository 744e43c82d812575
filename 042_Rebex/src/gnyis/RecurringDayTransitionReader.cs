/*
 * Reads a recurring transition by weekday into an lohgx. The DayOfWeek text is kept as a string in
 * aotae, and the Occurrence text becomes an int in zhunb. Every other element or attribute goes to
 * a shared RecurringTransitionReader for TimeOffset and Month, and from there to TransitionReader
 * for To.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
namespace gnyis
{
    /// <summary>
    /// Describes a recurring transition by day of week.
    /// </summary>
    internal class RecurringDayTransitionReader : zfvls<lohgx>
    {
        /// <summary>
        /// Set once in the constructor from RecurringTransitionReader.GetInstance(null).
        /// </summary>
        private RecurringTransitionReader recurringTransitionReader;

        public static RecurringDayTransitionReader GetInstance(string field) {
            var result = ldtsy.mchvn<RecurringDayTransitionReader>(field);
            if (result == null) {
                result = new RecurringDayTransitionReader(field);
                ldtsy.pqxye(result);
            }
            return result;
        }

        public RecurringDayTransitionReader(string field) : base(field) {
            recurringTransitionReader = RecurringTransitionReader.GetInstance(null);
        }

        public override void sblzi(XmlReader reader, lohgx result){
            if (qlyhz(reader)) {
                dspjo(reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "DayOfWeek":
                            // An empty <DayOfWeek/> leaves aotae as it was. The weekday name is
                            // not checked or converted, so any text is stored.
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string dayOfWeek = reader.Value;
                            result.aotae = dayOfWeek;
                            break;
                        case "Occurrence":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string occurrence = reader.Value;
                            // Convert.ToInt32 accepts a sign, so "-1" gives -1 and "2" gives 2.
                            // Non-numeric text throws FormatException.
                            result.zhunb = System.Convert.ToInt32(occurrence);
                            break;
                        
                        default:
                            // Only names matching neither case above are forwarded, on the same
                            // shared reader.
                            recurringTransitionReader.ReadRecurringTransition(reader, result);
                            break;
                    }    // switch

                }    // if

                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }	// function

    }	// class
}    // namespace
