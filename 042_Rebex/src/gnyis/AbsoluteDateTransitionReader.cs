/*
 * Reads an absolute-date transition into an snuzb. The text of a DateTime child is parsed with
 * XmlConvert into crlbw. Every other element or attribute name is handed, with the same reader and
 * result, to a shared TransitionReader, whose switch reads a To child into rdafu.
 * TransitionsReader fetches this reader under the name AbsoluteDateTransition and adds each result
 * to its transition list.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
namespace gnyis
{
    /// <summary>
    /// Absolute date transition definition.
    /// </summary>
    internal class AbsoluteDateTransitionReader : zfvls<snuzb>
    {
        /// <summary>
        /// Obtained with a null field in the constructor and reused for every name this reader does
        /// not match itself.
        /// </summary>
        private TransitionReader transitionReader;

        /// <summary>
        /// Returns what ldtsy.mchvn gives for field. Only when that is null is a new reader built
        /// and passed to ldtsy.pqxye before it is returned.
        /// </summary>
        public static AbsoluteDateTransitionReader GetInstance(string field) {
            var result = ldtsy.mchvn<AbsoluteDateTransitionReader>(field);
            if (result == null) {
                result = new AbsoluteDateTransitionReader(field);
                ldtsy.pqxye(result);
            }
            return result;
        }

        public AbsoluteDateTransitionReader(string field) : base(field) {
            transitionReader = TransitionReader.GetInstance(null);
        }

        public override void sblzi(XmlReader reader, snuzb result){
            if (qlyhz(reader)) {
                dspjo(reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "DateTime":
                            // An empty <DateTime/> leaves crlbw unchanged. For an open element,
                            // Read moves onto its text, or onto the end tag, whose empty Value
                            // makes XmlConvert throw FormatException.
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string dateTime = reader.Value;
                            // RoundtripKind keeps the zone marker: a trailing Z gives Kind Utc, an
                            // offset gives Local and no zone gives Unspecified.
                            result.crlbw = XmlConvert.ToDateTime(dateTime,
                                XmlDateTimeSerializationMode.RoundtripKind);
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
