/*
 * Fills a bjlvi object from XML. GroupIndex text is stored as a string in simhf, and an Items
 * element is handed as a subtree to the yxule parser, whose result goes into ihfzk.
 */
namespace alvodor {
    using System.Xml;
    using System;

    internal class ywkfm : loqhh<bjlvi> {
        private yxule itemsParser;

        public static ywkfm npqjy(string p0) {
            ywkfm @as = nddso.peips<ywkfm>(p0);
            if (@as == null) {
                @as = new ywkfm(p0);
                nddso.qovip(@as);
            }

            return @as;
        }

        public ywkfm(string p0) : base(p0) {
        }

        public override void uyzam(XmlReader p0, bjlvi p1) {
            if (qqgqu(p0)) {
                uzcoh(p0);
            }

            do {
                if (p0.NodeType == XmlNodeType.Element
                    || p0.NodeType == XmlNodeType.Attribute) {
                    switch (p0.LocalName) {
                        case "GroupIndex": {
                                if (p0.IsEmptyElement) {
                                    // GroupIndex is kept as text and not converted to a number, so
                                    // its content is stored even when it is not numeric.
                                    break;
                                }

                                p0.Read();
                                var groupIndex = p0.Value;
                                p1.simhf = groupIndex;
                                break;
                            }

                        case "Items": {
                                // A yxule parser is fetched by name on each Items element. Because
                                // each Items element assigns ihfzk, only the last one's result is
                                // kept.
                                itemsParser = yxule.tfitf("Items");
                                p1.ihfzk = itemsParser.vccpr(p0.ReadSubtree());
                                uugem(p0, "Items");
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
