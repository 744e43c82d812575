/*
 * Fills a ylecr from XML. An ImGroup element is parsed on its own subtree by a fajvp helper and
 * the result goes into gqfwy. Other element or attribute nodes are passed to the bxprm helper
 * created in the constructor. fgyln returns what odbdk.avrui gives for the name, or constructs an
 * instance and registers it with odbdk.exfmn when that is null.
 */
namespace kdtpl {
    using System;

    internal class vqqwd : yylyf<ylecr> {
        private bxprm baseHelper;
        private fajvp imGroupHelper;

        public static vqqwd fgyln(string elementName) {
            var helper = odbdk.avrui<vqqwd>(elementName);
            if ((helper == null)) {
                helper = new vqqwd(elementName);
                odbdk.exfmn(helper);
            }
            return helper;
        }

        public vqqwd(string elementName) : 
                base(elementName) {
            this.baseHelper = bxprm.iesyo(null);
        }

        public override void zwrmo(
                System.Xml.XmlReader actualRoot, ylecr root) {
            if (nsrgi(actualRoot)) {
                gynos(actualRoot);
            }
            do {
                if (((actualRoot.NodeType 
                                == System.Xml.XmlNodeType.Element) 
                                || (actualRoot.NodeType 
                                == System.Xml.XmlNodeType.Attribute))) {
                    if ((actualRoot.LocalName == "ImGroup")) {
                        // The helper is fetched again for each ImGroup found, always under the
                        // fixed name ImGroup rather than this reader's own element name.
                        this.imGroupHelper = fajvp.cmcib("ImGroup");
                        root.gqfwy 
                                = this.imGroupHelper.bslip(actualRoot.ReadSubtree());
                        this.ryhfi(actualRoot, "ImGroup");
                    }
                    else {
                        this.baseHelper.zwrmo(actualRoot, root);
                    }
                }
                if (owbsg) {
                    gynos(actualRoot);
                }
            } while (kyrlt(actualRoot));
        }
    }
}
