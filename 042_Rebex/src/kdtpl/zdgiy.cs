/*
 * Fills a zziva from XML by handing every element or attribute node the reader reaches to the
 * bxprm helper made in the constructor. srtum returns what odbdk.avrui gives for the element name,
 * and builds and registers a new instance with odbdk.exfmn only when that is null.
 */
namespace kdtpl {
    using System;

    internal class zdgiy : yylyf<zziva> {
        private bxprm baseHelper;

        public static zdgiy srtum(string elementName) {
            var helper = odbdk.avrui<zdgiy>(elementName);
            if ((helper == null)) {
                helper = new zdgiy(elementName);
                odbdk.exfmn(helper);
            }
            return helper;
        }

        public zdgiy(string elementName) : 
                base(elementName) {
            this.baseHelper = bxprm.iesyo(null);
        }

        public override void zwrmo(
                System.Xml.XmlReader actualRoot, zziva root) {
            if (nsrgi(actualRoot)) {
                gynos(actualRoot);
            }
            do {
                if (((actualRoot.NodeType 
                                == System.Xml.XmlNodeType.Element) 
                                || (actualRoot.NodeType 
                                == System.Xml.XmlNodeType.Attribute))) {
                    // Text, whitespace and end-tag nodes fail the type check and are never passed
                    // to bxprm.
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
