/*
 * Fills a yhwya from XML for a paged request over a list of mailboxes. LegacyDN texts inside
 * Mailboxes become a string array, and the paging and SearchArchiveOnly values are parsed, with
 * companion flags set once each value is read. Other names go to baseSerializer, and euxmv builds
 * an instance only when nddso.peips returns null.
 */
namespace alvodor {
    internal class rjlos : loqhh<yhwya> {
        private udmmu baseSerializer;
        public static rjlos euxmv(string name) {
            rjlos instance = nddso.peips<rjlos>(name);
            if (instance == null) {
                instance = new rjlos(name);
                nddso.qovip(instance);
            }

            return instance;
        }

        public rjlos(string name) : base(name) {
            baseSerializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, yhwya target) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Mailboxes":
                            // The subtree reader bounds the loop to Mailboxes. Only LegacyDN
                            // children are added, in document order, and an empty Mailboxes gives
                            // a zero-length array.
                            System.Xml.XmlReader mailboxesReader = reader.ReadSubtree();
                            System.Collections.Generic.List<string> legacyDns = new System.Collections.Generic.List<string>();
                            while (stmtu(mailboxesReader)) {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                    switch (mailboxesReader.LocalName) {
                                        case "LegacyDN":
                                            // Read steps onto the child's text; for a self-closing
                                            // LegacyDN, the next node's Value is added instead.
                                            mailboxesReader.Read();
                                            string legacyDn = mailboxesReader.Value;
                                            legacyDns.Add(legacyDn);
                                            break;
                                    }
                                }

                                uzcoh(mailboxesReader);
                            }

                            target.arrpo = legacyDns.ToArray();
                            break;
                        case "PageSize":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string pageSize = reader.Value;
                                // Convert.ToInt32 allows surrounding spaces and a sign, so " -5 "
                                // stores -5. Non-numeric text throws FormatException and values
                                // beyond Int32 throw OverflowException, both before dkbjz is set.
                                target.niwyb = System.Convert.ToInt32(pageSize);
                                target.dkbjz = true;
                            }
                            break;
                        case "PageItemReference":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string pageItemReference = reader.Value;
                                // No flag accompanies PageItemReference; a self-closing element
                                // leaves lwqkn unchanged.
                                target.lwqkn = pageItemReference;
                            }
                            break;
                        case "PageDirection":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string pageDirection = reader.Value;
                                // jicsd.zyxwk is the same converter navwp uses for PageDirection,
                                // and frzqw is set only after it returns.
                                target.crjfc = jicsd.zyxwk(pageDirection);
                                target.frzqw = true;
                            }
                            break;
                        case "SearchArchiveOnly":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string searchArchiveOnly = reader.Value;
                                // xmwcs records that lijjz came from the XML; "1" or "0" throws
                                // FormatException before either field changes.
                                target.lijjz = System.Convert.ToBoolean(searchArchiveOnly);
                                target.xmwcs = true;
                            }
                            break;
                        default:
                            // Unmatched names reach baseSerializer.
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
