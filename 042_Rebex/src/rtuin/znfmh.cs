using System;
using System.Collections.Generic;
using System.Xml;

namespace rtuin {
    /// <summary>
    /// Reader for element UserRolesPresent.
    /// </summary>
    internal class znfmh : dlzjm<swncf> {

        /// <summary>
        /// Returns a XmlNode reader for the specified element.
        /// </summary>
        /// <param name="elementName">Name of the element.</param>
        public static znfmh cjpgh(string elementName) {
            znfmh r = tjugs.dcvcu<znfmh>(elementName);
            if (r == null) {
                r = new znfmh(elementName);
                tjugs.bxkbt(r);
            }
            return r;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="znfmh"/> class.
        /// </summary>
        /// <param name="elementName">Name of the element.</param>
        public znfmh(string elementName) : base(elementName) {
        }


        /// <summary>
        /// Reads the element from the specified <see cref="XmlReader"/>.
        /// </summary>
        /// <param name="reader"><see cref="XmlReader"/> to read from.</param>
        /// <param name="e">Element to store the data.</param>
        public override void pnnag(XmlReader reader, swncf e) {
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
                    System.Xml.XmlReader subReader;
                    System.Collections.Generic.List<string> ur;
                    string ur2;
                    System.Xml.XmlReader ar;
                    System.Collections.Generic.List<string> ar2;
                    string ar3;
                    string name = reader.LocalName;

                    if (name == "UserRoles") {
                        subReader = reader.ReadSubtree();
                        ur = new System.Collections.Generic.List<string>();
                        while (rzhry(subReader)) {
                            // This test reads the node type from the outer reader, not from
                            // subReader, while the name below comes from subReader.
                            if (reader.NodeType == XmlNodeType.Element) {
                                string localName;

                                localName = subReader.LocalName;
                                if (localName == "Role") {
                                    // Reading once moves from the Role start tag to its text node,
                                    // whose Value is the role name; an empty Role yields whatever
                                    // node follows instead.
                                    subReader.Read();
                                    ur2 = subReader.Value;
                                    ur.Add(ur2);
                                }
                            }

                            // Every inner node, matched or not, is passed to kauyc before the next
                            // rzhry step.
                            kauyc(subReader);
                        }

                        // The collected roles replace any earlier array; an element with no Role
                        // children produces an empty array, not null.
                        e.spqbl = ur.ToArray();

                    }
                    if (name == "ApplicationRoles") {
                        ar = reader.ReadSubtree();
                        ar2 = new System.Collections.Generic.List<string>();
                        while (rzhry(ar)) {
                            // As in the user roles branch, the type check uses the outer reader
                            // while the name comes from ar.
                            if (reader.NodeType == XmlNodeType.Element) {
                                string localName;

                                localName = ar.LocalName;
                                if (localName == "Role") {
                                    // Steps from the Role start tag to its text node.
                                    ar.Read();
                                    ar3 = ar.Value;
                                    ar2.Add(ar3);
                                }
                            }

                            kauyc(ar);
                        }

                        // Same result rule as user roles: an empty array when no Role is found.
                        e.mvbhk = ar2.ToArray();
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
