/*
 * Fills an xrerk from XML. LegacyDN texts inside Mailboxes are collected into a string array,
 * SearchArchiveOnly is parsed as a boolean with a presence flag, and other names go to
 * baseSerializer. myqdd builds an instance only when nddso.peips returns null.
 */
namespace alvodor {
    internal class dskdz : loqhh<xrerk> {
        private udmmu baseSerializer;
        public static dskdz myqdd(string name) {
            dskdz instance = nddso.peips<dskdz>(name);
            if (instance == null) {
                instance = new dskdz(name);
                nddso.qovip(instance);
            }

            return instance;
        }

        public dskdz(string name) : base(name) {
            baseSerializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, xrerk target) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Mailboxes":
                            // Only LegacyDN children are kept, in document order. The inner switch
                            // skips other child names, and an empty Mailboxes yields a zero-length
                            // array.
                            System.Xml.XmlReader mailboxesReader = reader.ReadSubtree();
                            System.Collections.Generic.List<string> legacyDns = new System.Collections.Generic.List<string>();
                            while (stmtu(mailboxesReader)) {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                    switch (mailboxesReader.LocalName) {
                                        case "LegacyDN":
                                            // The Read moves onto the child's text node; for a
                                            // self-closing LegacyDN it lands on the following node
                                            // instead, and that node's Value is added.
                                            mailboxesReader.Read();
                                            string legacyDn = mailboxesReader.Value;
                                            legacyDns.Add(legacyDn);
                                            break;
                                    }
                                }

                                uzcoh(mailboxesReader);
                            }

                            target.wgiti = legacyDns.ToArray();
                            break;
                        case "SearchArchiveOnly":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string searchArchiveOnly = reader.Value;
                                target.pgmgj = System.Convert.ToBoolean(searchArchiveOnly);
                                // iaqar is set only after a value is parsed, so a false pgmgj can
                                // be told apart from an absent SearchArchiveOnly. A value of "1"
                                // or "0" throws FormatException before either field is set.
                                target.iaqar = true;
                            }
                            break;
                        default:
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
