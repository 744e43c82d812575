/*
 * Fills a knhlo from XML by passing each element or attribute node the reader reaches to a bxprm
 * helper; this reader has no names of its own to match. ldtwp returns what odbdk.avrui gives for
 * the element name, or constructs and registers one through odbdk.exfmn when that is null.
 */
namespace kdtpl {
    using System;

    internal class yrgvc : yylyf<knhlo> {
        private bxprm baseHelper;

        public static yrgvc ldtwp(string elementName) {
            var helper = odbdk.avrui<yrgvc>(elementName);
            if ((helper == null)) {
                helper = new yrgvc(elementName);
                odbdk.exfmn(helper);
            }
            return helper;
        }

        public yrgvc(string elementName) : 
                base(elementName) {
            this.baseHelper = bxprm.iesyo(null);
        }

        public override void zwrmo(
                System.Xml.XmlReader actualRoot, knhlo root) {
            if (nsrgi(actualRoot)) {
                gynos(actualRoot);
            }
            do {
                if (((actualRoot.NodeType 
                                == System.Xml.XmlNodeType.Element) 
                                || (actualRoot.NodeType 
                                == System.Xml.XmlNodeType.Attribute))) {
                    this.baseHelper.zwrmo(actualRoot, root);
                }
                if (owbsg) {
                    gynos(actualRoot);
                }
            } while (kyrlt(actualRoot));
        }
    }
}
