/*
 * Fills an nczix from XML by walking the nodes at the reader's level. On a TimeZoneDefinition
 * element it hands that element's subtree to a reemo deserializer and stores the result in lnftd.
 * The static nwgre asks ishkr for an instance under the element name, and creates and registers
 * one when the lookup yields null.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace xxeeh {
    #pragma warning disable CS0612

    /// <summary>
    ///Implements element serialization/deserialization for xxeeh.baiae element.
    ///</summary>
    internal class baiae : qcrqy<nczix> {
        private reemo timeZoneDefinitionSerializer;

        public static baiae nwgre(string elementName) {
            baiae serializer = ishkr.iscur<baiae>(elementName);
            if (serializer == null) {
                serializer = new baiae(elementName);
                ishkr.tznpd(serializer);
            }

            return serializer;
        }

        public baiae(string elementName)
                : base(elementName) {
        }

        public override void mtkvd(System.Xml.XmlReader reader, nczix target) {
            if (gzoxv(reader)) {
                mpjoc(reader);
            }

            while (reader != null) {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    if (reader.LocalName == "TimeZoneDefinition") {
                        timeZoneDefinitionSerializer = reemo.iuosu("TimeZoneDefinition");
                        // ReadSubtree limits the nested reemo to this element and its descendants;
                        // jkkwj then receives the outer reader and the same element name.
                        target.lnftd = timeZoneDefinitionSerializer.psqsz(reader.ReadSubtree());
                        jkkwj(reader, "TimeZoneDefinition");
                    }
                }

                if (nkzhl) {
                    mpjoc(reader);
                }

                // reader is never reassigned in the loop, so the null test only matters on entry;
                // the loop ends when tlkha returns false.
                if (!tlkha(reader)) {
                    break;
                }
            }
        }
    }

    #pragma warning restore CS0612
}
