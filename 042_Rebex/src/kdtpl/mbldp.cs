/*
 * Fills a gojkc from XML. An ImItemList element is parsed on its own subtree by a btswn helper and
 * the result is stored in cuujd. Any other element or attribute node is passed to the bxprm helper
 * made in the constructor. ossby returns what odbdk.avrui gives for the name, or creates an
 * instance and registers it with odbdk.exfmn when that is null.
 */
namespace kdtpl {
    using System;

    internal class mbldp : yylyf<gojkc> {
        private bxprm baseHelper;
        private btswn imItemListHelper;

        public static mbldp ossby(string elementName) {
            var helper = odbdk.avrui<mbldp>(elementName);
            if ((helper == null)) {
                helper = new mbldp(elementName);
                odbdk.exfmn(helper);
            }
            return helper;
        }

        public mbldp(string elementName) : 
                base(elementName) {
            this.baseHelper = bxprm.iesyo(null);
        }

        public override void zwrmo(
                System.Xml.XmlReader actualRoot, gojkc root) {
            if (nsrgi(actualRoot)) {
                gynos(actualRoot);
            }
            do {
                if (((actualRoot.NodeType 
                                == System.Xml.XmlNodeType.Element) 
                                || (actualRoot.NodeType 
                                == System.Xml.XmlNodeType.Attribute))) {
                    if ((actualRoot.LocalName == "ImItemList")) {
                        // The helper is fetched again for each ImItemList met, always under the
                        // fixed name ImItemList rather than this reader's own element name.
                        this.imItemListHelper = btswn.gpkty("ImItemList");
                        root.cuujd 
                                = this.imItemListHelper.bslip(actualRoot.ReadSubtree());
                        this.ryhfi(actualRoot, "ImItemList");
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
