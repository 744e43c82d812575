/*
 * Fills an iqsfo from XML by copying SearchFilter text into thqyv and parsing
 * ExpandGroupMembership into ofzyh, with lfxed set once a value is read; other names go to
 * baseSerializer. tcyei builds an instance only when nddso.peips returns null.
 */
namespace alvodor {
    internal class yqgbu : loqhh<iqsfo> {
        private udmmu baseSerializer;
        public static yqgbu tcyei(string name) {
            yqgbu instance = nddso.peips<yqgbu>(name);
            if (instance == null) {
                instance = new yqgbu(name);
                nddso.qovip(instance);
            }

            return instance;
        }

        public yqgbu(string name) : base(name) {
            baseSerializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, iqsfo target) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "SearchFilter":
                            // SearchFilter is stored as raw text with no flag; a self-closing
                            // element leaves thqyv unchanged.
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string searchFilter = reader.Value;
                                target.thqyv = searchFilter;
                            }
                            break;
                        case "ExpandGroupMembership":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string expandGroupMembership = reader.Value;
                                // Convert.ToBoolean accepts "true" or "false" in any case with
                                // spaces trimmed; "1" or "0" throws FormatException, so lfxed
                                // stays unset.
                                target.ofzyh = System.Convert.ToBoolean(expandGroupMembership);
                                target.lfxed = true;
                            }
                            break;
                        default:
                            // Every other name, including attributes, is handed to baseSerializer.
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
