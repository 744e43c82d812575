using System;
using System.Xml;

namespace rtuin {
    /// <summary>
    /// Reader for element ConnectingSID.
    /// </summary>
    internal class nebfh : dlzjm<yfdaw> {

        private upftx principalNameReader;

        private aseyt sidReader;

        private avqdc primarySmtpAddressReader;

        private exdso smtpAddressReader;

        /// <summary>
        /// Returns a XmlNode reader for the specified element.
        /// </summary>
        /// <param name="elementName">Name of the element.</param>
        public static nebfh kdmhl(string elementName) {
            nebfh r = tjugs.dcvcu<nebfh>(elementName);
            if (r == null) {
                r = new nebfh(elementName);
                tjugs.bxkbt(r);
            }
            return r;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="nebfh"/> class.
        /// </summary>
        /// <param name="elementName">Name of the element.</param>
        public nebfh(string elementName) : base(elementName) {
        }


        /// <summary>
        /// Reads the element from the specified <see cref="XmlReader"/>.
        /// </summary>
        /// <param name="reader"><see cref="XmlReader"/> to read from.</param>
        /// <param name="e">Element to store the data.</param>
        public override void pnnag(XmlReader reader, yfdaw e) {
            // When lbfyj finds the element, kauyc moves past its own start tag so the loop sees
            // only its content.
            bool present = lbfyj(reader);
            // skip the element itself, if present
            if (present) {
                kauyc(reader);
            }
            while (true) {
                // supported elements/attributes
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    string name = reader.LocalName;

                    if (name == "PrincipalName") {
                        // The child reader comes from the shared per-name cache, so this field
                        // just holds the cached instance rather than owning a fresh one.
                        principalNameReader = upftx.nwhzz("PrincipalName");
                        // Every branch writes the same field, so when several identifier kinds are
                        // present, the one appearing last in document order is kept.
                        e.vlmpd = principalNameReader.wfwje(reader.ReadSubtree());
                        // ReadSubtree leaves the outer reader on the child's start; bhzob moves it
                        // past that child before the loop continues.
                        bhzob(reader, "PrincipalName");
                    }
                    if (name == "SID") {
                        sidReader = aseyt.fuztk("SID");
                        e.vlmpd = sidReader.wfwje(reader.ReadSubtree());
                        bhzob(reader, "SID");
                    }
                    if (name == "PrimarySmtpAddress") {
                        primarySmtpAddressReader = avqdc.lapvp("PrimarySmtpAddress");
                        e.vlmpd = primarySmtpAddressReader.wfwje(reader.ReadSubtree());
                        bhzob(reader, "PrimarySmtpAddress");
                    }
                    if (name == "SmtpAddress") {
                        smtpAddressReader = exdso.qnxvn("SmtpAddress");
                        e.vlmpd = smtpAddressReader.wfwje(reader.ReadSubtree());
                        bhzob(reader, "SmtpAddress");
                    }

                }

                // skip all the unknown elements
                if (tmjpg) {
                    kauyc(reader);
                }
                // The loop ends when xjgse reports no further node.
                if (!xjgse(reader)) {
                    break;
                }
            }
        }
    }
}
