/*
 * Reads a weekly regenerating pattern into a jmjua. With no case of its own, every element or
 * attribute goes, on the same reader, to a shared RegeneratingPatternReader and then to
 * shxhr.trsjh. Apart from its result type, its code matches the daily, monthly and yearly readers.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
namespace gnyis
{
    /// <summary>
    /// Reads a weekly regenerating recurrence pattern.
    /// </summary>
    internal class WeeklyRegeneratingPatternReader : zfvls<jmjua>
    {
        /// <summary>
        /// Fetched with a null field when this reader is constructed and kept afterwards.
        /// </summary>
        private RegeneratingPatternReader regeneratingPatternReader;

        public static WeeklyRegeneratingPatternReader GetInstance(string field) {
            var result = ldtsy.mchvn<WeeklyRegeneratingPatternReader>(field);
            if (result == null) {
                result = new WeeklyRegeneratingPatternReader(field);
                ldtsy.pqxye(result);
            }
            return result;
        }

        public WeeklyRegeneratingPatternReader(string field) : base(field) {
            regeneratingPatternReader = RegeneratingPatternReader.GetInstance(null);
        }

        public override void sblzi(XmlReader reader, jmjua result){
            if (qlyhz(reader)) {
                dspjo(reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                                                
                        default:
                            // The helper moves the shared XmlReader forward, so whatever it
                            // consumes is not visited again here.
                            regeneratingPatternReader.ReadRegeneratingPattern(reader, result);
                            break;
                    }    // switch

                }    // if

                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }	// function

    }	// class
}    // namespace
