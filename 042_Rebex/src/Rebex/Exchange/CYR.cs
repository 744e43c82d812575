/*
 * Fills a WBJ object from the nodes of one XML element. FH walks the nodes in a do-while loop and
 * switches on the local name of each element or attribute. Text values are stored as strings,
 * converted with Convert.ToBoolean or Convert.ToInt32, or mapped through VLR.R and RPR.R.
 * MailboxQuery children of SearchQueries, PreviewItemResponseShape and SortBy are parsed from
 * ReadSubtree readers by reader objects fetched by name. Unmatched names go to baseReader with the
 * same target, and the static MH supplies the CYR instance for a name.
 */
namespace Rebex.Exchange {
    internal class CYR : PA<WBJ> {
        private MDR baseReader;
        private GU  mailboxQueryReader;
        private HSR previewShapeReader;
        private HFR sortByReader;

        public CYR(string name) : base(name) => baseReader = MDR.MH(null);

        /// <summary>
        /// Only when AA.N returns null for the name is a new CYR constructed and handed to AA.A;
        /// otherwise the found instance is returned as is.
        /// </summary>
        public static CYR MH(string name) {
            var instance = AA.N<CYR>(name);
            if (instance == null) {
                instance = new CYR(name);
                AA.A(instance);
            }

            return instance;
        }

        public override void FH(System.Xml.XmlReader reader, WBJ target) {
            if (CH(reader))
                YH(reader);

            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    switch (reader.LocalName) {
                        case "SearchQueries": {
                                // Queries are added in document order, and children with any other
                                // local name are passed over. SearchQueries with no MailboxQuery
                                // children sets EJ to an empty array, and a repeated SearchQueries
                                // element replaces the earlier array.
                                var queriesReader = reader.ReadSubtree();
                                var queries       = new System.Collections.Generic.List<AJJ>();
                                while (TH(queriesReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        switch (queriesReader.LocalName) {
                                            case "MailboxQuery": {
                                                    mailboxQueryReader = GU.MH("MailboxQuery");
                                                    queries.Add(mailboxQueryReader.FH(queriesReader.ReadSubtree()));
                                                    ZH(reader, "MailboxQuery");
                                                    break;
                                                }
                                        }
                                    }

                                    YH(queriesReader);
                                }

                                target.EJ = queries.ToArray();
                                break;
                            }
                        case "ResultType": {
                                // A self-closing <ResultType/> is skipped, so WS keeps its earlier
                                // value and VLR.R is not called.
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var resultType = reader.Value;
                                target.WS = VLR.R(resultType);
                                break;
                            }
                        case "PreviewItemResponseShape": {
                                // The shape reader receives only this element's subtree, so it
                                // cannot read past PreviewItemResponseShape into the sibling
                                // elements handled here.
                                previewShapeReader = HSR.MH("PreviewItemResponseShape");
                                target.RS          = previewShapeReader.FH(reader.ReadSubtree());
                                ZH(reader, "PreviewItemResponseShape");
                                break;
                            }
                        case "SortBy": {
                                sortByReader = HFR.MH("SortBy");
                                target.KS    = sortByReader.FH(reader.ReadSubtree());
                                ZH(reader, "SortBy");
                                break;
                            }
                        case "Language": {
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var language = reader.Value;
                                target.LJ = language;
                                break;
                            }
                        case "Deduplication": {
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var deduplication = reader.Value;
                                // BJ is set only after Convert.ToBoolean succeeds, so it records
                                // that PJ came from the input; text other than true or false
                                // throws FormatException and leaves BJ unchanged.
                                target.PJ = System.Convert.ToBoolean(deduplication);
                                target.BJ = true;
                                break;
                            }
                        case "PageSize": {
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var pageSize = reader.Value;
                                // Convert.ToInt32 parses with the current culture:
                                // <PageSize>50</PageSize> gives JJ 50 and SJ true. Empty or
                                // non-numeric text throws FormatException, and a number beyond the
                                // Int32 range throws OverflowException, both before SJ is set.
                                target.JJ = System.Convert.ToInt32(pageSize);
                                target.SJ = true;
                                break;
                            }
                        case "PageItemReference": {
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var pageItemReference = reader.Value;
                                target.FJ = pageItemReference;
                                break;
                            }
                        case "PageDirection": {
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var pageDirection = reader.Value;
                                // CJ becomes true only after RPR.R returns, marking that DJ was
                                // read from the input.
                                target.DJ = RPR.R(pageDirection);
                                target.CJ = true;
                                break;
                            }
                        default:
                            // Any name not listed, including names also known to baseReader, is
                            // passed on with the same target.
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
