/*
 * Turns an XML mailbox-search response into typed objects using a family of readers, each bound to
 * one element name and one target type. Each reader is obtained through a static GetOrCreate. It
 * reuses an instance that odbdk.avrui finds under that element name, and otherwise constructs one
 * and registers it with odbdk.exfmn. The response-message reader passes the SearchMailboxesResult
 * element to the result reader and sends every other element to a general response-message reader.
 * The result reader fills four numeric totals and builds six arrays, and its query reader goes
 * down further into scopes and their extended attributes. Every zwrmo override walks nodes in the
 * same do-while shape, matching local names and converting element text, while nested content is
 * handed to bslip through ReadSubtree readers before the outer walk continues.
 */
namespace kdtpl {
    /// <summary>
    /// Fills an fdkxc from a searchable-mailbox element: five string fields copied as raw text and
    /// two booleans converted with Convert.ToBoolean, each taken from a child element or attribute
    /// with a matching local name.
    /// </summary>
    internal class SearchableMailboxReader : yylyf<fdkxc> {
        /// <summary>
        /// Returns the reader that odbdk.avrui finds under elementName. If it finds none, this
        /// builds a new reader for that name, registers it through odbdk.exfmn and returns it.
        /// Every caller shown passes the literal name of the element it is about to read.
        /// </summary>
        public static SearchableMailboxReader GetOrCreate(string elementName) {
            SearchableMailboxReader existing = odbdk.avrui<SearchableMailboxReader>(elementName);
            if (existing == null) {
                SearchableMailboxReader created = new SearchableMailboxReader(elementName);
                odbdk.exfmn(created);
                return created;
            }
            return existing;
        }

        public SearchableMailboxReader(string elementName) : base(elementName) {
        }

        /// <summary>
        /// Copies recognised values into target node by node until kyrlt(reader) returns false.
        /// Nodes whose local name matches no case are ignored. A name that appears twice overwrites
        /// the earlier value, because each case assigns rather than accumulates.
        /// </summary>
        public override void zwrmo(System.Xml.XmlReader reader, fdkxc target) {
            // gynos runs once before the loop only when nsrgi(reader) is true; otherwise the first
            // pass examines the node the reader is already on.
            if (nsrgi(reader)) {
                gynos(reader);
            }
            do {
                // Attributes are matched by the same names as elements, so a value given as an
                // attribute and one given as a child element end up in the same field of target.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    System.String localName = reader.LocalName;
                    // The switch on strings compares ordinally and case-sensitively, so for
                    // example guid or GUID falls through every case and is ignored.
                    switch (localName) {
                            case "Guid":
                                // A self-closing element has no text, so the field keeps whatever
                                // value it already had. Otherwise Read moves onto the element's
                                // content node, and Value returns that node's text.
                                if ( ! reader.IsEmptyElement) {
                                    reader.Read();
                                    System.String value = reader.Value;
                                    target.tzwim = value;
                                }
                                break;

                            case "PrimarySmtpAddress":
                                if ( ! reader.IsEmptyElement) {
                                    reader.Read();
                                    System.String value = reader.Value;
                                    target.ekiok = value;
                                }
                                break;

                            case "IsExternalMailbox":
                                if ( ! reader.IsEmptyElement) {
                                    reader.Read();
                                    System.String value = reader.Value;
                                    // Convert.ToBoolean accepts only the words true or false, in
                                    // any letter case and with surrounding whitespace. It throws
                                    // FormatException for anything else, including 1 or 0, and
                                    // that exception propagates out of zwrmo.
                                    target.llahi = System.Convert.ToBoolean(value);
                                }
                                break;

                            case "ExternalEmailAddress":
                                if ( ! reader.IsEmptyElement) {
                                    reader.Read();
                                    System.String value = reader.Value;
                                    target.qlqcw = value;
                                }
                                break;

                            case "DisplayName":
                                if ( ! reader.IsEmptyElement) {
                                    reader.Read();
                                    System.String value = reader.Value;
                                    target.tguaw = value;
                                }
                                break;

                            case "IsMembershipGroup":
                                if ( ! reader.IsEmptyElement) {
                                    reader.Read();
                                    System.String value = reader.Value;
                                    // Converted the same way as IsExternalMailbox, so the same
                                    // text rules and the same FormatException apply.
                                    target.rezgk = System.Convert.ToBoolean(value);
                                }
                                break;

                            case "ReferenceId":
                                if ( ! reader.IsEmptyElement) {
                                    reader.Read();
                                    System.String value = reader.Value;
                                    target.qehwi = value;
                                }
                                break;
                    }
                }

                // owbsg comes from the base type. When it is set, gynos is applied to the reader
                // after each node and before kyrlt decides whether another pass follows.
                if (owbsg) {
                    gynos(reader);
                }
            } while (kyrlt(reader));
        }
    }
    /// <summary>
    /// Reads a response-message element into a tjpjd. It handles the SearchMailboxesResult child
    /// itself and sends all other elements and attributes to a general response-message reader.
    /// </summary>
    internal class SearchMailboxesResponseMessageReader : yylyf<tjpjd> {
        /// <summary>
        /// Created once in the constructor from bxprm.iesyo(null) and then reused for every
        /// non-result node this instance sees, across all zwrmo calls.
        /// </summary>
        private bxprm responseMessageReader;
        /// <summary>
        /// Reassigned from GetOrCreate each time a SearchMailboxesResult element appears instead of
        /// being cached at construction.
        /// </summary>
        private SearchMailboxesResultReader resultReader;
        public static SearchMailboxesResponseMessageReader GetOrCreate(string elementName) {
            SearchMailboxesResponseMessageReader existing = odbdk.avrui<SearchMailboxesResponseMessageReader>(elementName);
            if (existing == null) {
                SearchMailboxesResponseMessageReader created = new SearchMailboxesResponseMessageReader(elementName);
                odbdk.exfmn(created);
                return created;
            }
            return existing;
        }

        public SearchMailboxesResponseMessageReader(string elementName) : base(elementName) {
            responseMessageReader = bxprm.iesyo(null);
        }

        /// <summary>
        /// Follows the shared walk pattern, but has only two branches: the result element and
        /// everything else.
        /// </summary>
        public override void zwrmo(System.Xml.XmlReader reader, tjpjd target) {
            if (nsrgi(reader)) {
                gynos(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    // The result is parsed by passing a ReadSubtree reader, scoped to this
                    // element, to bslip. The object bslip returns becomes target.fkbwg, and ryhfi
                    // is then called on the outer reader with the same element name before the
                    // walk continues.
                    if (reader.LocalName == "SearchMailboxesResult") {
                        resultReader = SearchMailboxesResultReader.GetOrCreate("SearchMailboxesResult");
                        target.fkbwg = resultReader.bslip(reader.ReadSubtree());
                        ryhfi(reader, "SearchMailboxesResult");
                    }
                    else {
                        // Any other element or attribute is given to the general reader with the
                        // same XmlReader and the same target, so whatever that reader fills ends
                        // up on this tjpjd object.
                        responseMessageReader.zwrmo(reader, target);
                    }
                }

                if (owbsg) {
                    gynos(reader);
                }
            } while (kyrlt(reader));
        }
    }
    /// <summary>
    /// Fills a wvdbq from a SearchMailboxesResult element. It reads four numeric totals and a
    /// ResultType value converted by gmmdw.yedvd, and builds six arrays, each from a wrapper
    /// element holding repeated children.
    /// </summary>
    internal class SearchMailboxesResultReader : yylyf<wvdbq> {
        /// <summary>
        /// The child-reader fields are reassigned each time their element is met, so each one holds
        /// only the most recent reader used for that kind of child.
        /// </summary>
        private MailboxQueryReader mailboxQueryReader;
        private KeywordStatReader keywordStatReader;
        private drgak previewItemReader;
        private uaqoa failedMailboxReader;
        private dqqdz refinerReader;
        private fxstq mailboxStatReader;
        public static SearchMailboxesResultReader GetOrCreate(string elementName) {
            SearchMailboxesResultReader existing = odbdk.avrui<SearchMailboxesResultReader>(elementName);
            if (existing == null) {
                SearchMailboxesResultReader created = new SearchMailboxesResultReader(elementName);
                odbdk.exfmn(created);
                return created;
            }
            return existing;
        }

        public SearchMailboxesResultReader(string elementName) : base(elementName) {
        }

        /// <summary>
        /// Each scalar case reads element text. Each collection case opens a subtree reader over
        /// its wrapper, collects one object per matching child, and stores the finished array on
        /// target.
        /// </summary>
        public override void zwrmo(System.Xml.XmlReader reader, wvdbq target) {
            if (nsrgi(reader)) {
                gynos(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    System.String localName = reader.LocalName;
                    switch (localName) {
                            case "ItemCount":
                                if ( ! reader.IsEmptyElement) {
                                    reader.Read();
                                    System.String value = reader.Value;
                                    // ItemCount and Size are parsed as Int64, so a value such as
                                    // 3000000000 fits here even though it exceeds Int32.MaxValue
                                    // (2147483647). Non-numeric text throws FormatException, and
                                    // text outside the Int64 range throws OverflowException.
                                    target.dewnt = System.Convert.ToInt64(value);
                                }
                                break;

                            case "Size":
                                if ( ! reader.IsEmptyElement) {
                                    reader.Read();
                                    System.String value = reader.Value;
                                    target.xcnua = System.Convert.ToInt64(value);
                                }
                                break;

                            case "PageItemCount":
                                if ( ! reader.IsEmptyElement) {
                                    reader.Read();
                                    System.String value = reader.Value;
                                    // PageItemCount alone among these totals is parsed as Int32. A
                                    // value such as 3000000000 throws OverflowException here,
                                    // although it would parse in the neighbouring Int64 fields.
                                    target.mjgkv = System.Convert.ToInt32(value);
                                }
                                break;

                            case "PageItemSize":
                                if ( ! reader.IsEmptyElement) {
                                    reader.Read();
                                    System.String value = reader.Value;
                                    target.efyqr = System.Convert.ToInt64(value);
                                }
                                break;

                            case "KeywordStats":
                                // The wrapper is read through a ReadSubtree reader limited to the
                                // KeywordStats element, and qgfqr drives the loop over that
                                // reader. Each KeywordStat child is handed to KeywordStatReader
                                // through its own nested subtree, and children with any other name
                                // are not collected.
                                System.Xml.XmlReader keywordStatsReader = reader.ReadSubtree();
                                // A fresh list is made for each occurrence. A second KeywordStats
                                // element therefore replaces the first array instead of adding to
                                // it. A wrapper with no KeywordStat child gives an empty array,
                                // and a missing wrapper leaves target.evqyf unchanged.
                                System.Collections.Generic.List<tykfa> keywordStats = new System.Collections.Generic.List<tykfa>();
                                while (qgfqr(keywordStatsReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (keywordStatsReader.LocalName == "KeywordStat") {
                                            keywordStatReader = KeywordStatReader.GetOrCreate("KeywordStat");
                                            keywordStats.Add(keywordStatReader.bslip(keywordStatsReader.ReadSubtree()));
                                            ryhfi(reader, "KeywordStat");
                                        }
                                    }
                                    gynos(keywordStatsReader);
                                }
                                target.evqyf = keywordStats.ToArray();
                                break;

                            case "Items":
                                // Same wrapper pattern as KeywordStats. The SearchPreviewItem
                                // reader comes from drgak.iickn with the element name, and each
                                // child adds one jjqec to target.zxvwh in document order.
                                System.Xml.XmlReader itemsReader = reader.ReadSubtree();
                                System.Collections.Generic.List<jjqec> items = new System.Collections.Generic.List<jjqec>();
                                while (qgfqr(itemsReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (itemsReader.LocalName == "SearchPreviewItem") {
                                            previewItemReader = drgak.iickn("SearchPreviewItem");
                                            items.Add(previewItemReader.bslip(itemsReader.ReadSubtree()));
                                            ryhfi(reader, "SearchPreviewItem");
                                        }
                                    }
                                    gynos(itemsReader);
                                }
                                target.zxvwh = items.ToArray();
                                break;

                            case "FailedMailboxes":
                                // Each FailedMailbox child adds one timwu in document order. Its
                                // reader is obtained from uaqoa.fxuuq using that element name, and
                                // the list becomes target.hyyed.
                                System.Xml.XmlReader failedMailboxesReader = reader.ReadSubtree();
                                System.Collections.Generic.List<timwu> failedMailboxes = new System.Collections.Generic.List<timwu>();
                                while (qgfqr(failedMailboxesReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (failedMailboxesReader.LocalName == "FailedMailbox") {
                                            failedMailboxReader = uaqoa.fxuuq("FailedMailbox");
                                            failedMailboxes.Add(failedMailboxReader.bslip(failedMailboxesReader.ReadSubtree()));
                                            ryhfi(reader, "FailedMailbox");
                                        }
                                    }
                                    gynos(failedMailboxesReader);
                                }
                                target.hyyed = failedMailboxes.ToArray();
                                break;

                            case "Refiners":
                                // Each Refiner child adds one xegnv, read by the reader that
                                // dqqdz.oikjr returns for that name. The array replaces
                                // target.odifu on every occurrence of the wrapper.
                                System.Xml.XmlReader refinersReader = reader.ReadSubtree();
                                System.Collections.Generic.List<xegnv> refiners = new System.Collections.Generic.List<xegnv>();
                                while (qgfqr(refinersReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (refinersReader.LocalName == "Refiner") {
                                            refinerReader = dqqdz.oikjr("Refiner");
                                            refiners.Add(refinerReader.bslip(refinersReader.ReadSubtree()));
                                            ryhfi(reader, "Refiner");
                                        }
                                    }
                                    gynos(refinersReader);
                                }
                                target.odifu = refiners.ToArray();
                                break;

                            case "MailboxStats":
                                // Each MailboxStat child adds one ayquf, read by the reader that
                                // fxstq.wwcam returns for that name, and the collected array is
                                // stored in target.gplim.
                                System.Xml.XmlReader mailboxStatsReader = reader.ReadSubtree();
                                System.Collections.Generic.List<ayquf> mailboxStats = new System.Collections.Generic.List<ayquf>();
                                while (qgfqr(mailboxStatsReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (mailboxStatsReader.LocalName == "MailboxStat") {
                                            mailboxStatReader = fxstq.wwcam("MailboxStat");
                                            mailboxStats.Add(mailboxStatReader.bslip(mailboxStatsReader.ReadSubtree()));
                                            ryhfi(reader, "MailboxStat");
                                        }
                                    }
                                    gynos(mailboxStatsReader);
                                }
                                target.gplim = mailboxStats.ToArray();
                                break;

                            case "SearchQueries":
                                // Each MailboxQuery child goes to MailboxQueryReader, which goes
                                // on into scopes and then extended attributes. This case therefore
                                // drives subtree readers nested three levels below the result
                                // element.
                                System.Xml.XmlReader searchQueriesReader = reader.ReadSubtree();
                                System.Collections.Generic.List<kiszw> searchQueries = new System.Collections.Generic.List<kiszw>();
                                while (qgfqr(searchQueriesReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (searchQueriesReader.LocalName == "MailboxQuery") {
                                            mailboxQueryReader = MailboxQueryReader.GetOrCreate("MailboxQuery");
                                            searchQueries.Add(mailboxQueryReader.bslip(searchQueriesReader.ReadSubtree()));
                                            ryhfi(reader, "MailboxQuery");
                                        }
                                    }
                                    gynos(searchQueriesReader);
                                }
                                target.zwhlg = searchQueries.ToArray();
                                break;

                            case "ResultType":
                                if ( ! reader.IsEmptyElement) {
                                    reader.Read();
                                    System.String value = reader.Value;
                                    // The text is given to gmmdw.yedvd for conversion, so that
                                    // method decides which values are accepted and what happens
                                    // with unknown text.
                                    target.xujlv = gmmdw.yedvd(value);
                                }
                                break;
                    }
                }

                if (owbsg) {
                    gynos(reader);
                }
            } while (kyrlt(reader));
        }
    }
    /// <summary>
    /// Fills a kiszw with the text of its Query element and an array of the search scopes listed
    /// under MailboxSearchScopes.
    /// </summary>
    internal class MailboxQueryReader : yylyf<kiszw> {
        private MailboxSearchScopeReader scopeReader;
        public static MailboxQueryReader GetOrCreate(string elementName) {
            MailboxQueryReader existing = odbdk.avrui<MailboxQueryReader>(elementName);
            if (existing == null) {
                MailboxQueryReader created = new MailboxQueryReader(elementName);
                odbdk.exfmn(created);
                return created;
            }
            return existing;
        }

        public MailboxQueryReader(string elementName) : base(elementName) {
        }

        /// <summary>
        /// Uses the same node walk as the other readers. A self-closing Query element leaves
        /// target.shwcs as it was, and an absent MailboxSearchScopes wrapper leaves target.udekn
        /// unchanged.
        /// </summary>
        public override void zwrmo(System.Xml.XmlReader reader, kiszw target) {
            if (nsrgi(reader)) {
                gynos(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    System.String localName = reader.LocalName;
                    switch (localName) {
                            case "Query":
                                if ( ! reader.IsEmptyElement) {
                                    reader.Read();
                                    System.String value = reader.Value;
                                    target.shwcs = value;
                                }
                                break;

                            case "MailboxSearchScopes":
                                System.Xml.XmlReader scopesReader = reader.ReadSubtree();
                                System.Collections.Generic.List<fkjbi> scopes = new System.Collections.Generic.List<fkjbi>();
                                // Each MailboxSearchScope child is read through its own subtree
                                // into one fkjbi and added in document order. The finished array
                                // replaces target.udekn.
                                while (qgfqr(scopesReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (scopesReader.LocalName == "MailboxSearchScope") {
                                            scopeReader = MailboxSearchScopeReader.GetOrCreate("MailboxSearchScope");
                                            scopes.Add(scopeReader.bslip(scopesReader.ReadSubtree()));
                                            ryhfi(reader, "MailboxSearchScope");
                                        }
                                    }
                                    gynos(scopesReader);
                                }
                                target.udekn = scopes.ToArray();
                                break;
                    }
                }

                if (owbsg) {
                    gynos(reader);
                }
            } while (kyrlt(reader));
        }
    }
    /// <summary>
    /// Fills an fkjbi with the Mailbox element's text, a SearchScope value converted by
    /// hjgbc.seotk, and an array of extended attributes.
    /// </summary>
    internal class MailboxSearchScopeReader : yylyf<fkjbi> {
        private ExtendedAttributeReader extendedAttributeReader;
        public static MailboxSearchScopeReader GetOrCreate(string elementName) {
            MailboxSearchScopeReader existing = odbdk.avrui<MailboxSearchScopeReader>(elementName);
            if (existing == null) {
                MailboxSearchScopeReader created = new MailboxSearchScopeReader(elementName);
                odbdk.exfmn(created);
                return created;
            }
            return existing;
        }

        public MailboxSearchScopeReader(string elementName) : base(elementName) {
        }

        /// <summary>
        /// Scalar values are set only from non-empty elements. The ExtendedAttributes case always
        /// builds a new array from its wrapper, even when the wrapper holds no matching children.
        /// </summary>
        public override void zwrmo(System.Xml.XmlReader reader, fkjbi target) {
            if (nsrgi(reader)) {
                gynos(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    System.String localName = reader.LocalName;
                    switch (localName) {
                            case "Mailbox":
                                if ( ! reader.IsEmptyElement) {
                                    reader.Read();
                                    System.String value = reader.Value;
                                    target.lihhy = value;
                                }
                                break;

                            case "SearchScope":
                                if ( ! reader.IsEmptyElement) {
                                    reader.Read();
                                    System.String value = reader.Value;
                                    // The raw text is converted by hjgbc.seotk, so the accepted
                                    // values and how unknown text is handled are decided there,
                                    // not here.
                                    target.uzywm = hjgbc.seotk(value);
                                }
                                break;

                            case "ExtendedAttributes":
                                // Same wrapper pattern again. Each ExtendedAttribute child is read
                                // by ExtendedAttributeReader into one uwmaa, and the finished
                                // array replaces target.bgtcm.
                                System.Xml.XmlReader attributesReader = reader.ReadSubtree();
                                System.Collections.Generic.List<uwmaa> attributes = new System.Collections.Generic.List<uwmaa>();
                                while (qgfqr(attributesReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (attributesReader.LocalName == "ExtendedAttribute") {
                                            extendedAttributeReader = ExtendedAttributeReader.GetOrCreate("ExtendedAttribute");
                                            attributes.Add(extendedAttributeReader.bslip(attributesReader.ReadSubtree()));
                                            ryhfi(reader, "ExtendedAttribute");
                                        }
                                    }
                                    gynos(attributesReader);
                                }
                                target.bgtcm = attributes.ToArray();
                                break;
                    }
                }

                if (owbsg) {
                    gynos(reader);
                }
            } while (kyrlt(reader));
        }
    }
    /// <summary>
    /// Reads one name/value pair into a uwmaa. Both parts are kept as raw strings with no
    /// conversion, so no format exception can come from these two cases.
    /// </summary>
    internal class ExtendedAttributeReader : yylyf<uwmaa> {
        public static ExtendedAttributeReader GetOrCreate(string elementName) {
            ExtendedAttributeReader existing = odbdk.avrui<ExtendedAttributeReader>(elementName);
            if (existing == null) {
                ExtendedAttributeReader created = new ExtendedAttributeReader(elementName);
                odbdk.exfmn(created);
                return created;
            }
            return existing;
        }

        public ExtendedAttributeReader(string elementName) : base(elementName) {
        }

        /// <summary>
        /// If Name or Value appears more than once, the last non-empty element wins. A later
        /// self-closing element does not clear a value already set.
        /// </summary>
        public override void zwrmo(System.Xml.XmlReader reader, uwmaa target) {
            if (nsrgi(reader)) {
                gynos(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    System.String localName = reader.LocalName;
                    switch (localName) {
                            case "Name":
                                if ( ! reader.IsEmptyElement) {
                                    reader.Read();
                                    System.String value = reader.Value;
                                    target.jgbyv = value;
                                }
                                break;

                            case "Value":
                                if ( ! reader.IsEmptyElement) {
                                    reader.Read();
                                    System.String value = reader.Value;
                                    target.kyshw = value;
                                }
                                break;
                    }
                }

                if (owbsg) {
                    gynos(reader);
                }
            } while (kyrlt(reader));
        }
    }
    /// <summary>
    /// Fills a tykfa with a keyword string, its hit count as Int32 and its size as Int64, each from
    /// a child element or attribute with that local name.
    /// </summary>
    internal class KeywordStatReader : yylyf<tykfa> {
        public static KeywordStatReader GetOrCreate(string elementName) {
            KeywordStatReader existing = odbdk.avrui<KeywordStatReader>(elementName);
            if (existing == null) {
                KeywordStatReader created = new KeywordStatReader(elementName);
                odbdk.exfmn(created);
                return created;
            }
            return existing;
        }

        public KeywordStatReader(string elementName) : base(elementName) {
        }

        /// <summary>
        /// Follows the shared walk. Each field is set only from a non-empty element, so any of the
        /// three can stay at its prior value when its element is missing or self-closing.
        /// </summary>
        public override void zwrmo(System.Xml.XmlReader reader, tykfa target) {
            if (nsrgi(reader)) {
                gynos(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    System.String localName = reader.LocalName;
                    switch (localName) {
                            case "Keyword":
                                if ( ! reader.IsEmptyElement) {
                                    reader.Read();
                                    System.String value = reader.Value;
                                    target.bujlw = value;
                                }
                                break;

                            case "ItemHits":
                                if ( ! reader.IsEmptyElement) {
                                    reader.Read();
                                    System.String value = reader.Value;
                                    // ItemHits is parsed as Int32, so a count above 2147483647
                                    // throws OverflowException, while the Size case below accepts
                                    // any Int64 value.
                                    target.jdibv = System.Convert.ToInt32(value);
                                }
                                break;

                            case "Size":
                                if ( ! reader.IsEmptyElement) {
                                    reader.Read();
                                    System.String value = reader.Value;
                                    target.lxtoh = System.Convert.ToInt64(value);
                                }
                                break;
                    }
                }

                if (owbsg) {
                    gynos(reader);
                }
            } while (kyrlt(reader));
        }
    }
}
