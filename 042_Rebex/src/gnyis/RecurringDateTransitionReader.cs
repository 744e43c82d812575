/*
 * Reads a recurring transition fixed to a day number into an liuov. The Day text becomes an int in
 * wyzqn. Every other element or attribute is passed to a shared RecurringTransitionReader, which
 * reads TimeOffset and Month and hands remaining names on to TransitionReader. A To child
 * therefore passes through three readers before it is stored.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
namespace gnyis
{
    /// <summary>
    /// Describes a recurring transition by date.
    /// </summary>
    internal class RecurringDateTransitionReader : zfvls<liuov>
    {
        /// <summary>
        /// Fetched with a null field in the constructor.
        /// </summary>
        private RecurringTransitionReader recurringTransitionReader;

        public static RecurringDateTransitionReader GetInstance(string field) {
            var result = ldtsy.mchvn<RecurringDateTransitionReader>(field);
            if (result == null) {
                result = new RecurringDateTransitionReader(field);
                ldtsy.pqxye(result);
            }
            return result;
        }

        public RecurringDateTransitionReader(string field) : base(field) {
            recurringTransitionReader = RecurringTransitionReader.GetInstance(null);
        }

        public override void sblzi(XmlReader reader, liuov result){
            if (qlyhz(reader)) {
                dspjo(reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Day":
                            // An empty <Day/> leaves wyzqn unchanged. An open element with no text
                            // reaches the end tag, and Convert.ToInt32 throws FormatException on
                            // its empty Value.
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string day = reader.Value;
                            // "15" gives 15. The number is stored as parsed, with no check that it
                            // is a valid day.
                            result.wyzqn = System.Convert.ToInt32(day);
                            break;
                        
                        default:
                            // Only names other than Day reach ReadRecurringTransition, which reads
                            // on from the same reader position.
                            recurringTransitionReader.ReadRecurringTransition(reader, result);
                            break;
                    }    // switch

                }    // if

                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }	// function

    }	// class
}    // namespace
