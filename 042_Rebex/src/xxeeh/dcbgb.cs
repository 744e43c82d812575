/*
 * Reads version details into a ylfei: four integer parts and a Version string, matched by local
 * name on element or attribute nodes while the reader's level is walked until tlkha returns false.
 * Each integer is paired with a bool set next to it, so the target can tell a value that was read
 * from one left at its default. The static hqgcg gets an instance from ishkr by element name, and
 * builds and registers one only when none is returned.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace xxeeh {
    #pragma warning disable CS0612

    internal class dcbgb : qcrqy<ylfei> {
        public static dcbgb hqgcg(string elementName) {
            dcbgb serializer = ishkr.iscur<dcbgb>(elementName);
            if (serializer == null) {
                serializer = new dcbgb(elementName);
                ishkr.tznpd(serializer);
            }

            return serializer;
        }

        public dcbgb(string elementName)
                : base(elementName) {
        }

        public override void mtkvd(System.Xml.XmlReader reader, ylfei target) {
            if (gzoxv(reader)) {
                mpjoc(reader);
            }

            // reader is not reassigned inside, so the null check guards entry only; exit comes
            // from tlkha returning false.
            while (reader != null) {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "MajorVersion":
                            // Content that does not parse as an integer makes ReadContentAsInt
                            // throw, so the matching flag below is not set.
                            target.vqezd = reader.ReadContentAsInt();
                            target.ttgrq = true;
                            break;
                        case "MinorVersion":
                            target.nnvom = reader.ReadContentAsInt();
                            target.lsmqc = true;
                            break;
                        case "MajorBuildNumber":
                            target.tvgou = reader.ReadContentAsInt();
                            target.queav = true;
                            break;
                        case "MinorBuildNumber":
                            target.qygoq = reader.ReadContentAsInt();
                            target.cpuct = true;
                            break;
                        case "Version":
                            target.oqgeo = reader.ReadContentAsString();
                            break;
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
