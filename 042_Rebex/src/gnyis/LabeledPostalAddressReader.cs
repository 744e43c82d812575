/*
 * Reads a labeled postal address into an uuskz. The DisplayName and Annotation texts are stored
 * exactly as read in lwaio and qqqny. A PostalAddress child is read as a bounded subtree by an
 * fguhe from fguhe.xcrak, and the result goes into kewrv. The switch has no default case, so any
 * other element or attribute name is passed over without effect.
 */
using System.ComponentModel;
using System;
using System.Xml.Serialization;
using System.Xml;
namespace gnyis
{
    /// <summary>
    /// Reads a display name, an annotation and a postal address.
    /// </summary>
    internal class LabeledPostalAddressReader : zfvls<uuskz>
    {
        /// <summary>
        /// Assigned just before its only use in the PostalAddress case, so a value left from an
        /// earlier call is never read.
        /// </summary>
        private fguhe postalAddressReader;

        public static LabeledPostalAddressReader GetInstance(string field) {
            var result = ldtsy.mchvn<LabeledPostalAddressReader>(field);
            if (result == null) {
                result = new LabeledPostalAddressReader(field);
                ldtsy.pqxye(result);
            }
            return result;
        }

        public LabeledPostalAddressReader(string field) : base(field) {
        }

        public override void sblzi(XmlReader reader, uuskz result){
            if (qlyhz(reader)) {
                dspjo(reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "DisplayName":
                            // An empty <DisplayName/> leaves lwaio unchanged.
                            // <DisplayName></DisplayName> lands Read on the end tag and stores an
                            // empty string.
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string displayName = reader.Value;
                            result.lwaio = displayName;
                            break;
                        case "Annotation":
                            // Annotation follows the same empty-element rule as DisplayName,
                            // writing qqqny.
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string annotation = reader.Value;
                            result.qqqny = annotation;
                            break;
                        case "PostalAddress":
                            postalAddressReader = fguhe.xcrak("PostalAddress");
                            // ReadSubtree gives vynbh a reader that cannot go past this
                            // PostalAddress element. fpeku then gets the outer reader and the same
                            // element name.
                            result.kewrv = postalAddressReader.vynbh(reader.ReadSubtree());
                            fpeku(reader, "PostalAddress");
                            break;
                        
                    }    // switch

                }    // if

                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }	// function

    }	// class
}    // namespace
