/*
 * Fills a yxriy from XML by handing each element or attribute node the reader stops on to a bxprm
 * helper; this reader matches no names of its own. ymeaf returns what odbdk.avrui gives for the
 * element name, or constructs an instance and registers it through odbdk.exfmn when that is null.
 */
namespace kdtpl {
    using System;

    internal class ozpdq : yylyf<yxriy> {
        private bxprm baseHelper;

        public static ozpdq ymeaf(string elementName) {
            var helper = odbdk.avrui<ozpdq>(elementName);
            if ((helper == null)) {
                helper = new ozpdq(elementName);
                odbdk.exfmn(helper);
            }
            return helper;
        }

        public ozpdq(string elementName) : 
                base(elementName) {
            this.baseHelper = bxprm.iesyo(null);
        }

        public override void zwrmo(
                System.Xml.XmlReader actualRoot, yxriy root) {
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
