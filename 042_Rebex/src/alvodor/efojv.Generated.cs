/*
 * Builds a tree of result objects from an XML reader, with one parser class per element type. Each
 * class derives from loqhh<T> and overrides uyzam to fill a T in place. Every class gets its
 * instances through a static method. That method asks nddso.peips for a parser registered under a
 * name, and only on a null answer does it construct one and register it with nddso.qovip. Inside
 * uyzam a do-while loop switches on the local name of element and attribute nodes. Text content is
 * converted into fields, while wrappers and nested elements are cut out with ReadSubtree and
 * passed to a child parser's vccpr. Data flows from phmjs into oxjfy, orpla, rfawz, vopys, zruld
 * and vbgeo, and from there into lidzo, bbkby, eeeik, prrou and xiqyl; xtufu and oqnkq also pass
 * unmatched names to an edwcc parser.
 */
namespace alvodor
{
    using System;
    using System.Collections.Generic;
    using System.Xml;

    /// <summary>
    /// Fills an rwzie with five scalar values (ResultType, ItemCount, Size, PageItemCount,
    /// PageItemSize) and six arrays, each built from the children of a wrapper element by a
    /// dedicated child parser.
    /// </summary>
    class phmjs : loqhh<rwzie> {
        /// <summary>
        /// The child parser fields are reassigned from their static lookup every time a matching
        /// element is met, so each holds only the parser fetched most recently and is not set up
        /// ahead of parsing.
        /// </summary>
        private oxjfy mailboxQueryParser;
        private orpla keywordStatParser;
        private rfawz previewItemParser;
        private vopys failedMailboxParser;
        private zruld refinerParser;
        private vbgeo mailboxStatParser;
        /// <summary>
        /// Looks up a phmjs under name with nddso.peips; only when that returns null is a new
        /// instance built and handed to nddso.qovip before it is returned, so a later call with the
        /// same name can be answered by the registry.
        /// </summary>
        public static phmjs yusab(string name) {
            phmjs parser = nddso.peips<phmjs>(name);
            if (parser == null) {
                parser = new phmjs(name);
                nddso.qovip(parser);
            }
            return parser;
        }
        /// <summary>
        /// Only forwards name to loqhh; no child parser is created here, because uyzam fetches each
        /// one when its element turns up.
        /// </summary>
        public phmjs(string name) : 
                base(name) {
        }
        /// <summary>
        /// Writes into result rather than returning a new object, so any field whose element is
        /// absent or self-closing keeps the value result already had. When an element repeats, the
        /// later copy overwrites the earlier one. Names not listed in the switch are passed over
        /// without effect.
        /// </summary>
        public override void uyzam(System.Xml.XmlReader reader, alvodor.rwzie result) {
            // The qqgqu test runs once, before the loop; uzcoh is applied to the reader at this
            // point only when it returns true.
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            // Being a do-while, the body examines the node the reader is on before ovvrv is first
            // consulted, so the starting node is always looked at once.
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        // ReadSubtree gives a reader confined to this wrapper and its descendants,
                        // so the inner stmtu loop ends at the wrapper's end tag instead of running
                        // on into the rest of the document.
                        case "SearchQueries":
                            System.Xml.XmlReader queriesReader = reader.ReadSubtree();
                            // Collects one qwrnn per MailboxQuery child, in document order;
                            // children with other names add nothing.
                            System.Collections.Generic.List<alvodor.qwrnn> queries = new System.Collections.Generic.List<alvodor.qwrnn>();
                            while (stmtu(queriesReader)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    switch (queriesReader.LocalName) {
                                        case "MailboxQuery":
                                            // The parser is fetched under the element name
                                            // MailboxQuery; oxjfy.ctraj creates and registers one
                                            // only when the registry has none under that name.
                                            mailboxQueryParser = alvodor.oxjfy.ctraj("MailboxQuery");
                                            // Each MailboxQuery gets its own ReadSubtree reader,
                                            // so vccpr sees exactly that one element; afterwards
                                            // uugem receives the outer reader and the element
                                            // name.
                                            queries.Add(mailboxQueryParser.vccpr(queriesReader.ReadSubtree()));
                                            uugem(reader, "MailboxQuery");
                                            break;
                                    }
                                }
                                uzcoh(queriesReader);
                            }
                            // The array is assigned whenever the wrapper appears, so a wrapper
                            // with zero MailboxQuery children yields an empty array, not a
                            // left-over value; if the wrapper is absent, djfrh is not touched.
                            result.djfrh = queries.ToArray();
                            break;
                        case "ResultType":
                            // IsEmptyElement is true only for the self-closing form, as in
                            // <ResultType/>, which leaves wcykr unchanged. Otherwise Read moves to
                            // the first child node, normally the text, and its Value goes to
                            // qsjje.pzuzi for conversion.
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string resultType = reader.Value;
                                result.wcykr = alvodor.qsjje.pzuzi(resultType);
                            }
                            break;
                        case "ItemCount":
                            // Convert.ToInt64 throws FormatException for non-numeric text and
                            // OverflowException beyond the long range. For <ItemCount></ItemCount>
                            // IsEmptyElement is false, Read lands on the end tag, Value is the
                            // empty string, and the call throws FormatException.
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string itemCount = reader.Value;
                                result.zprnv = System.Convert.ToInt64(itemCount);
                            }
                            break;
                        case "Size":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string size = reader.Value;
                                result.leool = System.Convert.ToInt64(size);
                            }
                            break;
                        case "PageItemCount":
                            // PageItemCount alone among the counts goes through ToInt32, so text
                            // such as 3000000000 throws OverflowException here although the same
                            // text would parse under ItemCount or PageItemSize.
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string pageItemCount = reader.Value;
                                result.gzllr = System.Convert.ToInt32(pageItemCount);
                            }
                            break;
                        case "PageItemSize":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string pageItemSize = reader.Value;
                                result.nrzwh = System.Convert.ToInt64(pageItemSize);
                            }
                            break;
                        case "KeywordStats":
                            // Same wrapper pattern as SearchQueries, gathering dbijp objects from
                            // KeywordStat children through an orpla parser fetched under the name
                            // KeywordStat.
                            System.Xml.XmlReader keywordStatsReader = reader.ReadSubtree();
                            System.Collections.Generic.List<alvodor.dbijp> keywordStats = new System.Collections.Generic.List<alvodor.dbijp>();
                            while (stmtu(keywordStatsReader)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    switch (keywordStatsReader.LocalName) {
                                        case "KeywordStat":
                                            keywordStatParser = alvodor.orpla.gaqlm("KeywordStat");
                                            keywordStats.Add(keywordStatParser.vccpr(keywordStatsReader.ReadSubtree()));
                                            uugem(reader, "KeywordStat");
                                            break;
                                    }
                                }
                                uzcoh(keywordStatsReader);
                            }
                            result.prrso = keywordStats.ToArray();
                            break;
                        case "Items":
                            // Each SearchPreviewItem child becomes one fttze, filled by rfawz, the
                            // parser with the most element cases in this namespace.
                            System.Xml.XmlReader itemsReader = reader.ReadSubtree();
                            System.Collections.Generic.List<alvodor.fttze> items = new System.Collections.Generic.List<alvodor.fttze>();
                            while (stmtu(itemsReader)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    switch (itemsReader.LocalName) {
                                        case "SearchPreviewItem":
                                            previewItemParser = alvodor.rfawz.mdexf("SearchPreviewItem");
                                            items.Add(previewItemParser.vccpr(itemsReader.ReadSubtree()));
                                            uugem(reader, "SearchPreviewItem");
                                            break;
                                    }
                                }
                                uzcoh(itemsReader);
                            }
                            result.lcghb = items.ToArray();
                            break;
                        case "FailedMailboxes":
                            // vopys is fetched with gkrdo under the name FailedMailbox here and in
                            // xtufu, so both look up the same registry key.
                            System.Xml.XmlReader failedMailboxesReader = reader.ReadSubtree();
                            System.Collections.Generic.List<alvodor.vhxal> failedMailboxes = new System.Collections.Generic.List<alvodor.vhxal>();
                            while (stmtu(failedMailboxesReader)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    switch (failedMailboxesReader.LocalName) {
                                        case "FailedMailbox":
                                            failedMailboxParser = alvodor.vopys.gkrdo("FailedMailbox");
                                            failedMailboxes.Add(failedMailboxParser.vccpr(failedMailboxesReader.ReadSubtree()));
                                            uugem(reader, "FailedMailbox");
                                            break;
                                    }
                                }
                                uzcoh(failedMailboxesReader);
                            }
                            result.dsibs = failedMailboxes.ToArray();
                            break;
                        case "Refiners":
                            // Each Refiner child becomes one kroxa via zruld; the resulting array
                            // goes to aayjk.
                            System.Xml.XmlReader refinersReader = reader.ReadSubtree();
                            System.Collections.Generic.List<alvodor.kroxa> refiners = new System.Collections.Generic.List<alvodor.kroxa>();
                            while (stmtu(refinersReader)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    switch (refinersReader.LocalName) {
                                        case "Refiner":
                                            refinerParser = alvodor.zruld.tszpq("Refiner");
                                            refiners.Add(refinerParser.vccpr(refinersReader.ReadSubtree()));
                                            uugem(reader, "Refiner");
                                            break;
                                    }
                                }
                                uzcoh(refinersReader);
                            }
                            result.aayjk = refiners.ToArray();
                            break;
                        case "MailboxStats":
                            // Each MailboxStat child becomes one ubqqi via vbgeo; the resulting
                            // array goes to qfrdk.
                            System.Xml.XmlReader mailboxStatsReader = reader.ReadSubtree();
                            System.Collections.Generic.List<alvodor.ubqqi> mailboxStats = new System.Collections.Generic.List<alvodor.ubqqi>();
                            while (stmtu(mailboxStatsReader)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    switch (mailboxStatsReader.LocalName) {
                                        case "MailboxStat":
                                            mailboxStatParser = alvodor.vbgeo.trlak("MailboxStat");
                                            mailboxStats.Add(mailboxStatParser.vccpr(mailboxStatsReader.ReadSubtree()));
                                            uugem(reader, "MailboxStat");
                                            break;
                                    }
                                }
                                uzcoh(mailboxStatsReader);
                            }
                            result.qfrdk = mailboxStats.ToArray();
                            break;
                    }
                }
                // ibdvv is checked on every pass, including passes where no case matched or the
                // node was not an element; when true, uzcoh runs on the reader before ovvrv
                // decides whether the loop continues.
                if (ibdvv) {
                    uzcoh(reader);
                }
            }
            while (ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Fills a qwrnn with a query string and an array of mailbox search scopes; phmjs calls into it
    /// once per MailboxQuery element.
    /// </summary>
    class oxjfy : loqhh<qwrnn> {
        /// <summary>
        /// Reassigned on each MailboxSearchScope element, as the child parser fields in phmjs are.
        /// </summary>
        private lidzo searchScopeParser;
        public static oxjfy ctraj(string name) {
            oxjfy parser = nddso.peips<oxjfy>(name);
            if (parser == null) {
                parser = new oxjfy(name);
                nddso.qovip(parser);
            }
            return parser;
        }
        public oxjfy(string name) : 
                base(name) {
        }
        /// <summary>
        /// Query text is stored unconverted, so it cannot throw on unusual content; an element
        /// written as &lt;Query&gt;&lt;/Query&gt; stores the empty string, while &lt;Query/&gt;
        /// leaves wuwnh unchanged.
        /// </summary>
        public override void uyzam(System.Xml.XmlReader reader, alvodor.qwrnn result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        case "Query":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string query = reader.Value;
                                result.wuwnh = query;
                            }
                            break;
                        case "MailboxSearchScopes":
                            // The scopes wrapper is iterated here, and each MailboxSearchScope
                            // child is handed to a lidzo parser.
                            System.Xml.XmlReader scopesReader = reader.ReadSubtree();
                            System.Collections.Generic.List<alvodor.cnvhi> scopes = new System.Collections.Generic.List<alvodor.cnvhi>();
                            while (stmtu(scopesReader)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    switch (scopesReader.LocalName) {
                                        case "MailboxSearchScope":
                                            searchScopeParser = alvodor.lidzo.upeag("MailboxSearchScope");
                                            scopes.Add(searchScopeParser.vccpr(scopesReader.ReadSubtree()));
                                            uugem(reader, "MailboxSearchScope");
                                            break;
                                    }
                                }
                                uzcoh(scopesReader);
                            }
                            // An empty MailboxSearchScopes wrapper yields an empty array in tbomy.
                            result.tbomy = scopes.ToArray();
                            break;
                    }
                }
                if (ibdvv) {
                    uzcoh(reader);
                }
            }
            while (ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Fills a cnvhi with a mailbox string, a scope converted by bkxma.mzcds, and an array of
    /// extended attribute entries parsed by bbkby.
    /// </summary>
    class lidzo : loqhh<cnvhi> {
        private bbkby extendedAttributeParser;
        public static lidzo upeag(string name) {
            lidzo parser = nddso.peips<lidzo>(name);
            if (parser == null) {
                parser = new lidzo(name);
                nddso.qovip(parser);
            }
            return parser;
        }
        public lidzo(string name) : 
                base(name) {
        }
        public override void uyzam(System.Xml.XmlReader reader, alvodor.cnvhi result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        case "Mailbox":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string mailbox = reader.Value;
                                result.yspxj = mailbox;
                            }
                            break;
                        case "SearchScope":
                            // Turning the SearchScope text into a value is left entirely to
                            // bkxma.mzcds; this method does no checking of its own.
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string searchScope = reader.Value;
                                result.lbcpk = alvodor.bkxma.mzcds(searchScope);
                            }
                            break;
                        case "ExtendedAttributes":
                            // Each ExtendedAttribute child yields one iwjjh, kept in document
                            // order in tikdp.
                            System.Xml.XmlReader attributesReader = reader.ReadSubtree();
                            System.Collections.Generic.List<alvodor.iwjjh> attributes = new System.Collections.Generic.List<alvodor.iwjjh>();
                            while (stmtu(attributesReader)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    switch (attributesReader.LocalName) {
                                        case "ExtendedAttribute":
                                            extendedAttributeParser = alvodor.bbkby.oskrh("ExtendedAttribute");
                                            attributes.Add(extendedAttributeParser.vccpr(attributesReader.ReadSubtree()));
                                            uugem(reader, "ExtendedAttribute");
                                            break;
                                    }
                                }
                                uzcoh(attributesReader);
                            }
                            result.tikdp = attributes.ToArray();
                            break;
                    }
                }
                if (ibdvv) {
                    uzcoh(reader);
                }
            }
            while (ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Fills an iwjjh with the raw text of Name and Value children and does no conversion at all.
    /// </summary>
    class bbkby : loqhh<alvodor.iwjjh> {
        public static bbkby oskrh(string name) {
            bbkby parser = nddso.peips<bbkby>(name);
            if (parser == null) {
                parser = new bbkby(name);
                nddso.qovip(parser);
            }
            return parser;
        }
        public bbkby(string name) : 
                base(name) {
        }
        /// <summary>
        /// If Name or Value is missing or self-closing, the matching field keeps whatever result
        /// held when it was passed in.
        /// </summary>
        public override void uyzam(System.Xml.XmlReader reader, alvodor.iwjjh result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        case "Name":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string attributeName = reader.Value;
                                result.fygun = attributeName;
                            }
                            break;
                        case "Value":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string attributeValue = reader.Value;
                                result.iewet = attributeValue;
                            }
                            break;
                    }
                }
                if (ibdvv) {
                    uzcoh(reader);
                }
            }
            while (ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Fills a dbijp from Keyword, ItemHits and Size. phmjs uses it for every KeywordStat, and
    /// gcdkl uses it for a single KeywordStatisticsSearchResult.
    /// </summary>
    class orpla : loqhh<dbijp> {
        public static orpla gaqlm(string name) {
            orpla parser = nddso.peips<orpla>(name);
            if (parser == null) {
                parser = new orpla(name);
                nddso.qovip(parser);
            }
            return parser;
        }
        public orpla(string name) : 
                base(name) {
        }
        public override void uyzam(System.Xml.XmlReader reader, alvodor.dbijp result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        case "Keyword":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string keyword = reader.Value;
                                result.goglm = keyword;
                            }
                            break;
                        case "ItemHits":
                            // ItemHits is read as a 32-bit int while Size is read as a 64-bit
                            // long, so only ItemHits throws OverflowException for a value above
                            // 2147483647.
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string itemHits = reader.Value;
                                result.fykuh = System.Convert.ToInt32(itemHits);
                            }
                            break;
                        case "Size":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string size = reader.Value;
                                result.jopti = System.Convert.ToInt64(size);
                            }
                            break;
                    }
                }
                if (ibdvv) {
                    uzcoh(reader);
                }
            }
            while (ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Fills one fttze: ids and the mailbox through child parsers, several strings copied as is,
    /// dates, sizes, enums and booleans converted, and three recipient address arrays built
    /// locally.
    /// </summary>
    class rfawz : loqhh<fttze> {
        /// <summary>
        /// itemIdParser serves both Id and ParentId and is refetched under the matching element
        /// name before each use.
        /// </summary>
        private eeeik itemIdParser;
        private prrou mailboxParser;
        private xiqyl extendedPropertiesParser;
        public static rfawz mdexf(string name) {
            rfawz parser = nddso.peips<rfawz>(name);
            if (parser == null) {
                parser = new rfawz(name);
                nddso.qovip(parser);
            }
            return parser;
        }
        public rfawz(string name) : 
                base(name) {
        }
        public override void uyzam(System.Xml.XmlReader reader, alvodor.fttze result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        // Id and ParentId both go to eeeik, each looked up under its own element
                        // name, and land in the separate fields wrnrx and iykjn.
                        case "Id":
                            itemIdParser = alvodor.eeeik.vkrdm("Id");
                            result.wrnrx = itemIdParser.vccpr(reader.ReadSubtree());
                            uugem(reader, "Id");
                            break;
                        case "Mailbox":
                            // The mailbox element is handed to prrou as one subtree, giving a
                            // single cpifb rather than a list.
                            mailboxParser = alvodor.prrou.xaxka("Mailbox");
                            result.rabgr = mailboxParser.vccpr(reader.ReadSubtree());
                            uugem(reader, "Mailbox");
                            break;
                        case "ParentId":
                            itemIdParser = alvodor.eeeik.vkrdm("ParentId");
                            result.iykjn = itemIdParser.vccpr(reader.ReadSubtree());
                            uugem(reader, "ParentId");
                            break;
                        case "ItemClass":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string itemClass = reader.Value;
                                result.vydht = itemClass;
                            }
                            break;
                        case "UniqueHash":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string uniqueHash = reader.Value;
                                result.feybg = uniqueHash;
                            }
                            break;
                        case "SortValue":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string sortValue = reader.Value;
                                result.itnpl = sortValue;
                            }
                            break;
                        case "OwaLink":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string owaLink = reader.Value;
                                result.szjuf = owaLink;
                            }
                            break;
                        case "Sender":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string sender = reader.Value;
                                result.pfqkw = sender;
                            }
                            break;
                        case "ToRecipients":
                            // Gathers the text of each SmtpAddress child into a string list.
                            // Unlike the scalar cases, there is no IsEmptyElement test before Read
                            // here.
                            System.Xml.XmlReader toReader = reader.ReadSubtree();
                            System.Collections.Generic.List<string> toRecipients = new System.Collections.Generic.List<string>();
                            while (stmtu(toReader)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    switch (toReader.LocalName) {
                                        case "SmtpAddress":
                                            toReader.Read();
                                            string toAddress = toReader.Value;
                                            toRecipients.Add(toAddress);
                                            break;
                                    }
                                }
                                uzcoh(toReader);
                            }
                            // A ToRecipients wrapper with no SmtpAddress children gives an empty
                            // array in fmhxc.
                            result.fmhxc = toRecipients.ToArray();
                            break;
                        case "CcRecipients":
                            // Same collection steps as ToRecipients, with the result stored in
                            // vdzwf.
                            System.Xml.XmlReader ccReader = reader.ReadSubtree();
                            System.Collections.Generic.List<string> ccRecipients = new System.Collections.Generic.List<string>();
                            while (stmtu(ccReader)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    switch (ccReader.LocalName) {
                                        case "SmtpAddress":
                                            ccReader.Read();
                                            string ccAddress = ccReader.Value;
                                            ccRecipients.Add(ccAddress);
                                            break;
                                    }
                                }
                                uzcoh(ccReader);
                            }
                            result.vdzwf = ccRecipients.ToArray();
                            break;
                        case "BccRecipients":
                            // Same collection steps as ToRecipients, with the result stored in
                            // idaom.
                            System.Xml.XmlReader bccReader = reader.ReadSubtree();
                            System.Collections.Generic.List<string> bccRecipients = new System.Collections.Generic.List<string>();
                            while (stmtu(bccReader)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    switch (bccReader.LocalName) {
                                        case "SmtpAddress":
                                            bccReader.Read();
                                            string bccAddress = bccReader.Value;
                                            bccRecipients.Add(bccAddress);
                                            break;
                                    }
                                }
                                uzcoh(bccReader);
                            }
                            result.idaom = bccRecipients.ToArray();
                            break;
                        case "CreatedTime":
                            // Convert.ToDateTime parses with the current culture's rules. nsvcz is
                            // set true only after the parse succeeds, so a self-closing element or
                            // one whose text throws leaves the flag as it was.
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string createdTime = reader.Value;
                                result.yaedp = System.Convert.ToDateTime(createdTime);
                                result.nsvcz = true;
                            }
                            break;
                        case "ReceivedTime":
                            // The same value-then-flag order applies here: kvwmi is set only once
                            // zlobx has been assigned.
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string receivedTime = reader.Value;
                                result.zlobx = System.Convert.ToDateTime(receivedTime);
                                result.kvwmi = true;
                            }
                            break;
                        case "SentTime":
                            // uchki is set only once cncim has been parsed and assigned.
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string sentTime = reader.Value;
                                result.cncim = System.Convert.ToDateTime(sentTime);
                                result.uchki = true;
                            }
                            break;
                        case "Subject":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string subject = reader.Value;
                                result.ztols = subject;
                            }
                            break;
                        case "Size":
                            // xejzv is set only after Convert.ToInt64 returns; non-numeric or
                            // out-of-range text throws before the flag changes.
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string size = reader.Value;
                                result.vkqjd = System.Convert.ToInt64(size);
                                result.xejzv = true;
                            }
                            break;
                        case "Preview":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string preview = reader.Value;
                                result.klfsu = preview;
                            }
                            break;
                        case "Importance":
                            // Conversion is left to oezbl.umpml, and txlgt is set only after that
                            // call returns.
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string importance = reader.Value;
                                result.aqcog = alvodor.oezbl.umpml(importance);
                                result.txlgt = true;
                            }
                            break;
                        case "Read":
                            // Convert.ToBoolean accepts true or false in any letter case, with
                            // surrounding whitespace trimmed; text such as 1 or yes throws
                            // FormatException, and xhtvm then stays unchanged.
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string isRead = reader.Value;
                                result.imvfx = System.Convert.ToBoolean(isRead);
                                result.xhtvm = true;
                            }
                            break;
                        case "HasAttachment":
                            // Same boolean rules as Read, with nzvqv set only after wptbk is
                            // assigned.
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string hasAttachment = reader.Value;
                                result.wptbk = System.Convert.ToBoolean(hasAttachment);
                                result.nzvqv = true;
                            }
                            break;
                        case "ExtendedProperties":
                            // The whole ExtendedProperties element goes to xiqyl as one subtree,
                            // unlike the recipient wrappers, whose children are iterated in this
                            // method.
                            extendedPropertiesParser = alvodor.xiqyl.dlkuj("ExtendedProperties");
                            result.tokzl = extendedPropertiesParser.vccpr(reader.ReadSubtree());
                            uugem(reader, "ExtendedProperties");
                            break;
                    }
                }
                if (ibdvv) {
                    uzcoh(reader);
                }
            }
            while (ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Fills a cpifb with the text of MailboxId and PrimarySmtpAddress, both stored unconverted.
    /// </summary>
    class prrou : loqhh<cpifb> {
        public static prrou xaxka(string name) {
            prrou parser = nddso.peips<prrou>(name);
            if (parser == null) {
                parser = new prrou(name);
                nddso.qovip(parser);
            }
            return parser;
        }
        public prrou(string name) : 
                base(name) {
        }
        /// <summary>
        /// A self-closing MailboxId or PrimarySmtpAddress leaves the matching field as it was in
        /// result.
        /// </summary>
        public override void uyzam(System.Xml.XmlReader reader, alvodor.cpifb result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        case "MailboxId":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string mailboxId = reader.Value;
                                result.cwlqu = mailboxId;
                            }
                            break;
                        case "PrimarySmtpAddress":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string primarySmtpAddress = reader.Value;
                                result.ejdmf = primarySmtpAddress;
                            }
                            break;
                    }
                }
                if (ibdvv) {
                    uzcoh(reader);
                }
            }
            while (ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Fills a kroxa from Name, Value and Token as plain text and Count as a long.
    /// </summary>
    class zruld : loqhh<kroxa> {
        public static zruld tszpq(string name) {
            zruld parser = nddso.peips<zruld>(name);
            if (parser == null) {
                parser = new zruld(name);
                nddso.qovip(parser);
            }
            return parser;
        }
        public zruld(string name) : 
                base(name) {
        }
        public override void uyzam(System.Xml.XmlReader reader, alvodor.kroxa result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        case "Name":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string refinerName = reader.Value;
                                result.jzlwc = refinerName;
                            }
                            break;
                        case "Value":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string refinerValue = reader.Value;
                                result.swjmn = refinerValue;
                            }
                            break;
                        case "Count":
                            // Count text must fit in a long; for example 9223372036854775808
                            // throws OverflowException.
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string count = reader.Value;
                                result.lygos = System.Convert.ToInt64(count);
                            }
                            break;
                        case "Token":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string token = reader.Value;
                                result.jdzid = token;
                            }
                            break;
                    }
                }
                if (ibdvv) {
                    uzcoh(reader);
                }
            }
            while (ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Fills a ubqqi with a mailbox id and display name as text, and item count and size as longs.
    /// </summary>
    class vbgeo : loqhh<ubqqi> {
        public static vbgeo trlak(string name) {
            vbgeo parser = nddso.peips<vbgeo>(name);
            if (parser == null) {
                parser = new vbgeo(name);
                nddso.qovip(parser);
            }
            return parser;
        }
        public vbgeo(string name) : 
                base(name) {
        }
        public override void uyzam(System.Xml.XmlReader reader, alvodor.ubqqi result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        case "MailboxId":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string mailboxId = reader.Value;
                                result.dwesl = mailboxId;
                            }
                            break;
                        case "DisplayName":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string displayName = reader.Value;
                                result.akskt = displayName;
                            }
                            break;
                        case "ItemCount":
                            // ItemCount and Size follow the same Convert.ToInt64 rules as the
                            // totals parsed in phmjs.
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string itemCount = reader.Value;
                                result.gnfns = System.Convert.ToInt64(itemCount);
                            }
                            break;
                        case "Size":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string size = reader.Value;
                                result.vdpan = System.Convert.ToInt64(size);
                            }
                            break;
                    }
                }
                if (ibdvv) {
                    uzcoh(reader);
                }
            }
            while (ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Fills a luknb with searchable mailboxes from vqion and failed mailboxes from vopys, and
    /// hands any other element or attribute name to the edwcc parser created in the constructor.
    /// </summary>
    class xtufu : loqhh<luknb> {
        /// <summary>
        /// Unlike the child parser fields, baseParser is set once per instance, in the constructor,
        /// and is not replaced during parsing.
        /// </summary>
        private edwcc baseParser;
        private vqion searchableMailboxParser;
        private vopys failedMailboxParser;
        public static xtufu ehbvj(string name) {
            xtufu parser = nddso.peips<xtufu>(name);
            if (parser == null) {
                parser = new xtufu(name);
                nddso.qovip(parser);
            }
            return parser;
        }
        public xtufu(string name) : 
                base(name) {
            // edwcc.xcolc is called with a null name.
            this.baseParser = alvodor.edwcc.xcolc(null);
        }
        public override void uyzam(System.Xml.XmlReader reader, alvodor.luknb result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        case "SearchableMailboxes":
                            // Each SearchableMailbox child becomes one ksvif; the resulting array
                            // goes to ckynk.
                            System.Xml.XmlReader mailboxesReader = reader.ReadSubtree();
                            System.Collections.Generic.List<alvodor.ksvif> mailboxes = new System.Collections.Generic.List<alvodor.ksvif>();
                            while (stmtu(mailboxesReader)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    switch (mailboxesReader.LocalName) {
                                        case "SearchableMailbox":
                                            searchableMailboxParser = alvodor.vqion.hgxtf("SearchableMailbox");
                                            mailboxes.Add(searchableMailboxParser.vccpr(mailboxesReader.ReadSubtree()));
                                            uugem(reader, "SearchableMailbox");
                                            break;
                                    }
                                }
                                uzcoh(mailboxesReader);
                            }
                            result.ckynk = mailboxes.ToArray();
                            break;
                        case "FailedMailboxes":
                            // Same FailedMailboxes handling as in phmjs, but the result lands in
                            // lqhwv.
                            System.Xml.XmlReader failedMailboxesReader = reader.ReadSubtree();
                            System.Collections.Generic.List<alvodor.vhxal> failedMailboxes = new System.Collections.Generic.List<alvodor.vhxal>();
                            while (stmtu(failedMailboxesReader)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    switch (failedMailboxesReader.LocalName) {
                                        case "FailedMailbox":
                                            failedMailboxParser = alvodor.vopys.gkrdo("FailedMailbox");
                                            failedMailboxes.Add(failedMailboxParser.vccpr(failedMailboxesReader.ReadSubtree()));
                                            uugem(reader, "FailedMailbox");
                                            break;
                                    }
                                }
                                uzcoh(failedMailboxesReader);
                            }
                            result.lqhwv = failedMailboxes.ToArray();
                            break;
                        // Every other name is passed, with the same reader and result, to
                        // baseParser.uyzam, which means result must also be acceptable to edwcc.
                        // The reader position that call leaves is what the ibdvv step and ovvrv
                        // see next.
                        default:
                            baseParser.uyzam(reader, result);
                            break;
                    }
                }
                if (ibdvv) {
                    uzcoh(reader);
                }
            }
            while (ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Fills an aifpk with one statistics result parsed by gcdkl and passes all other names to an
    /// edwcc parser, in the same way as xtufu.
    /// </summary>
    class oqnkq : loqhh<aifpk> {
        private edwcc baseParser;
        private gcdkl statisticsResultParser;
        public static oqnkq ssumq(string name) {
            oqnkq parser = nddso.peips<oqnkq>(name);
            if (parser == null) {
                parser = new oqnkq(name);
                nddso.qovip(parser);
            }
            return parser;
        }
        public oqnkq(string name) : 
                base(name) {
            // As in xtufu, edwcc.xcolc receives a null name and the result is kept for the life of
            // this instance.
            this.baseParser = alvodor.edwcc.xcolc(null);
        }
        public override void uyzam(System.Xml.XmlReader reader, alvodor.aifpk result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        // The element is parsed as a single subtree into yhmse; repeated
                        // occurrences overwrite one another rather than accumulate.
                        case "MailboxStatisticsSearchResult":
                            statisticsResultParser = alvodor.gcdkl.ciwii("MailboxStatisticsSearchResult");
                            result.yhmse = statisticsResultParser.vccpr(reader.ReadSubtree());
                            uugem(reader, "MailboxStatisticsSearchResult");
                            break;
                        default:
                            baseParser.uyzam(reader, result);
                            break;
                    }
                }
                if (ibdvv) {
                    uzcoh(reader);
                }
            }
            while (ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Fills an ivuym with one user mailbox from rtzzm and one keyword statistic from orpla;
    /// neither is collected into an array.
    /// </summary>
    class gcdkl : loqhh<ivuym> {
        private rtzzm userMailboxParser;
        private orpla keywordStatParser;
        public static gcdkl ciwii(string name) {
            gcdkl parser = nddso.peips<gcdkl>(name);
            if (parser == null) {
                parser = new gcdkl(name);
                nddso.qovip(parser);
            }
            return parser;
        }
        public gcdkl(string name) : 
                base(name) {
        }
        public override void uyzam(System.Xml.XmlReader reader, alvodor.ivuym result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        case "UserMailbox":
                            userMailboxParser = alvodor.rtzzm.kwlqz("UserMailbox");
                            result.zrwgm = userMailboxParser.vccpr(reader.ReadSubtree());
                            uugem(reader, "UserMailbox");
                            break;
                        case "KeywordStatisticsSearchResult":
                            // orpla is fetched here under the name KeywordStatisticsSearchResult,
                            // so the registry lookup uses a different key from the KeywordStat key
                            // phmjs uses for the same parser class.
                            keywordStatParser = alvodor.orpla.gaqlm("KeywordStatisticsSearchResult");
                            result.euapd = keywordStatParser.vccpr(reader.ReadSubtree());
                            uugem(reader, "KeywordStatisticsSearchResult");
                            break;
                    }
                }
                if (ibdvv) {
                    uzcoh(reader);
                }
            }
            while (ovvrv(reader));
        }
    }
}
