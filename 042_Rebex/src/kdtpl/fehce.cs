/*
 * Fills a jskdn from XML. A Persona element is parsed on its own subtree by a wxtto helper and the
 * result is stored in xcbhe. Every other element or attribute node goes to the bxprm helper made
 * in the constructor. yjcxb returns what odbdk.avrui gives for the name, or builds and registers a
 * new instance when that is null.
 */
namespace kdtpl {
    using System;

    internal class fehce : yylyf<jskdn> {
        private bxprm baseHelper;
        private wxtto personaHelper;

        public static fehce yjcxb(string elementName) {
            var helper = odbdk.avrui<fehce>(elementName);
            if ((helper == null)) {
                helper = new fehce(elementName);
                odbdk.exfmn(helper);
            }
            return helper;
        }

        public fehce(string elementName) : 
                base(elementName) {
            this.baseHelper = bxprm.iesyo(null);
        }

        public override void zwrmo(
                System.Xml.XmlReader actualRoot, jskdn root) {
            if (nsrgi(actualRoot)) {
                gynos(actualRoot);
            }
            do {
                if (((actualRoot.NodeType 
                                == System.Xml.XmlNodeType.Element) 
                                || (actualRoot.NodeType 
                                == System.Xml.XmlNodeType.Attribute))) {
                    if ((actualRoot.LocalName == "Persona")) {
                        this.personaHelper = wxtto.zacfp("Persona");
                        // ReadSubtree gives a reader bounded by the Persona element, so bslip
                        // cannot read past its end. ryhfi is then called on the outer reader with
                        // the same name.
                        root.xcbhe 
                                = this.personaHelper.bslip(actualRoot.ReadSubtree());
                        this.ryhfi(actualRoot, "Persona");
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
