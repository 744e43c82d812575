/*
 * Builds an SQT from a ClientExtension element by switching on each child's local name and writing
 * the value to one field of the target. Boolean and enumerated values are read with ReadContentAs
 * methods, and each also sets a second field to true, so the target records which of them were
 * present; the string fields have no such flag. Manifest is Base64-decoded into bytes, and
 * SpecificUsers is collected into a string array. There is no fallback parser: names that match no
 * case are not handled, and the loop moves on.
 */
namespace Rebex.Exchange {
    using System;
    using System.Xml;
    
    
    internal class ClientExtensionParser : RO<SQT> {
        
        public ClientExtensionParser(string elementName) : 
                base(elementName) {
        }
        
        public static ClientExtensionParser GetInstance(string elementName) {
            ClientExtensionParser parser = FO.B<ClientExtensionParser>(elementName);
            if ((parser == null)) {
                parser = new ClientExtensionParser(elementName);
                FO.N(parser);
            }
            return parser;
        }
        
        public override void JB(System.Xml.XmlReader reader, SQT target) {
            if (this.LB(reader)) {
                this.GB(reader);
            }
            bool more;
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    System.Xml.XmlReader subtree;
                    System.Collections.Generic.List<string> users;
                    string user;
                    string manifest;
                    string providedTo;
                    string extensionType;
                    string scope;
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "SpecificUsers":
                            // SpecificUsers is walked through a subtree reader, and each String
                            // child adds its text to the list in document order.
                            subtree = reader.ReadSubtree();
                            users = new System.Collections.Generic.List<string>();
                            while (this.HB(subtree)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    string childName = subtree.LocalName;
                                    if (((childName != null) 
                                                && (childName == "String"))) {
                                        subtree.Read();
                                        user = subtree.Value;
                                        users.Add(user);
                                    }
                                }
                                this.GB(subtree);
                            }
                            // D is replaced by a new array each time SpecificUsers appears; with
                            // no String children it becomes empty.
                            target.D = users.ToArray();
                            break;
                        case "Manifest":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            manifest = reader.Value;
                            // FromBase64String throws FormatException on malformed text, and it is
                            // not caught here. An empty Manifest element is skipped above, leaving
                            // J unchanged.
                            target.J = System.Convert.FromBase64String(manifest);
                            break;
                        case "IsAvailable":
                            // ReadContentAsBoolean accepts the XML Schema forms true, false, 1 and
                            // 0 and throws FormatException for anything else. C is set only after
                            // a successful read; the same holds for M and N below.
                            target.L = reader.ReadContentAsBoolean();
                            target.C = true;
                            break;
                        case "IsMandatory":
                            target.Q = reader.ReadContentAsBoolean();
                            target.M = true;
                            break;
                        case "IsEnabledByDefault":
                            target.B = reader.ReadContentAsBoolean();
                            target.N = true;
                            break;
                        case "ProvidedTo":
                            providedTo = reader.ReadContentAsString();
                            // The text passes through HOV.D before it is stored in I, and U is set
                            // only once that call returns. Type and Scope follow the same pattern
                            // with FOV.D and MOV.D.
                            target.I = HOV.D(providedTo);
                            target.U = true;
                            break;
                        case "Type":
                            extensionType = reader.ReadContentAsString();
                            target.O = FOV.D(extensionType);
                            target.KV = true;
                            break;
                        case "Scope":
                            scope = reader.ReadContentAsString();
                            target.VV = MOV.D(scope);
                            target.EV = true;
                            break;
                        // This case and the three after it store the text unchanged and set no
                        // presence flag.
                        case "MarketplaceAssetId":
                            target.TV = reader.ReadContentAsString();
                            break;
                        case "MarketplaceContentMarket":
                            target.WV = reader.ReadContentAsString();
                            break;
                        case "AppStatus":
                            target.DV = reader.ReadContentAsString();
                            break;
                        case "Etoken":
                            target.JV = reader.ReadContentAsString();
                            break;
                    }
                }
                if (this.YB) {
                    this.GB(reader);
                }
                more = this.FB(reader);
            }
            while (more);
        }
    }
}
