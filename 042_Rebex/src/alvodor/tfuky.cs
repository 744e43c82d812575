/*
 * Fills a tclng from XML describing a hold action. ActionType is converted by vqqib.tfvav; HoldId,
 * Query, Language, InPlaceHoldIdentity and ItemHoldPeriod are copied as strings; Mailboxes
 * collects String children into an array; and two booleans are parsed with companion flags. Other
 * names go to baseSerializer, and igrvy builds an instance only when nddso.peips returns null.
 */
namespace alvodor {
    internal class tfuky : loqhh<tclng> {
        private udmmu baseSerializer;
        public static tfuky igrvy(string name) {
            tfuky instance = nddso.peips<tfuky>(name);
            if (instance == null) {
                instance = new tfuky(name);
                nddso.qovip(instance);
            }

            return instance;
        }

        public tfuky(string name) : base(name) {
            baseSerializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, tclng target) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                // Matching uses LocalName, so namespace prefixes do not affect which case runs.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "ActionType":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string actionType = reader.Value;
                                // ActionType sets no companion flag, and a self-closing element
                                // leaves ckxvd as it was.
                                target.ckxvd = vqqib.tfvav(actionType);
                            }
                            break;
                        case "HoldId":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string holdId = reader.Value;
                                target.siypm = holdId;
                            }
                            break;
                        case "Query":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string query = reader.Value;
                                // Query is stored as raw text; nothing here parses or checks it.
                                target.wgmak = query;
                            }
                            break;
                        case "Mailboxes":
                            // Unlike dskdz and rjlos, this Mailboxes expects String children
                            // rather than LegacyDN. Other children are skipped, order is kept, and
                            // an empty element gives a zero-length array.
                            System.Xml.XmlReader mailboxesReader = reader.ReadSubtree();
                            System.Collections.Generic.List<string> mailboxes = new System.Collections.Generic.List<string>();
                            while (stmtu(mailboxesReader)) {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                    switch (mailboxesReader.LocalName) {
                                        case "String":
                                            // Read steps onto the child's text; a self-closing
                                            // String adds the Value of the next node instead.
                                            mailboxesReader.Read();
                                            string mailbox = mailboxesReader.Value;
                                            mailboxes.Add(mailbox);
                                            break;
                                    }
                                }

                                uzcoh(mailboxesReader);
                            }

                            target.ohzmm = mailboxes.ToArray();
                            break;
                        case "Language":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string language = reader.Value;
                                target.reszb = language;
                            }
                            break;
                        case "IncludeNonIndexableItems":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string includeNonIndexableItems = reader.Value;
                                // ezrva and teckv are set only after their Convert.ToBoolean call
                                // succeeds, so each marks a value read from the XML; "1" or "0"
                                // throws FormatException first.
                                target.jnvlp = System.Convert.ToBoolean(includeNonIndexableItems);
                                target.ezrva = true;
                            }
                            break;
                        case "Deduplication":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string deduplication = reader.Value;
                                target.faztf = System.Convert.ToBoolean(deduplication);
                                target.teckv = true;
                            }
                            break;
                        case "InPlaceHoldIdentity":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string inPlaceHoldIdentity = reader.Value;
                                // InPlaceHoldIdentity is copied unchanged, with no flag; an
                                // open-close pair without text stores an empty string.
                                target.wegmn = inPlaceHoldIdentity;
                            }
                            break;
                        case "ItemHoldPeriod":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string itemHoldPeriod = reader.Value;
                                // ItemHoldPeriod is kept as text rather than converted to a number
                                // or time span, so any string is accepted.
                                target.mzglc = itemHoldPeriod;
                            }
                            break;
                        default:
                            // Names not listed, attributes included, go to baseSerializer with the
                            // same target.
                            baseSerializer.dlrkl(reader, target);
                            break;
                    }
                }

                // ibdvv is not assigned in this class; this extra uzcoh step depends on state set
                // elsewhere.
                if (ibdvv) {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }
}
