/*
 * Fills an iyfdc from XML. A Persona element is parsed on its own subtree by a wxtto helper and
 * stored in knizn. All other element or attribute nodes go to the bxprm helper made in the
 * constructor. zxxjk returns what odbdk.avrui gives for the name, or builds and registers one with
 * odbdk.exfmn when that is null.
 */
namespace kdtpl {
    using System;

    internal class vqpao : yylyf<iyfdc> {
        private bxprm baseHelper;
        private wxtto personaHelper;

        public static vqpao zxxjk(string elementName) {
            var helper = odbdk.avrui<vqpao>(elementName);
            if ((helper == null)) {
                helper = new vqpao(elementName);
                odbdk.exfmn(helper);
            }
            return helper;
        }

        public vqpao(string elementName) : 
                base(elementName) {
            this.baseHelper = bxprm.iesyo(null);
        }

        public override void zwrmo(
                System.Xml.XmlReader actualRoot, iyfdc root) {
            if (nsrgi(actualRoot)) {
                gynos(actualRoot);
            }
            do {
                if (((actualRoot.NodeType 
                                == System.Xml.XmlNodeType.Element) 
                                || (actualRoot.NodeType 
                                == System.Xml.XmlNodeType.Attribute))) {
                    if ((actualRoot.LocalName == "Persona")) {
                        // The helper is fetched for each Persona met, under the fixed name
                        // Persona. ReadSubtree confines bslip to that element, and ryhfi is called
                        // afterwards on the outer reader.
                        this.personaHelper = wxtto.zacfp("Persona");
                        root.knizn 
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
