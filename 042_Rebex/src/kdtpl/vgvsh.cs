/*
 * Fills a jcoyt whose two string arrays come from list elements: each Value inside Values goes to
 * pqrqr, and each Attribution inside Attributions goes to exvvf. Both lists are read through
 * ReadSubtree readers, walked with qgfqr and gynos. Any other element name is left alone. lflzf
 * returns what odbdk.avrui gives for the name or, when that is null, creates one and registers it
 * with odbdk.exfmn.
 */
namespace kdtpl {
    using System;

    internal class vgvsh : yylyf<jcoyt> {
        public static vgvsh lflzf(string elementName) {
            var helper = odbdk.avrui<vgvsh>(elementName);
            if ((helper == null)) {
                helper = new vgvsh(elementName);
                odbdk.exfmn(helper);
            }
            return helper;
        }

        public vgvsh(string elementName) : 
                base(elementName) {
        }

        public override void zwrmo(
                System.Xml.XmlReader actualRoot, jcoyt root) {
            if (nsrgi(actualRoot)) {
                gynos(actualRoot);
            }
            do {
                if (((actualRoot.NodeType 
                                == System.Xml.XmlNodeType.Element) 
                                || (actualRoot.NodeType 
                                == System.Xml.XmlNodeType.Attribute))) {
                    string nodeName2 = actualRoot.LocalName;
                    if ((nodeName2 == "Values")) {
                        // The subtree reader is bounded by the Values element, so the loop cannot
                        // run into siblings that follow it.
                        System.Xml.XmlReader subTree = actualRoot.ReadSubtree();
                        System.Collections.Generic.List<string> valuesList 
                                = new System.Collections.Generic
                                .List<string>();
                        while (qgfqr(subTree)) {
                            if ((actualRoot.NodeType 
                                        == System.Xml.XmlNodeType.Element)) {
                                if ((subTree.LocalName == "Value")) {
                                    // An empty Value element adds an empty string; Read steps onto
                                    // the text node only of a non-empty one.
                                    string valuesElement = string.Empty;
                                    if ((subTree.IsEmptyElement == false)) {
                                        subTree.Read();
                                        valuesElement = subTree.Value;
                                    }
                                    valuesList.Add(valuesElement);
                                }
                            }
                            gynos(subTree);
                        }
                        // Items keep document order, so <Values><Value>a</Value><Value/></Values>
                        // gives {"a", ""}. A Values with no Value children gives an empty array,
                        // and a later Values element replaces the earlier array.
                        root.pqrqr = valuesList.ToArray();
                    }
                    else if ((nodeName2 == "Attributions")) {
                        System.Xml.XmlReader subTree2 = actualRoot.ReadSubtree();
                        System.Collections.Generic.List<string> attributionsList 
                                = new System.Collections.Generic
                                .List<string>();
                        while (qgfqr(subTree2)) {
                            if ((actualRoot.NodeType 
                                        == System.Xml.XmlNodeType.Element)) {
                                if ((subTree2.LocalName == "Attribution")) {
                                    // Each Attribution adds the text reached by one Read, with no
                                    // empty-element check here.
                                    subTree2.Read();
                                    string attributionsElement 
                                            = subTree2.Value;
                                    attributionsList.Add(attributionsElement);
                                }
                            }
                            gynos(subTree2);
                        }
                        // As with pqrqr, each Attributions element builds a new array, so a later
                        // one replaces exvvf. No Attribution children leaves it empty, not null.
                        root.exvvf = attributionsList.ToArray();
                    }
                }
                if (owbsg) {
                    gynos(actualRoot);
                }
            } while (kyrlt(actualRoot));
        }
    }
}
