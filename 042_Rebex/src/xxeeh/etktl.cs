/*
 * Reads a wnlqy whose two string arrays, omegi and ifzol, come from UserRoles and ApplicationRoles
 * wrapper elements that hold Role children. For either wrapper the code opens a subtree reader,
 * steps it with qrwkp, collects the text of each Role and stores the list as an array. Other names
 * at the outer level are passed over. yddsq returns the instance ishkr finds for the element name,
 * or creates and registers a new one.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Linq;
using System.Xml;

namespace xxeeh {
    #pragma warning disable CS0612

    /// <summary>
    ///Implements element serialization/deserialization for xxeeh.etktl element.
    ///</summary>
    internal class etktl : qcrqy<wnlqy> {
        public static etktl yddsq(string elementName) {
            etktl serializer = ishkr.iscur<etktl>(elementName);
            if (serializer == null) {
                serializer = new etktl(elementName);
                ishkr.tznpd(serializer);
            }

            return serializer;
        }

        public etktl(string elementName)
                : base(elementName) {
        }

        public override void mtkvd(System.Xml.XmlReader reader, wnlqy target) {
            if (gzoxv(reader)) {
                mpjoc(reader);
            }

            while (reader != null) {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "UserRoles":
                            {
                                System.Xml.XmlReader subReader = reader.ReadSubtree();
                                // A new list per wrapper means a wrapper with no Role children
                                // yields an empty array, not null. A repeated wrapper replaces the
                                // earlier array instead of appending to it.
                                System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                                while (qrwkp(subReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (subReader.LocalName == "Role") {
                                            // Read moves from the Role start tag to its first
                                            // child, so for <Role>Admin</Role> the Value taken is
                                            // "Admin".
                                            // <UserRoles><Role>A</Role><Role>B</Role></UserRoles>
                                            // ends as {"A","B"}.
                                            subReader.Read();
                                            string elem = subReader.Value;
                                            list.Add(elem);
                                        }
                                    }

                                    // mpjoc is called on the subtree reader after every node,
                                    // whether or not it was a Role, before qrwkp is asked again.
                                    mpjoc(subReader);
                                }

                                target.omegi = list.ToArray();
                            }

                            break;
                        case "ApplicationRoles":
                            {
                                System.Xml.XmlReader subReader = reader.ReadSubtree();
                                System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                                while (qrwkp(subReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (subReader.LocalName == "Role") {
                                            subReader.Read();
                                            string elem = subReader.Value;
                                            list.Add(elem);
                                        }
                                    }

                                    mpjoc(subReader);
                                }

                                // Same collection as for UserRoles, stored in ifzol instead of
                                // omegi.
                                target.ifzol = list.ToArray();
                            }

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
