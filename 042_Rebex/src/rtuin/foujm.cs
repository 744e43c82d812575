using System;
using System.Xml;

namespace rtuin {
    /// <summary>
    /// Reader for element SerializedTimeZoneInformation.
    /// </summary>
    internal class foujm : dlzjm<mtnwo> {

        private obfro timeZoneDefinitionReader;

        /// <summary>
        /// Returns a XmlNode reader for the specified element.
        /// </summary>
        /// <param name="elementName">Name of the element.</param>
        public static foujm ujzqt(string elementName) {
            foujm r = tjugs.dcvcu<foujm>(elementName);
            if (r == null) {
                r = new foujm(elementName);
                tjugs.bxkbt(r);
            }
            return r;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="foujm"/> class.
        /// </summary>
        /// <param name="elementName">Name of the element.</param>
        public foujm(string elementName) : base(elementName) {
        }


        /// <summary>
        /// Reads the element from the specified <see cref="XmlReader"/>.
        /// </summary>
        /// <param name="reader"><see cref="XmlReader"/> to read from.</param>
        /// <param name="e">Element to store the data.</param>
        public override void pnnag(XmlReader reader, mtnwo e) {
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

                    if (name == "TimeZoneDefinition") {
                        // Fetched from the shared cache each time, so repeated definitions reuse
                        // one reader.
                        timeZoneDefinitionReader = obfro.ulpsi("TimeZoneDefinition");
                        // The definition is parsed by its own reader over a subtree, so its inner
                        // elements never reach this loop.
                        e.wffgj = timeZoneDefinitionReader.wfwje(reader.ReadSubtree());
                        // bhzob moves the outer reader past the definition once the subtree is
                        // consumed, keeping the loop on sibling nodes.
                        bhzob(reader, "TimeZoneDefinition");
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
