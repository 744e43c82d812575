/*
 * Reads a loffy by taking the Version element or attribute as a string and converting it with
 * zawbr.xthlp into euzty; other names at this level are passed over. hestp returns the ishkr
 * instance for an element name, creating and registering a new one when the lookup returns null.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace xxeeh {
    #pragma warning disable CS0612

    /// <summary>
    ///Implements element serialization/deserialization for xxeeh.yeaxv element.
    ///</summary>
    internal class yeaxv : qcrqy<loffy> {
        public static yeaxv hestp(string elementName) {
            yeaxv serializer = ishkr.iscur<yeaxv>(elementName);
            if (serializer == null) {
                serializer = new yeaxv(elementName);
                ishkr.tznpd(serializer);
            }

            return serializer;
        }

        public yeaxv(string elementName)
                : base(elementName) {
        }

        public override void mtkvd(System.Xml.XmlReader reader, loffy target) {
            if (gzoxv(reader)) {
                mpjoc(reader);
            }

            while (reader != null) {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    if (reader.LocalName == "Version") {
                        string tmp = reader.ReadContentAsString();
                        // The raw string is read first and only then handed to zawbr.xthlp. euzty
                        // is set only when a Version node is met; otherwise it keeps its prior
                        // value.
                        target.euzty = zawbr.xthlp(tmp);
                    }
                }

                if (nkzhl) {
                    mpjoc(reader);
                }

                if (!tlkha(reader)) {
                    break;
                }
            }
        }
    }

    #pragma warning restore CS0612
}
