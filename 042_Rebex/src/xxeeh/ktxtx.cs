/*
 * Fills the single swljp member of a ttlur from whichever PrincipalName, SID, PrimarySmtpAddress
 * or SmtpAddress element it meets. Each goes through its own deserializer (mesab, tfbxb, smsod,
 * eogsj), applied to that element's subtree. The four cases share one target field, so when
 * several of these elements occur, the one read last decides the stored value. ebsse gets an
 * instance from ishkr by element name, and creates and registers one only if the lookup gives
 * null.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace xxeeh {
    #pragma warning disable CS0612

    /// <summary>
    ///Implements element serialization/deserialization for xxeeh.ktxtx element.
    ///</summary>
    internal class ktxtx : qcrqy<ttlur> {
        /// <summary>
        /// Set each time a PrincipalName element is read, from mesab.kzbvh, and not built here.
        /// </summary>
        private mesab principalNameSerializer;

        private tfbxb sidSerializer;

        private smsod primarySmtpAddressSerializer;

        private eogsj smtpAddressSerializer;

        public static ktxtx ebsse(string elementName) {
            ktxtx serializer = ishkr.iscur<ktxtx>(elementName);
            if (serializer == null) {
                serializer = new ktxtx(elementName);
                ishkr.tznpd(serializer);
            }

            return serializer;
        }

        public ktxtx(string elementName)
                : base(elementName) {
        }

        public override void mtkvd(System.Xml.XmlReader reader, ttlur target) {
            if (gzoxv(reader)) {
                mpjoc(reader);
            }

            while (reader != null) {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "PrincipalName":
                            principalNameSerializer = mesab.kzbvh("PrincipalName");
                            // psqsz receives a reader bounded to the PrincipalName element and its
                            // descendants; jkkwj then gets the outer reader and the name.
                            target.swljp = principalNameSerializer.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "PrincipalName");
                            break;
                        case "SID":
                            sidSerializer = tfbxb.ieqtg("SID");
                            target.swljp = sidSerializer.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "SID");
                            break;
                        case "PrimarySmtpAddress":
                            primarySmtpAddressSerializer = smsod.hseuu("PrimarySmtpAddress");
                            target.swljp = primarySmtpAddressSerializer.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "PrimarySmtpAddress");
                            break;
                        case "SmtpAddress":
                            smtpAddressSerializer = eogsj.mgsve("SmtpAddress");
                            target.swljp = smtpAddressSerializer.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "SmtpAddress");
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
