/*
 * Fills a zbxli from XML. A Value element is handed, as its own subtree, to a zwldc helper whose
 * result goes into hpbmf. An Attributions element is collected into a string array in lghsg. Other
 * names are ignored, as there is no bxprm fallback here. facpd returns what odbdk.avrui gives for
 * the name, or creates one and registers it with odbdk.exfmn.
 */
namespace kdtpl {
    using System;

    internal class muczg : yylyf<zbxli> {
        private zwldc valueHelper;

        public static muczg facpd(string elementName) {
            var helper = odbdk.avrui<muczg>(elementName);
            if ((helper == null)) {
                helper = new muczg(elementName);
                odbdk.exfmn(helper);
            }
            return helper;
        }

        public muczg(string elementName) : 
                base(elementName) {
        }

        public override void zwrmo(
                System.Xml.XmlReader actualRoot, zbxli root) {
            if (nsrgi(actualRoot)) {
                gynos(actualRoot);
            }
            do {
                if (((actualRoot.NodeType 
                                == System.Xml.XmlNodeType.Element) 
                                || (actualRoot.NodeType 
                                == System.Xml.XmlNodeType.Attribute))) {
                    string nodeName2 = actualRoot.LocalName;
                    if ((nodeName2 == "Value")) {
                        this.valueHelper = zwldc.kpdrt("Value");
                        root.hpbmf 
                                = this.valueHelper.bslip(actualRoot.ReadSubtree());
                        this.ryhfi(actualRoot, "Value");
                    }
                    else if ((nodeName2 == "Attributions")) {
                        // Attributions is read through a subtree reader, so the qgfqr loop stays
                        // inside that element; each Attribution child adds its text in document
                        // order.
                        System.Xml.XmlReader subTree = actualRoot.ReadSubtree();
                        System.Collections.Generic.List<string> attributionsList 
                                = new System.Collections.Generic
                                .List<string>();
                        while (qgfqr(subTree)) {
                            if ((actualRoot.NodeType 
                                        == System.Xml.XmlNodeType.Element)) {
                                if ((subTree.LocalName == "Attribution")) {
                                    subTree.Read();
                                    string attributionsElement 
                                            = subTree.Value;
                                    attributionsList.Add(attributionsElement);
                                }
                            }
                            gynos(subTree);
                        }
                        // A fresh list becomes the array each time Attributions is met, so a
                        // second Attributions element replaces the first array rather than adding
                        // to it. With no Attribution children, lghsg becomes an empty array, not
                        // null.
                        root.lghsg = attributionsList.ToArray();
                    }
                }
                if (owbsg) {
                    gynos(actualRoot);
                }
            } while (kyrlt(actualRoot));
        }
    }
}
