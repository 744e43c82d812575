/*
 * Fills an fhihh from XML. A Value element is handed, as its own subtree, to a dazjg reader whose
 * result goes into ibnzs. An Attributions element is gathered into a string array in xfivq. Other
 * names are ignored, as there is no bxprm fallback. ngypq returns what odbdk.avrui gives for the
 * name, or creates one and registers it with odbdk.exfmn.
 */
namespace kdtpl {
    using System;

    internal class wqfuz : yylyf<fhihh> {
        private dazjg valueHelper;

        public static wqfuz ngypq(string elementName) {
            var helper = odbdk.avrui<wqfuz>(elementName);
            if ((helper == null)) {
                helper = new wqfuz(elementName);
                odbdk.exfmn(helper);
            }
            return helper;
        }

        public wqfuz(string elementName) : 
                base(elementName) {
        }

        public override void zwrmo(
                System.Xml.XmlReader actualRoot, fhihh root) {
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
                        // dazjg's zwrmo is where child names such as Street, City and Latitude are
                        // matched, so those names inside Value are what fill the object stored in
                        // ibnzs.
                        this.valueHelper = dazjg.txxkk("Value");
                        root.ibnzs 
                                = this.valueHelper.bslip(actualRoot.ReadSubtree());
                        this.ryhfi(actualRoot, "Value");
                    }
                    else if ((nodeName2 == "Attributions")) {
                        // A subtree reader bounds the Attributions loop, and each Attribution
                        // child adds its text in document order.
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
                        // A fresh list becomes the array each time, so a later Attributions
                        // element replaces xfivq. With no Attribution children it is an empty
                        // array, not null.
                        root.xfivq = attributionsList.ToArray();
                    }
                }
                if (owbsg) {
                    gynos(actualRoot);
                }
            } while (kyrlt(actualRoot));
        }
    }
}
