using System;
using System.Xml;

namespace rtuin {
    /// <summary>
    /// Reader for element PrincipalName.
    /// </summary>
    internal class upftx : dlzjm<ghbxb> {

        /// <summary>
        /// Returns a XmlNode reader for the specified element.
        /// </summary>
        /// <param name="elementName">Name of the element.</param>
        public static upftx nwhzz(string elementName) {
            // Reuse the reader cached for this element name; only when none exists is a new one
            // built and registered, so later calls with the same name get this instance.
            upftx r = tjugs.dcvcu<upftx>(elementName);
            if (r == null) {
                r = new upftx(elementName);
                tjugs.bxkbt(r);
            }
            return r;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="upftx"/> class.
        /// </summary>
        /// <param name="elementName">Name of the element.</param>
        public upftx(string elementName) : base(elementName) {
        }


        /// <summary>
        /// Reads the element from the specified <see cref="XmlReader"/>.
        /// </summary>
        /// <param name="reader"><see cref="XmlReader"/> to read from.</param>
        /// <param name="e">Element to store the data.</param>
        public override void pnnag(XmlReader reader, ghbxb e) {
            // When lbfyj finds the element, kauyc moves past its own start tag so the loop sees
            // only its content.
            bool present = lbfyj(reader);
            // skip the element itself, if present
            if (present) {
                kauyc(reader);
            }
            // Each pass handles the current node, then advances; the loop ends when xjgse reports
            // no further node.
            while (true) {
                // supported elements/attributes
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    string name = reader.LocalName;
                }
                if (reader.NodeType == XmlNodeType.Text) {
                    // Text content is stored as the value; if several text nodes appear, the last
                    // one read wins.
                    e.hzjys = reader.Value;
                }

                // skip all the unknown elements
                if (tmjpg) {
                    kauyc(reader);
                }
                if (!xjgse(reader)) {
                    break;
                }
            }
        }
    }
}
