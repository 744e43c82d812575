/*
 * Fills an ijhex object from XML. A Persona child is parsed on its own by a cdadl parser and
 * stored in wjnzd, and every other element or attribute goes to an edwcc parser built once in the
 * constructor.
 */
namespace alvodor {
    using System.Xml;
    using System;

    internal class ctzkw : loqhh<ijhex> {
        private edwcc baseParser;
        private cdadl personaParser;

        public static ctzkw irdzh(string p0) {
            ctzkw @as = nddso.peips<ctzkw>(p0);
            if (@as == null) {
                @as = new ctzkw(p0);
                nddso.qovip(@as);
            }

            return @as;
        }

        public ctzkw(string p0) : base(p0) {
            baseParser = edwcc.xcolc(null);
        }

        public override void uyzam(XmlReader p0, ijhex p1) {
            if (qqgqu(p0)) {
                uzcoh(p0);
            }

            do {
                if (p0.NodeType == XmlNodeType.Element
                    || p0.NodeType == XmlNodeType.Attribute) {
                    switch (p0.LocalName) {
                        case "Persona": {
                                personaParser = cdadl.askha("Persona");
                                // ReadSubtree gives the Persona parser a reader limited to this
                                // element and its descendants. uugem is then called with the same
                                // name before the loop moves on.
                                p1.wjnzd = personaParser.vccpr(p0.ReadSubtree());
                                uugem(p0, "Persona");
                                break;
                            }

                        default: {
                                baseParser.uyzam(p0, p1);
                                break;
                            }
                    }
                }

                if (ibdvv) {
                    uzcoh(p0);
                }
            }
            while (ovvrv(p0));
        }
    }

}
