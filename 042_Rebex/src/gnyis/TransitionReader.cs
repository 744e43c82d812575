/*
 * Reads the part shared by every transition into a cmuxu. A To child is read as a bounded subtree
 * by a TransitionTargetReader fetched under the name To, and the result is stored in rdafu. The
 * other transition readers fall through to this one for names they do not match, and
 * TransitionsReader uses it directly for plain Transition elements.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
namespace gnyis
{
    /// <summary>
    /// Transition definition.
    /// </summary>
    internal class TransitionReader : zfvls<cmuxu>
    {
        /// <summary>
        /// Reassigned in the To case before each use.
        /// </summary>
        private TransitionTargetReader targetReader;

        public static TransitionReader GetInstance(string field) {
            var result = ldtsy.mchvn<TransitionReader>(field);
            if (result == null) {
                result = new TransitionReader(field);
                ldtsy.pqxye(result);
            }
            return result;
        }

        public TransitionReader(string field) : base(field) {
        }

        public override void sblzi(XmlReader reader, cmuxu result){
            if (qlyhz(reader)) {
                dspjo(reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "To":
                            targetReader = TransitionTargetReader.GetInstance("To");
                            result.rdafu = targetReader.vynbh(reader.ReadSubtree());
                            fpeku(reader, "To");
                            // Names other than To have no case here, so nothing else is stored on
                            // the result.
                            break;
                        
                    }    // switch

                }    // if

                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }	// function

    }	// class
}    // namespace
