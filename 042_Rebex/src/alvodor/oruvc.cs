/*
 * Fills an aoeeh from XML. SearchId is copied as a string, ExpandGroupMembership and
 * InPlaceHoldConfigurationOnly are parsed as booleans that each carry a companion flag, and other
 * names go to baseSerializer. rvidk builds an instance only when nddso.peips returns null.
 */
namespace alvodor {
    internal class oruvc : loqhh<aoeeh> {
        private udmmu baseSerializer;
        public static oruvc rvidk(string name) {
            oruvc instance = nddso.peips<oruvc>(name);
            if (instance == null) {
                instance = new oruvc(name);
                nddso.qovip(instance);
            }

            return instance;
        }

        public oruvc(string name) : base(name) {
            baseSerializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, aoeeh target) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "SearchId":
                            // A self-closing SearchId leaves tkhvs unchanged; an open-close pair
                            // without text stores an empty string.
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string searchId = reader.Value;
                                target.tkhvs = searchId;
                            }
                            break;
                        case "ExpandGroupMembership":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string expandGroupMembership = reader.Value;
                                // umilz is set only after parsing succeeds, so it marks that spebz
                                // holds a value read from the XML; "1" or "0" throws
                                // FormatException first.
                                target.spebz = System.Convert.ToBoolean(expandGroupMembership);
                                target.umilz = true;
                            }
                            break;
                        case "InPlaceHoldConfigurationOnly":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string inPlaceHoldConfigurationOnly = reader.Value;
                                // The same pattern applies here: hdppt holds the value and ppnzg
                                // records that it was present.
                                target.hdppt = System.Convert.ToBoolean(inPlaceHoldConfigurationOnly);
                                target.ppnzg = true;
                            }
                            break;
                        default:
                            // Any other name, including attributes, is left to baseSerializer.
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
