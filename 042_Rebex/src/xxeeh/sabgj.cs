/*
 * Turns an XML mailbox-search response into a tree of result objects. heipo reads the outer
 * response: it hands SearchMailboxesResult to hisep and passes every other element to a brpvm
 * serializer. hisep reads five scalar fields in place. It reads six list elements through
 * ReadSubtree, giving each child to a per-item serializer such as tnawq, which in turn uses iwxmx
 * and then hevuj; bxoht fills keyword statistics, and wzcwe fills a pdumo from mailbox-description
 * children. Each class gets its instances from a static factory. The factory first asks
 * ishkr.iscur for one registered under the element name and otherwise builds one and registers it
 * with ishkr.tznpd. Each mtkvd runs the same loop: an optional gzoxv/mpjoc step, a switch on
 * LocalName for each node, then mpjoc while nkzhl is set, repeating while tlkha returns true.
 */
namespace xxeeh
{
    using System.Collections.Generic;
    using System.Xml;

    /// <summary>
    /// Fills a pdumo from the children Guid, PrimarySmtpAddress, IsExternalMailbox,
    /// ExternalEmailAddress, DisplayName, IsMembershipGroup and ReferenceId. Children with any
    /// other name fall through the switch and change nothing.
    /// </summary>
    internal class wzcwe : qcrqy<pdumo>
    {
        /// <summary>
        /// Returns whatever ishkr.iscur yields for elementName. Only when that is null is a new
        /// instance built and registered through ishkr.tznpd, so later calls with the same name can
        /// get the registered instance back instead of constructing again.
        /// </summary>
        public static wzcwe rogxs(string elementName)
        {
            wzcwe serializer = ishkr.iscur<wzcwe>(elementName);
            if (serializer == null)
            {
                serializer = new wzcwe(elementName);
                ishkr.tznpd(serializer);
            }

            return serializer;
        }

        public wzcwe(string elementName)
            : base(elementName)
        {
        }

        public override void mtkvd(XmlReader reader, pdumo result)
        {
            // When gzoxv returns true for the reader, mpjoc runs once before the first node is
            // examined, so the loop starts from wherever mpjoc leaves the reader.
            if (this.gzoxv(reader))
                this.mpjoc(reader);

            do
            {
                // Element and attribute nodes are both matched by LocalName alone, so a namespace
                // prefix plays no part in choosing the target field.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Guid":
                            // For a self-closing <Guid/> the field keeps its previous value, and
                            // skipping Read keeps the reader from stepping onto the following
                            // node.
                            if (reader.IsEmptyElement)
                                break;

                            // Read moves from the start tag to its text node, whose Value is the
                            // content. For <Guid></Guid> it lands on the end tag instead, and
                            // elddt becomes an empty string.
                            reader.Read();
                            {
                                string text = reader.Value;
                                result.elddt = text;
                            }

                            break;

                        case "PrimarySmtpAddress":
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            {
                                string text = reader.Value;
                                result.naaiy = text;
                            }

                            break;

                        case "IsExternalMailbox":
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            {
                                string text = reader.Value;
                                // Convert.ToBoolean accepts true or false in any letter case, with
                                // surrounding spaces. Text such as 1 or yes throws
                                // FormatException, and fields set by earlier children stay filled
                                // in result.
                                result.lwcee = System.Convert.ToBoolean(text);
                            }

                            break;

                        case "ExternalEmailAddress":
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            {
                                string text = reader.Value;
                                result.vvnow = text;
                            }

                            break;

                        case "DisplayName":
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            {
                                string text = reader.Value;
                                result.wfuxr = text;
                            }

                            break;

                        case "IsMembershipGroup":
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            {
                                string text = reader.Value;
                                // Same parsing rule as IsExternalMailbox: only true or false text
                                // is accepted here.
                                result.thksi = System.Convert.ToBoolean(text);
                            }

                            break;

                        case "ReferenceId":
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            {
                                string text = reader.Value;
                                result.pkoth = text;
                            }

                            break;
                    }
                }

                // After each node, mpjoc advances the reader only while nkzhl is set. The do-while
                // then repeats as long as tlkha returns true for the same reader.
                if (this.nkzhl)
                    this.mpjoc(reader);
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// Reads the top-level response into an ovido. Only SearchMailboxesResult is handled here;
    /// every other element goes, with the same result object, to the brpvm serializer built in the
    /// constructor.
    /// </summary>
    internal class heipo : qcrqy<ovido>
    {
        /// <summary>
        /// Created once per instance and reused for every element that is not
        /// SearchMailboxesResult.
        /// </summary>
        private brpvm responseSerializer;
        /// <summary>
        /// Reassigned from the factory each time a SearchMailboxesResult element appears, so it
        /// holds only the latest lookup.
        /// </summary>
        private hisep resultSerializer;

        public static heipo aqpcn(string elementName)
        {
            heipo serializer = ishkr.iscur<heipo>(elementName);
            if (serializer == null)
            {
                serializer = new heipo(elementName);
                ishkr.tznpd(serializer);
            }

            return serializer;
        }

        public heipo(string elementName)
            : base(elementName)
        {
            // vtrgv receives null instead of an element name, unlike every other factory call in
            // this file.
            this.responseSerializer = brpvm.vtrgv(null);
        }

        public override void mtkvd(XmlReader reader, ovido result)
        {
            if (this.gzoxv(reader))
                this.mpjoc(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    if ("SearchMailboxesResult" == reader.LocalName)
                    {
                        // ReadSubtree gives hisep a reader bounded by this element's closing tag,
                        // so the nested parse cannot consume siblings. Afterwards jkkwj is called
                        // on the outer reader with the same element name.
                        resultSerializer = hisep.ovzjd("SearchMailboxesResult");
                        result.obdju = resultSerializer.psqsz(reader.ReadSubtree());
                        this.jkkwj(reader, "SearchMailboxesResult");
                    }
                    else
                    {
                        // Passing the same result means the general response fields and obdju all
                        // end up on one ovido object.
                        this.responseSerializer.mtkvd(reader, result);
                    }
                }

                if (this.nkzhl)
                    this.mpjoc(reader);
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// Reads SearchMailboxesResult into an xjfsh. ResultType, ItemCount, Size, PageItemCount and
    /// PageItemSize are parsed from their text in place. SearchQueries, KeywordStats, Items,
    /// FailedMailboxes, Refiners and MailboxStats are each walked through a subtree reader, and
    /// each matching child goes to its item serializer.
    /// </summary>
    internal class hisep : qcrqy<xjfsh>
    {
        /// <summary>
        /// Each item-serializer field is overwritten from its factory whenever a matching child is
        /// met, so it only caches the most recent lookup.
        /// </summary>
        private tnawq mailboxQuerySerializer;
        private bxoht keywordStatSerializer;
        private lbrwe previewItemSerializer;
        private qgofe failedMailboxSerializer;
        private ewpcr refinerSerializer;
        private qxcls mailboxStatSerializer;

        public static hisep ovzjd(string elementName)
        {
            hisep serializer = ishkr.iscur<hisep>(elementName);
            if (serializer == null)
            {
                serializer = new hisep(elementName);
                ishkr.tznpd(serializer);
            }

            return serializer;
        }

        public hisep(string elementName)
            : base(elementName)
        {
        }

        public override void mtkvd(XmlReader reader, xjfsh result)
        {
            if (this.gzoxv(reader))
                this.mpjoc(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "SearchQueries":
                            // The subtree reader confines this loop to SearchQueries. qrwkp
                            // decides whether to keep going, and mpjoc advances the subtree reader
                            // after each node. Each MailboxQuery found there is added as one
                            // ogjbl.
                            System.Xml.XmlReader queriesReader = reader.ReadSubtree();
                            List<ogjbl> queries = new List<ogjbl>();

                            while (this.qrwkp(queriesReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    if ("MailboxQuery" == queriesReader.LocalName)
                                    {
                                        mailboxQuerySerializer = tnawq.bpjtj("MailboxQuery");
                                        // Each item gets its own nested subtree reader, so tnawq
                                        // sees exactly one MailboxQuery element. jkkwj is then
                                        // called on the outer reader with that element name.
                                        queries.Add(mailboxQuerySerializer.psqsz(queriesReader.ReadSubtree()));
                                        this.jkkwj(reader, "MailboxQuery");
                                    }
                                }

                                this.mpjoc(queriesReader);
                            }

                            // ToArray on an empty list gives a zero-length array, so tydnw is
                            // non-null whenever SearchQueries appears, even with no children. If
                            // the element is absent, tydnw keeps whatever it held before.
                            result.tydnw = queries.ToArray();
                            break;

                        case "ResultType":
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            {
                                string text = reader.Value;
                                // medry.txjxc converts the ResultType text into the value stored
                                // in upbzk.
                                result.upbzk = medry.txjxc(text);
                            }

                            break;

                        case "ItemCount":
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            {
                                string text = reader.Value;
                                // Example: <ItemCount>1234</ItemCount> yields the text 1234 and
                                // stores 1234 as a long, which can exceed 2147483647. Empty text
                                // from <ItemCount></ItemCount> throws FormatException.
                                result.ojouo = System.Convert.ToInt64(text);
                            }

                            break;

                        case "Size":
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            {
                                string text = reader.Value;
                                result.fcwqa = System.Convert.ToInt64(text);
                            }

                            break;

                        case "PageItemCount":
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            {
                                string text = reader.Value;
                                // PageItemCount is parsed as Int32, unlike the other counts here,
                                // so text above 2147483647 throws OverflowException.
                                result.fzycx = System.Convert.ToInt32(text);
                            }

                            break;

                        case "PageItemSize":
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            {
                                string text = reader.Value;
                                // Convert.ToInt64 accepts a leading sign and surrounding spaces,
                                // but text with a decimal point such as 12.5 throws
                                // FormatException.
                                result.hlxsu = System.Convert.ToInt64(text);
                            }

                            break;

                        case "KeywordStats":
                            // Same subtree pattern as SearchQueries: each KeywordStat child
                            // becomes one lxxpg through bxoht.
                            System.Xml.XmlReader keywordStatsReader = reader.ReadSubtree();
                            List<lxxpg> keywordStats = new List<lxxpg>();

                            while (this.qrwkp(keywordStatsReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    if ("KeywordStat" == keywordStatsReader.LocalName)
                                    {
                                        keywordStatSerializer = bxoht.vrwlo("KeywordStat");
                                        keywordStats.Add(keywordStatSerializer.psqsz(keywordStatsReader.ReadSubtree()));
                                        this.jkkwj(reader, "KeywordStat");
                                    }
                                }

                                this.mpjoc(keywordStatsReader);
                            }

                            // As with tydnw, gmnjj becomes an empty array for a childless
                            // KeywordStats and is left untouched when the element is missing.
                            result.gmnjj = keywordStats.ToArray();
                            break;

                        case "Items":
                            // Each SearchPreviewItem child is read by lbrwe into a qneyk. Nothing
                            // here compares the resulting count with PageItemCount.
                            System.Xml.XmlReader itemsReader = reader.ReadSubtree();
                            List<qneyk> items = new List<qneyk>();

                            while (this.qrwkp(itemsReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    if ("SearchPreviewItem" == itemsReader.LocalName)
                                    {
                                        previewItemSerializer = lbrwe.lqkqg("SearchPreviewItem");
                                        items.Add(previewItemSerializer.psqsz(itemsReader.ReadSubtree()));
                                        this.jkkwj(reader, "SearchPreviewItem");
                                    }
                                }

                                this.mpjoc(itemsReader);
                            }

                            result.oktzi = items.ToArray();
                            break;

                        case "FailedMailboxes":
                            // Each FailedMailbox child is read by qgofe into an xefbh and
                            // collected in document order.
                            System.Xml.XmlReader failedMailboxesReader = reader.ReadSubtree();
                            List<xefbh> failedMailboxes = new List<xefbh>();

                            while (this.qrwkp(failedMailboxesReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    if ("FailedMailbox" == failedMailboxesReader.LocalName)
                                    {
                                        failedMailboxSerializer = qgofe.dmwsk("FailedMailbox");
                                        failedMailboxes.Add(failedMailboxSerializer.psqsz(failedMailboxesReader.ReadSubtree()));
                                        this.jkkwj(reader, "FailedMailbox");
                                    }
                                }

                                this.mpjoc(failedMailboxesReader);
                            }

                            result.vnqbc = failedMailboxes.ToArray();
                            break;

                        case "Refiners":
                            // Each Refiner child is read by ewpcr into an arsmo. Order follows the
                            // XML.
                            System.Xml.XmlReader refinersReader = reader.ReadSubtree();
                            List<arsmo> refiners = new List<arsmo>();

                            while (this.qrwkp(refinersReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    if ("Refiner" == refinersReader.LocalName)
                                    {
                                        refinerSerializer = ewpcr.jgabk("Refiner");
                                        refiners.Add(refinerSerializer.psqsz(refinersReader.ReadSubtree()));
                                        this.jkkwj(reader, "Refiner");
                                    }
                                }

                                this.mpjoc(refinersReader);
                            }

                            result.gjxux = refiners.ToArray();
                            break;

                        case "MailboxStats":
                            // Each MailboxStat child is read by qxcls into a ynppf. The list
                            // becomes ttwsb even when empty.
                            System.Xml.XmlReader mailboxStatsReader = reader.ReadSubtree();
                            List<ynppf> mailboxStats = new List<ynppf>();

                            while (this.qrwkp(mailboxStatsReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    if ("MailboxStat" == mailboxStatsReader.LocalName)
                                    {
                                        mailboxStatSerializer = qxcls.pmehx("MailboxStat");
                                        mailboxStats.Add(mailboxStatSerializer.psqsz(mailboxStatsReader.ReadSubtree()));
                                        this.jkkwj(reader, "MailboxStat");
                                    }
                                }

                                this.mpjoc(mailboxStatsReader);
                            }

                            result.ttwsb = mailboxStats.ToArray();
                            break;
                    }
                }

                // Same advance rule as the other serializers: mpjoc runs only while nkzhl is set,
                // and tlkha decides whether another node is read.
                if (this.nkzhl)
                    this.mpjoc(reader);
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// Reads one MailboxQuery into an ogjbl. The Query text goes to ezyyv, and each
    /// MailboxSearchScope inside MailboxSearchScopes becomes a kbkmk through iwxmx.
    /// </summary>
    internal class tnawq : qcrqy<ogjbl>
    {
        private iwxmx searchScopeSerializer;

        public static tnawq bpjtj(string elementName)
        {
            tnawq serializer = ishkr.iscur<tnawq>(elementName);
            if (serializer == null)
            {
                serializer = new tnawq(elementName);
                ishkr.tznpd(serializer);
            }

            return serializer;
        }

        public tnawq(string elementName)
            : base(elementName)
        {
        }

        public override void mtkvd(XmlReader reader, ogjbl result)
        {
            if (this.gzoxv(reader))
                this.mpjoc(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // An empty <Query/> leaves ezyyv unchanged, whereas <Query></Query> sets
                        // it to an empty string.
                        case "Query":
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            {
                                string text = reader.Value;
                                result.ezyyv = text;
                            }

                            break;

                        case "MailboxSearchScopes":
                            // The scopes are read through their own subtree reader, so the outer
                            // reader stays within the MailboxQuery element while they are
                            // collected.
                            System.Xml.XmlReader scopesReader = reader.ReadSubtree();
                            List<kbkmk> scopes = new List<kbkmk>();

                            while (this.qrwkp(scopesReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    if ("MailboxSearchScope" == scopesReader.LocalName)
                                    {
                                        searchScopeSerializer = iwxmx.ixwvn("MailboxSearchScope");
                                        scopes.Add(searchScopeSerializer.psqsz(scopesReader.ReadSubtree()));
                                        this.jkkwj(reader, "MailboxSearchScope");
                                    }
                                }

                                this.mpjoc(scopesReader);
                            }

                            // hrpqz gets a zero-length array when MailboxSearchScopes has no
                            // matching children.
                            result.hrpqz = scopes.ToArray();
                            break;
                    }
                }

                if (this.nkzhl)
                    this.mpjoc(reader);
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// Reads one MailboxSearchScope into a kbkmk: the Mailbox text into kljga, SearchScope
    /// converted into tkesx, and ExtendedAttributes as an array of vepyt read by hevuj.
    /// </summary>
    internal class iwxmx : qcrqy<kbkmk>
    {
        private hevuj extendedAttributeSerializer;

        public static iwxmx ixwvn(string elementName)
        {
            iwxmx serializer = ishkr.iscur<iwxmx>(elementName);
            if (serializer == null)
            {
                serializer = new iwxmx(elementName);
                ishkr.tznpd(serializer);
            }

            return serializer;
        }

        public iwxmx(string elementName)
            : base(elementName)
        {
        }

        public override void mtkvd(XmlReader reader, kbkmk result)
        {
            if (this.gzoxv(reader))
                this.mpjoc(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Mailbox":
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            {
                                string text = reader.Value;
                                result.kljga = text;
                            }

                            break;

                        case "SearchScope":
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            {
                                string text = reader.Value;
                                // efatb.xfsdi converts the SearchScope text into the value held by
                                // tkesx.
                                result.tkesx = efatb.xfsdi(text);
                            }

                            break;

                        case "ExtendedAttributes":
                            // Same subtree collection as the other lists: each ExtendedAttribute
                            // child becomes one vepyt, and wzyng is replaced by the finished
                            // array.
                            System.Xml.XmlReader attributesReader = reader.ReadSubtree();
                            List<vepyt> attributes = new List<vepyt>();

                            while (this.qrwkp(attributesReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    if ("ExtendedAttribute" == attributesReader.LocalName)
                                    {
                                        extendedAttributeSerializer = hevuj.qhgqo("ExtendedAttribute");
                                        attributes.Add(extendedAttributeSerializer.psqsz(attributesReader.ReadSubtree()));
                                        this.jkkwj(reader, "ExtendedAttribute");
                                    }
                                }

                                this.mpjoc(attributesReader);
                            }

                            result.wzyng = attributes.ToArray();
                            break;
                    }
                }

                if (this.nkzhl)
                    this.mpjoc(reader);
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// Reads an ExtendedAttribute pair: Name into lvcnv and Value into dozsn, both kept as the raw
    /// text with no conversion.
    /// </summary>
    internal class hevuj : qcrqy<vepyt>
    {
        public static hevuj qhgqo(string elementName)
        {
            hevuj serializer = ishkr.iscur<hevuj>(elementName);
            if (serializer == null)
            {
                serializer = new hevuj(elementName);
                ishkr.tznpd(serializer);
            }

            return serializer;
        }

        public hevuj(string elementName)
            : base(elementName)
        {
        }

        public override void mtkvd(XmlReader reader, vepyt result)
        {
            if (this.gzoxv(reader))
                this.mpjoc(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Name":
                            // A self-closing <Name/> leaves lvcnv as it was, while <Name></Name>
                            // moves Read onto the end tag and stores an empty string.
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            {
                                string text = reader.Value;
                                result.lvcnv = text;
                            }

                            break;

                        case "Value":
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            {
                                string text = reader.Value;
                                result.dozsn = text;
                            }

                            break;
                    }
                }

                if (this.nkzhl)
                    this.mpjoc(reader);
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// Reads a KeywordStat into an lxxpg: the Keyword text into rwbke, ItemHits into osdwd and Size
    /// into zzbav.
    /// </summary>
    internal class bxoht : qcrqy<lxxpg>
    {
        public static bxoht vrwlo(string elementName)
        {
            bxoht serializer = ishkr.iscur<bxoht>(elementName);
            if (serializer == null)
            {
                serializer = new bxoht(elementName);
                ishkr.tznpd(serializer);
            }

            return serializer;
        }

        public bxoht(string elementName)
            : base(elementName)
        {
        }

        public override void mtkvd(XmlReader reader, lxxpg result)
        {
            if (this.gzoxv(reader))
                this.mpjoc(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Keyword":
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            {
                                string text = reader.Value;
                                result.rwbke = text;
                            }

                            break;

                        case "ItemHits":
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            {
                                string text = reader.Value;
                                // ItemHits is parsed as Int32 while Size uses Int64. For example,
                                // 3000000000 throws OverflowException here but parses under Size.
                                result.osdwd = System.Convert.ToInt32(text);
                            }

                            break;

                        case "Size":
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            {
                                string text = reader.Value;
                                // Convert.ToInt64 throws FormatException on empty or non-numeric
                                // text, which ends the parse with rwbke and osdwd already set if
                                // they came first.
                                result.zzbav = System.Convert.ToInt64(text);
                            }

                            break;
                    }
                }

                if (this.nkzhl)
                    this.mpjoc(reader);
            }
            while (this.tlkha(reader));
        }
    }
}
