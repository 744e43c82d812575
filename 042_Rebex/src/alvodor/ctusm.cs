/*
 * Fills a muohf from XML by copying the text of a HoldId element into nvaly as a string and
 * passing every other node name to baseSerializer; dagpp constructs an instance only when
 * nddso.peips returns null.
 */
namespace alvodor {
    internal class ctusm : loqhh<muohf> {
        private udmmu baseSerializer;
        public static ctusm dagpp(string name) {
            ctusm instance = nddso.peips<ctusm>(name);
            if (instance == null) {
                instance = new ctusm(name);
                nddso.qovip(instance);
            }

            return instance;
        }

        public ctusm(string name) : base(name) {
            baseSerializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, muohf target) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "HoldId":
                            // A self-closing HoldId leaves nvaly as it was, while an open-close
                            // pair with no text stores an empty string.
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string holdId = reader.Value;
                                target.nvaly = holdId;
                            }
                            break;
                        default:
                            // baseSerializer, set once in the constructor, handles every name
                            // other than HoldId.
                            baseSerializer.dlrkl(reader, target);
                            break;
                    }
                }

                if (ibdvv) {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }
}
