using System;
using System.Xml;

namespace rtuin {
    /// <summary>
    /// Reader for element ConnectingSIDs.
    /// </summary>
    internal class wpvnu : dlzjm<dleuh> {

        private nebfh connectingSidReader;

        /// <summary>
        /// Returns a XmlNode reader for the specified element.
        /// </summary>
        /// <param name="elementName">Name of the element.</param>
        public static wpvnu fpypk(string elementName) {
            wpvnu r = tjugs.dcvcu<wpvnu>(elementName);
            if (r == null) {
                r = new wpvnu(elementName);
                tjugs.bxkbt(r);
            }
            return r;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="wpvnu"/> class.
        /// </summary>
        /// <param name="elementName">Name of the element.</param>
        public wpvnu(string elementName) : base(elementName) {
        }


        /// <summary>
        /// Reads the element from the specified <see cref="XmlReader"/>.
        /// </summary>
        /// <param name="reader"><see cref="XmlReader"/> to read from.</param>
        /// <param name="e">Element to store the data.</param>
        public override void pnnag(XmlReader reader, dleuh e) {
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

                    if (name == "ConnectingSID") {
                        // The item reader is taken from the shared per-name cache rather than
                        // created per entry.
                        connectingSidReader = nebfh.kdmhl("ConnectingSID");
                        // Each ConnectingSID overwrites the field, so with several entries only
                        // the last one read is kept.
                        e.blffs = connectingSidReader.wfwje(reader.ReadSubtree());
                        // bhzob advances past the consumed child so the next sibling is examined
                        // next.
                        bhzob(reader, "ConnectingSID");
                    }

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
