/*
 * Fills a jykmp from XML. An ImGroup element is parsed on its own subtree by a fajvp helper and
 * stored in luhru. Every other element or attribute node goes to the bxprm helper created in the
 * constructor. jchdo returns what odbdk.avrui gives for the name, or builds and registers a new
 * instance when that is null.
 */
namespace kdtpl {
    using System;

    internal class sbhpy : yylyf<jykmp> {
        private bxprm baseHelper;
        private fajvp imGroupHelper;

        public static sbhpy jchdo(string elementName) {
            var helper = odbdk.avrui<sbhpy>(elementName);
            if ((helper == null)) {
                helper = new sbhpy(elementName);
                odbdk.exfmn(helper);
            }
            return helper;
        }

        public sbhpy(string elementName) : 
                base(elementName) {
            this.baseHelper = bxprm.iesyo(null);
        }

        public override void zwrmo(
                System.Xml.XmlReader actualRoot, jykmp root) {
            if (nsrgi(actualRoot)) {
                gynos(actualRoot);
            }
            do {
                if (((actualRoot.NodeType 
                                == System.Xml.XmlNodeType.Element) 
                                || (actualRoot.NodeType 
                                == System.Xml.XmlNodeType.Attribute))) {
                    if ((actualRoot.LocalName == "ImGroup")) {
                        // The helper is fetched anew for each ImGroup found, always under the
                        // fixed name ImGroup. The subtree reader keeps bslip inside that element,
                        // and ryhfi follows on the outer reader.
                        this.imGroupHelper = fajvp.cmcib("ImGroup");
                        root.luhru 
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
