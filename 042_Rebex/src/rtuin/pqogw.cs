using System;
using System.Xml;

namespace rtuin {
    /// <summary>
    /// Reader for element RequestedVersion.
    /// </summary>
    internal class pqogw : dlzjm<okhtr> {

        /// <summary>
        /// Returns a XmlNode reader for the specified element.
        /// </summary>
        /// <param name="elementName">Name of the element.</param>
        public static pqogw uddtz(string elementName) {
            // Reuse the cached reader for this element name, creating and registering one only on
            // the first request.
            pqogw r = tjugs.dcvcu<pqogw>(elementName);
            if (r == null) {
                r = new pqogw(elementName);
                tjugs.bxkbt(r);
            }
            return r;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="pqogw"/> class.
        /// </summary>
        /// <param name="elementName">Name of the element.</param>
        public pqogw(string elementName) : base(elementName) {
        }


        /// <summary>
        /// Reads the element from the specified <see cref="XmlReader"/>.
        /// </summary>
        /// <param name="reader"><see cref="XmlReader"/> to read from.</param>
        /// <param name="e">Element to store the data.</param>
        public override void pnnag(XmlReader reader, okhtr e) {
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
                }
                if (reader.NodeType == XmlNodeType.Text) {
                    // A text node is wrapped as a one-item array; a later text node replaces it
                    // rather than adding a second item.
                    e.doaxi = new string[] { reader.Value };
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
