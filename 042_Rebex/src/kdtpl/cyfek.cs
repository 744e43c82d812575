/*
 * Fills a dfzid from XML by walking the reader node by node and passing every element or attribute
 * node to the bxprm helper made in the constructor. mygls returns what odbdk.avrui gives for the
 * element name, and only when that is null does it build a new instance and register it with
 * odbdk.exfmn.
 */
namespace kdtpl {
    using System;

    internal class cyfek : yylyf<dfzid> {
        private bxprm baseHelper;

        public static cyfek mygls(string elementName) {
            var helper = odbdk.avrui<cyfek>(elementName);
            if ((helper == null)) {
                helper = new cyfek(elementName);
                odbdk.exfmn(helper);
            }
            return helper;
        }

        public cyfek(string elementName) : 
                base(elementName) {
            this.baseHelper = bxprm.iesyo(null);
        }

        public override void zwrmo(
                System.Xml.XmlReader actualRoot, dfzid root) {
            if (nsrgi(actualRoot)) {
                gynos(actualRoot);
            }
            do {
                if (((actualRoot.NodeType 
                                == System.Xml.XmlNodeType.Element) 
                                || (actualRoot.NodeType 
                                == System.Xml.XmlNodeType.Attribute))) {
                    // Text, whitespace, comment and end-tag nodes are never passed to bxprm, since
                    // only Element and Attribute types pass the check above.
                    this.baseHelper.zwrmo(actualRoot, root);
                }
                // Only a reader with an element name advances; one without handles a single node.
                if (owbsg) {
                    gynos(actualRoot);
                }
            } while (kyrlt(actualRoot));
        }
    }
}
