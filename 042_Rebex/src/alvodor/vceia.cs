/*
 * Fills a jxnro object from XML by copying the text of a Scope element into mrvgk and of a Value
 * element into ybchx. Other names are ignored, and the loop is driven by the inherited qqgqu,
 * uzcoh, ibdvv and ovvrv.
 */
namespace alvodor {
    using System.Xml;
    using System;

    internal class vceia : loqhh<jxnro> {
        public static vceia zmsgp(string p0) {
            vceia @as = nddso.peips<vceia>(p0);
            if (@as == null) {
                @as = new vceia(p0);
                nddso.qovip(@as);
            }

            return @as;
        }

        public vceia(string p0) : base(p0) {
        }

        public override void uyzam(XmlReader p0, jxnro p1) {
            if (qqgqu(p0)) {
                uzcoh(p0);
            }

            do {
                if (p0.NodeType == XmlNodeType.Element
                    || p0.NodeType == XmlNodeType.Attribute) {
                    switch (p0.LocalName) {
                        case "Scope": {
                                // An empty element leaves its field unchanged. Otherwise the text
                                // node after the start tag is stored without conversion, so
                                // <Value>budget</Value> sets ybchx to budget.
                                if (p0.IsEmptyElement) {
                                    break;
                                }

                                p0.Read();
                                var scope = p0.Value;
                                p1.mrvgk = scope;
                                break;
                            }

                        case "Value": {
                                if (!p0.IsEmptyElement) {
                                    p0.Read();
                                    var value = p0.Value;
                                    p1.ybchx = value;
                                }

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
