/*
 * Reads the shared part of a regenerating pattern into a gpoqa. Its switch has only a default
 * case, so every element or attribute node is passed, with the same reader and result, to
 * shxhr.trsjh. The daily, weekly, monthly and yearly regenerating readers call
 * ReadRegeneratingPattern for each element or attribute node they see.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
namespace gnyis
{
    /// <summary>
    /// Reads the common part of a regenerating recurrence pattern.
    /// </summary>
    internal class RegeneratingPatternReader : xirwb
    {

        /// <summary>
        /// Obtained from shxhr.sczub(null) in the constructor and used for every node.
        /// </summary>
        private shxhr patternReader;

        public static RegeneratingPatternReader GetInstance(string field) {
            var result = ldtsy.mchvn<RegeneratingPatternReader>(field);
            if (result == null) {
                result = new RegeneratingPatternReader(field);
                ldtsy.pqxye(result);
            }
            return result;
        }

        public RegeneratingPatternReader(string field) : base(field) {
            patternReader = shxhr.sczub(null);
        }

        /// <summary>
        /// A plain public method, not an override, since xirwb is the base class here.
        /// </summary>
        public void ReadRegeneratingPattern(XmlReader reader, gpoqa result) {
            if (qlyhz(reader)) {
                dspjo(reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                                                
                        default:
                            patternReader.trsjh(reader, result);
                            break;
                    }    // switch

                }    // if

                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }	// function

    }	// class
}    // namespace
