/*
 * Reads an fqpkm whose ibwbx comes from a ConnectingSID element, passing that element's subtree to
 * a ktxtx deserializer, which in turn reads one of its identifier children. Other element and
 * attribute names at this level are skipped. zrpnz supplies the instance ishkr finds for an
 * element name, or a new, registered one.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace xxeeh {
    #pragma warning disable CS0612

    /// <summary>
    ///Implements element serialization/deserialization for xxeeh.pthnn element.
    ///</summary>
    internal class pthnn : qcrqy<fqpkm> {
        private ktxtx connectingSidSerializer;

        public static pthnn zrpnz(string elementName) {
            pthnn serializer = ishkr.iscur<pthnn>(elementName);
            if (serializer == null) {
                serializer = new pthnn(elementName);
                ishkr.tznpd(serializer);
            }

            return serializer;
        }

        public pthnn(string elementName)
                : base(elementName) {
        }

        public override void mtkvd(System.Xml.XmlReader reader, fqpkm target) {
            if (gzoxv(reader)) {
                mpjoc(reader);
            }

            while (reader != null) {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    if (reader.LocalName == "ConnectingSID") {
                        // ebsse is asked each time ConnectingSID appears and the result replaces
                        // the field, so a second ConnectingSID would overwrite ibwbx.
                        connectingSidSerializer = ktxtx.ebsse("ConnectingSID");
                        target.ibwbx = connectingSidSerializer.psqsz(reader.ReadSubtree());
                        jkkwj(reader, "ConnectingSID");
                    }
                }

                if (nkzhl) {
                    mpjoc(reader);
                }

                // The loop exits only when tlkha returns false, since reader itself is not changed
                // here.
                if (!tlkha(reader)) {
                    break;
                }
            }
        }
    }

    #pragma warning restore CS0612
}
