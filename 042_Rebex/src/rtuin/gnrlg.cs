using System;
using System.Xml;

namespace rtuin {
    /// <summary>
    /// Reader for element ServerVersionInfo.
    /// </summary>
    internal class gnrlg : dlzjm<vuyja> {

        /// <summary>
        /// Returns a XmlNode reader for the specified element.
        /// </summary>
        /// <param name="elementName">Name of the element.</param>
        public static gnrlg mtmzt(string elementName) {
            gnrlg r = tjugs.dcvcu<gnrlg>(elementName);
            if (r == null) {
                r = new gnrlg(elementName);
                tjugs.bxkbt(r);
            }
            return r;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="gnrlg"/> class.
        /// </summary>
        /// <param name="elementName">Name of the element.</param>
        public gnrlg(string elementName) : base(elementName) {
        }


        /// <summary>
        /// Reads the element from the specified <see cref="XmlReader"/>.
        /// </summary>
        /// <param name="reader"><see cref="XmlReader"/> to read from.</param>
        /// <param name="e">Element to store the data.</param>
        public override void pnnag(XmlReader reader, vuyja e) {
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

                    if (name == "MajorVersion") {
                        // ReadContentAsInt throws if the text is not a valid integer; the paired
                        // flag is set only after a successful read, so it marks that the number
                        // was actually present.
                        e.jknfd = reader.ReadContentAsInt();
                        e.otqoa = true;
                    }
                    if (name == "MinorVersion") {
                        e.wlswi = reader.ReadContentAsInt();
                        e.ichyt = true;
                    }
                    if (name == "MajorBuildNumber") {
                        // A missing build number leaves both the value and its flag unchanged,
                        // letting callers tell absent from zero.
                        e.giudi = reader.ReadContentAsInt();
                        e.esbql = true;
                    }
                    if (name == "MinorBuildNumber") {
                        e.ijnil = reader.ReadContentAsInt();
                        e.rzwvk = true;
                    }
                    if (name == "Version") {
                        // The textual version is kept as given, separate from the four numeric
                        // parts and without a presence flag.
                        e.agnnc = reader.ReadContentAsString();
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
