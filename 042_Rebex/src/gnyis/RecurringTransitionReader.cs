/*
 * Reads the fields shared by recurring transitions. The TimeOffset text is stored unparsed in
 * qhtyl, Month becomes an int in scgze, and any other name goes on to a TransitionReader.
 * RecurringDayTransitionReader and RecurringDateTransitionReader call ReadRecurringTransition for
 * names they do not match. It derives from xirwb and offers a plain public method rather than an
 * sblzi override.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
namespace gnyis
{
    /// <summary>
    /// Reads the time offset and month of a recurring transition.
    /// </summary>
    internal class RecurringTransitionReader : xirwb
    {
        /// <summary>
        /// Obtained with a null field in the constructor and used for every name except TimeOffset
        /// and Month.
        /// </summary>
        private TransitionReader transitionReader;

        public static RecurringTransitionReader GetInstance(string field) {
            var result = ldtsy.mchvn<RecurringTransitionReader>(field);
            if (result == null) {
                result = new RecurringTransitionReader(field);
                ldtsy.pqxye(result);
            }
            return result;
        }

        public RecurringTransitionReader(string field) : base(field) {
            transitionReader = TransitionReader.GetInstance(null);
        }

        /// <summary>
        /// Takes an xbwie, and both the liuov and lohgx results are passed in here.
        /// </summary>
        public void ReadRecurringTransition(XmlReader reader, xbwie result){
            if (qlyhz(reader)) {
                dspjo(reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "TimeOffset":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string timeOffset = reader.Value;
                            // The offset stays text, so a malformed value is not detected in this
                            // method.
                            result.qhtyl = timeOffset;
                            break;
                        case "Month":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string month = reader.Value;
                            // "11" gives 11, and non-numeric text throws FormatException. The
                            // value is stored without a range check.
                            result.scgze = System.Convert.ToInt32(month);
                            break;
                        
                        default:
                            transitionReader.sblzi(reader, result);
                            break;
                    }    // switch

                }    // if

                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }	// function

    }	// class
}    // namespace
