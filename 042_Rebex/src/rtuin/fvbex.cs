using System;
using System.Xml;

namespace rtuin {
    /// <summary>
    /// Reader for element ExchangeServerInfo.
    /// </summary>
    internal class fvbex : dlzjm<gsygo> {

        /// <summary>
        /// Returns a XmlNode reader for the specified element.
        /// </summary>
        /// <param name="elementName">Name of the element.</param>
        public static fvbex dielp(string elementName) {
            fvbex r = tjugs.dcvcu<fvbex>(elementName);
            if (r == null) {
                r = new fvbex(elementName);
                tjugs.bxkbt(r);
            }
            return r;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="fvbex"/> class.
        /// </summary>
        /// <param name="elementName">Name of the element.</param>
        public fvbex(string elementName) : base(elementName) {
        }


        /// <summary>
        /// Reads the element from the specified <see cref="XmlReader"/>.
        /// </summary>
        /// <param name="reader"><see cref="XmlReader"/> to read from.</param>
        /// <param name="e">Element to store the data.</param>
        public override void pnnag(XmlReader reader, gsygo e) {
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
                    string name = (reader.LocalName);
                    string value;

                    if (name == "Version") {
                        // ReadContentAsString returns the element's text content; an empty element
                        // yields an empty string passed on to the conversion.
                        value = reader.ReadContentAsString();
                        // The raw version string is converted by bkbmf.auuik before storage; the
                        // field holds the converted result, not the text.
                        e.nwbjk = bkbmf.auuik(value);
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
