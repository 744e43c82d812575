/*
 * Reads a transition target into an ehzyr. The Kind value is converted by xkdyj.eanss into aylgp,
 * and any text node the loop visits is stored in qtcau. The text check sits outside the switch, so
 * when more than one text node is visited, the last one wins.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
namespace gnyis
{
    /// <summary>
    /// Reads the target of a transition.
    /// </summary>
    internal class TransitionTargetReader : zfvls<ehzyr>
    {
        public static TransitionTargetReader GetInstance(string field) {
            var result = ldtsy.mchvn<TransitionTargetReader>(field);
            if (result == null) {
                result = new TransitionTargetReader(field);
                ldtsy.pqxye(result);
            }
            return result;
        }

        public TransitionTargetReader(string field) : base(field) {
        }

        public override void sblzi(XmlReader reader, ehzyr result){
            if (qlyhz(reader)) {
                dspjo(reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Kind":
                            // ReadContentAsString returns the attribute's value when Kind is an
                            // attribute.
                            string kind = reader.ReadContentAsString();
                            result.aylgp = xkdyj.eanss(kind);
                            break;
                        
                    }    // switch

                }    // if

                // Runs for every node the loop visits, not only after a matched element.
                if (reader.NodeType == XmlNodeType.Text) {
                    result.qtcau = reader.Value;
                }

                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }	// function

    }	// class
}    // namespace
