/*
 * Fills a VPJ object from the nodes of an XML element. FH collects the text of each LegacyDN
 * inside Mailboxes into a string array in KJ, reads SearchArchiveOnly as a boolean with the flag
 * ZJ, and passes every other name to baseReader with the same target. The static MH supplies the
 * JYR instance for a name.
 */
namespace Rebex.Exchange {
    internal class JYR : PA<VPJ> {
        private MDR baseReader;

        public JYR(string name) : base(name) => baseReader = MDR.MH(null);

        public static JYR MH(string name) {
            var instance = AA.N<JYR>(name);
            if (instance == null) {
                instance = new JYR(name);
                AA.A(instance);
            }

            return instance;
        }

        public override void FH(System.Xml.XmlReader reader, VPJ target) {
            if (CH(reader))
                YH(reader);

            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    switch (reader.LocalName) {
                        case "Mailboxes": {
                                // Entries are added in document order, and children with other
                                // names are passed over. Mailboxes with no LegacyDN children sets
                                // KJ to an empty array, and a later Mailboxes element replaces the
                                // earlier array.
                                var mailboxesReader = reader.ReadSubtree();
                                var mailboxes = new System.Collections.Generic.List<string>();
                                while (TH(mailboxesReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        switch (mailboxesReader.LocalName) {
                                            case "LegacyDN": {
                                                    // Read steps from the LegacyDN start tag to its
                                                    // text, so <LegacyDN>X</LegacyDN> adds X.
                                                    mailboxesReader.Read();
                                                    var legacyDn = mailboxesReader.Value;
                                                    mailboxes.Add(legacyDn);
                                                    break;
                                                }
                                        }
                                    }

                                    YH(mailboxesReader);
                                }

                                target.KJ = mailboxes.ToArray();
                                break;
                            }
                        case "SearchArchiveOnly": {
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var value = reader.Value;
                                // Text other than true or false in any letter case throws
                                // FormatException, and ZJ is then not set; after a successful
                                // read, ZJ records that YJ came from the input.
                                target.YJ = System.Convert.ToBoolean(value);
                                target.ZJ = true;
                                break;
                            }
                        default:
                            baseReader.FH(reader, target);
                            break;
                    }
                }

                if (DH)
                    YH(reader);
            } while (NH(reader));
        }
    }
}
