/*
 * Fills a bpqsv from XML for a paged search request. SearchQueries collects MailboxQuery entries,
 * PreviewItemResponseShape and SortBy are parsed by nested serializers from their own subtrees,
 * and the other named elements become strings, booleans, an int or converted values. Optional
 * booleans, the page size and the page direction each get a companion flag once parsed, and
 * unmatched names go to baseSerializer. xeiru builds an instance only when nddso.peips returns
 * null.
 */
namespace alvodor {
    internal class navwp : loqhh<bpqsv> {
        private udmmu baseSerializer;
        private oxjfy mailboxQuerySerializer;
        private kszsz previewItemResponseShapeSerializer;
        private khimd sortBySerializer;
        public static navwp xeiru(string name) {
            navwp instance = nddso.peips<navwp>(name);
            if (instance == null) {
                instance = new navwp(name);
                nddso.qovip(instance);
            }

            return instance;
        }

        public navwp(string name) : base(name) {
            baseSerializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, bpqsv target) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "SearchQueries":
                            // The subtree reader confines the loop to SearchQueries. Only
                            // MailboxQuery children are kept, in order, and a SearchQueries
                            // element with none gives a zero-length array.
                            System.Xml.XmlReader searchQueriesReader = reader.ReadSubtree();
                            System.Collections.Generic.List<qwrnn> searchQueries = new System.Collections.Generic.List<qwrnn>();
                            while (stmtu(searchQueriesReader)) {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                    switch (searchQueriesReader.LocalName) {
                                        case "MailboxQuery":
                                            mailboxQuerySerializer = oxjfy.ctraj("MailboxQuery");
                                            // Each MailboxQuery result is cast to qwrnn, which
                                            // throws InvalidCastException if the serializer
                                            // returns another type.
                                            searchQueries.Add(((qwrnn)(mailboxQuerySerializer.vccpr(searchQueriesReader.ReadSubtree()))));
                                            uugem(reader, "MailboxQuery");
                                            break;
                                    }
                                }

                                uzcoh(searchQueriesReader);
                            }

                            target.oymzs = searchQueries.ToArray();
                            break;
                        case "ResultType":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string resultType = reader.Value;
                                // ResultType text is converted by qsjje.pzuzi and, unlike
                                // PageDirection, sets no companion flag.
                                target.jdmkw = qsjje.pzuzi(resultType);
                            }
                            break;
                        case "PreviewItemResponseShape":
                            previewItemResponseShapeSerializer = kszsz.gouws("PreviewItemResponseShape");
                            // The nested serializer reads only the PreviewItemResponseShape
                            // subtree, and its result is assigned to vdtqt without a cast.
                            target.vdtqt = previewItemResponseShapeSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "PreviewItemResponseShape");
                            break;
                        case "SortBy":
                            sortBySerializer = khimd.mtqjr("SortBy");
                            // SortBy works the same way, with its result going to teefe.
                            target.teefe = sortBySerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "SortBy");
                            break;
                        case "Language":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string language = reader.Value;
                                target.sesdk = language;
                            }
                            break;
                        case "Deduplication":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string deduplication = reader.Value;
                                // tnuaz is set only after Convert.ToBoolean succeeds; "1" or "0"
                                // throws FormatException and leaves both fields as they were.
                                target.mfuze = System.Convert.ToBoolean(deduplication);
                                target.tnuaz = true;
                            }
                            break;
                        case "PageSize":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string pageSize = reader.Value;
                                // Convert.ToInt32 parses with the current culture and allows
                                // surrounding spaces and a sign, so " 25 " gives 25. "2.5" throws
                                // FormatException and "3000000000" throws OverflowException, each
                                // before wurxs is set. A zero or negative page size is stored as
                                // given.
                                target.scsov = System.Convert.ToInt32(pageSize);
                                target.wurxs = true;
                            }
                            break;
                        case "PageItemReference":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string pageItemReference = reader.Value;
                                // PageItemReference is kept as raw text with no flag; an
                                // open-close pair without text stores an empty string.
                                target.rhdnp = pageItemReference;
                            }
                            break;
                        case "PageDirection":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string pageDirection = reader.Value;
                                // jicsd.zyxwk converts the text; the same converter fills
                                // PageDirection in rjlos.
                                target.cwioa = jicsd.zyxwk(pageDirection);
                                target.alpdu = true;
                            }
                            break;
                        default:
                            // Unmatched names, attributes included, are passed to baseSerializer
                            // with the same target.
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
