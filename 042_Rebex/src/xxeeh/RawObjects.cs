/*
 * Reads XML into item objects. Each class pairs with one item type through qcrqy. Each is obtained
 * through a static factory that reuses an instance registered in ishkr under its element name, and
 * each overrides mtkvd to walk the reader's nodes and copy recognised children into the item.
 * Scalar children are read from the text node after the start tag, and boolean, integer and date
 * values also set a companion flag on the item. List children are walked through a ReadSubtree
 * reader and stored as arrays, nested objects are handed to another reader's psqsz on a subtree,
 * and any name not listed goes to a szlxy fallback built with lyuhc(null).
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace xxeeh
{
    /// <summary>
    /// Fills a gqsha from its XML element. Mailboxes becomes a string array of LegacyDN texts and
    /// SearchArchiveOnly becomes a boolean with a presence flag; anything else goes to the fallback
    /// reader.
    /// </summary>
    internal class rzrkw : qcrqy<gqsha>
    {
        // Fields
        private szlxy unknownElementReader;

        // Methods
        public static rzrkw wtnol(string elementName)
        {
            // Looks up an instance registered in ishkr under this element name. On a miss, one is
            // built and registered so that later lookups with the same name can return it.
            rzrkw instance;
            if ((instance = ishkr.iscur<rzrkw>(elementName)) == null)
            {
                instance = new rzrkw(elementName);
                // Registration follows construction, so the fallback reader already exists once
                // the instance can be reached through ishkr.
                ishkr.tznpd(instance);
            }
            return instance;
        }

        /// <summary>
        /// Public, so an instance can also be made without the factory; such an instance is not
        /// registered in ishkr.
        /// </summary>
        public rzrkw(string elementName): base(elementName)
        {
            // lyuhc(null) builds the fallback that receives every child whose local name the
            // switch in mtkvd does not list. It is made once and kept for the life of the
            // instance.
            this.unknownElementReader = szlxy.lyuhc(null);
        }

        public override void mtkvd(XmlReader reader, gqsha item)
        {
            // gzoxv checks the reader's starting position; when it reports true, mpjoc is called
            // once before any node is examined.
            bool flag = gzoxv(reader);
            if (flag)
            {
                this.mpjoc(reader);
            }
            // This is a do-while, so the node under the reader when the loop starts is examined at
            // least once before tlkha is consulted.
            do
            {
                // Only element and attribute nodes are matched by name; text, whitespace and
                // end-tag nodes go straight to the nkzhl check.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // LocalName drops any namespace prefix, and the case labels compare it
                    // case-sensitively.
                    switch (reader.LocalName)
                    {
                        case "Mailboxes":
                            {
                                // ReadSubtree gives a reader scoped to this Mailboxes element and
                                // its descendants, and it shares its position with the outer
                                // reader. It works only on an element position, so an attribute
                                // named Mailboxes makes it throw InvalidOperationException.
                                XmlReader xmlReader = reader.ReadSubtree();
                                List<string> list = new List<string>();
                                // qrwkp steps the subtree reader; the loop ends when it returns
                                // false.
                                while (this.qrwkp(xmlReader))
                                {
                                    // The node-type test reads the outer reader, which shares the
                                    // subtree reader's position, while the name test reads
                                    // xmlReader.
                                    if (
                                            reader.NodeType == XmlNodeType.Element &&
                                            xmlReader.LocalName == "LegacyDN"
                                    ) {
                                        // Read moves from the LegacyDN start tag to its text node,
                                        // so Value is the entry's text; for example,
                                        // <LegacyDN>abc</LegacyDN> adds "abc".
                                        xmlReader.Read();
                                        string l = xmlReader.Value;
                                        list.Add(l);
                                    }
                                    // mpjoc is applied to the subtree reader after every node,
                                    // matched or not, before qrwkp is asked again.
                                    this.mpjoc(xmlReader);
                                }
                                // ufwav is replaced each time Mailboxes is met. A Mailboxes
                                // element with no LegacyDN entries yields an empty array rather
                                // than null, and a second Mailboxes element overwrites the first.
                                item.ufwav = list.ToArray();
                                break;
                            }
                        case "SearchArchiveOnly":
                            {
                                // A self-closing element has no text node, so the field and its
                                // flag keep whatever they held.
                                if (!reader.IsEmptyElement)
                                {
                                    // When the element has no content, this Read lands on the end
                                    // tag instead of a text node, and the conversion below then
                                    // throws FormatException.
                                    reader.Read();
                                    string value = reader.Value;
                                    // Convert.ToBoolean accepts True or False in any letter case,
                                    // with surrounding whitespace; texts such as "1", "0" or "yes"
                                    // throw FormatException.
                                    item.aqbjx = Convert.ToBoolean(value);
                                    // vkurf records that the value came from input, which tells an
                                    // explicit false apart from a field never set. It is assigned
                                    // only after the conversion succeeds.
                                    item.vkurf = true;
                                }
                                break;
                            }
                        default:
                            {
                                // Unlisted names go to the fallback reader together with the item,
                                // so the fallback acts on the same object.
                                this.unknownElementReader.frfzl(reader, item);
                                break;
                            }
                    }
                }
                // nkzhl is an instance member checked after each node; when it is set, mpjoc is
                // applied to the outer reader before tlkha decides whether to continue.
                if (this.nkzhl)
                {
                    this.mpjoc(reader);
                }
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// Fills an ozwgo. ActionType is converted through oiqlm.hfxwf, two booleans carry presence
    /// flags, Mailboxes becomes an array of String entry texts, and the remaining listed children
    /// are copied as plain text.
    /// </summary>
    internal class ovmhx : qcrqy<ozwgo>
    {
        // Fields
        private szlxy unknownElementReader;

        // Methods
        public static ovmhx hqptb(string elementName)
        {
            // Uses the same lookup-or-register pattern as the other factories, keyed by the given
            // element name and typed to ovmhx.
            ovmhx instance;
            if ((instance = ishkr.iscur<ovmhx>(elementName)) == null)
            {
                instance = new ovmhx(elementName);
                ishkr.tznpd(instance);
            }
            return instance;
        }

        public ovmhx(string elementName): base(elementName)
        {
            this.unknownElementReader = szlxy.lyuhc(null);
        }

        public override void mtkvd(XmlReader reader, ozwgo item)
        {
            // Uses the same start-up as the other readers: gzoxv decides whether mpjoc runs once
            // before the loop.
            bool flag = gzoxv(reader);
            if (flag)
            {
                this.mpjoc(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // ActionType has no presence flag beside it, so an absent or self-closing
                        // ActionType leaves rvedl at whatever the item already held.
                        case "ActionType":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string v3 = reader.Value;
                                    item.rvedl = oiqlm.hfxwf(v3);
                                }
                                break;
                            }
                        case "HoldId":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string text = reader.Value;
                                    // Text children such as HoldId, Query and Language are stored
                                    // exactly as the text node gives them, with no trimming or
                                    // validation.
                                    item.yhdsw = text;
                                }
                                break;
                            }
                        case "Query":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string v = reader.Value;
                                    item.ozjnw = v;
                                }
                                break;
                            }
                        case "Mailboxes":
                            {
                                // This is the same subtree walk as the Mailboxes case in rzrkw,
                                // but the entries are named String and the result goes to ovhan.
                                XmlReader xmlReader = reader.ReadSubtree();
                                List<string> list = new List<string>();
                                while (this.qrwkp(xmlReader))
                                {
                                    if (
                                            reader.NodeType == XmlNodeType.Element &&
                                            xmlReader.LocalName == "String"
                                    ) {
                                        xmlReader.Read();
                                        string v2 = xmlReader.Value;
                                        list.Add(v2);
                                    }
                                    this.mpjoc(xmlReader);
                                }
                                item.ovhan = list.ToArray();
                                break;
                            }
                        case "Language":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string d = reader.Value;
                                    item.xelfh = d;
                                }
                                break;
                            }
                        case "IncludeNonIndexableItems":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string v20 = reader.Value;
                                    // IncludeNonIndexableItems and Deduplication each set their
                                    // value and a matching presence flag (rtgyw, gfbbs); the flag
                                    // is set only if the conversion does not throw.
                                    item.bwabo = Convert.ToBoolean(v20);
                                    item.rtgyw = true;
                                }
                                break;
                            }
                        case "Deduplication":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string v4 = reader.Value;
                                    item.cxbaq = Convert.ToBoolean(v4);
                                    item.gfbbs = true;
                                }
                                break;
                            }
                        case "InPlaceHoldIdentity":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    item.fillw = value;
                                }
                                break;
                            }
                        case "ItemHoldPeriod":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string data = reader.Value;
                                    // ItemHoldPeriod is kept as text; no duration parsing happens
                                    // here.
                                    item.kfhym = data;
                                }
                                break;
                            }
                        default:
                            {
                                // Any other element or attribute name, including ones from other
                                // namespaces, is passed to the fallback reader.
                                this.unknownElementReader.frfzl(reader, item);
                                break;
                            }
                    }
                }
                if (this.nkzhl)
                {
                    this.mpjoc(reader);
                }
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// Fills an xlvyf from a single recognised child, HoldId, using an if/else instead of a switch;
    /// every other element or attribute goes to the fallback reader.
    /// </summary>
    internal class insja : qcrqy<xlvyf>
    {
        // Fields
        private szlxy unknownElementReader;

        // Methods
        public static insja geizv(string elementName)
        {
            insja instance;
            if ((instance = ishkr.iscur<insja>(elementName)) == null)
            {
                instance = new insja(elementName);
                ishkr.tznpd(instance);
            }
            return instance;
        }

        public insja(string elementName): base(elementName)
        {
            this.unknownElementReader = szlxy.lyuhc(null);
        }

        public override void mtkvd(XmlReader reader, xlvyf item)
        {
            bool flag = gzoxv(reader);
            if (flag)
            {
                this.mpjoc(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // If HoldId appears more than once, the last non-empty one wins, because each
                    // assignment overwrites cnxly.
                    if (reader.LocalName == "HoldId")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string value = reader.Value;
                            item.cnxly = value;
                        }
                    }
                    else
                    {
                        this.unknownElementReader.frfzl(reader, item);
                    }
                }
                if (this.nkzhl)
                {
                    this.mpjoc(reader);
                }
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// Fills an egaem from two flagged booleans, InPlaceHoldConfigurationOnly and
    /// ExpandGroupMembership, and from the SearchId text.
    /// </summary>
    internal class uuxzr : qcrqy<egaem>
    {
        // Fields
        private szlxy unknownElementReader;

        // Methods
        public static uuxzr hhioh(string elementName)
        {
            uuxzr instance;
            if ((instance = ishkr.iscur<uuxzr>(elementName)) == null)
            {
                instance = new uuxzr(elementName);
                ishkr.tznpd(instance);
            }
            return instance;
        }

        public uuxzr(string elementName): base(elementName)
        {
            this.unknownElementReader = szlxy.lyuhc(null);
        }

        public override void mtkvd(XmlReader reader, egaem item)
        {
            bool flag = gzoxv(reader);
            if (flag)
            {
                this.mpjoc(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "InPlaceHoldConfigurationOnly":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string v = reader.Value;
                                    // A text of "true" sets both ijldm and otrhg to true; a
                                    // self-closing element leaves both untouched.
                                    item.ijldm = Convert.ToBoolean(v);
                                    item.otrhg = true;
                                }
                                break;
                            }
                        case "ExpandGroupMembership":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    item.yhbyg = Convert.ToBoolean(value);
                                    item.whmrp = true;
                                }
                                break;
                            }
                        case "SearchId":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string v2 = reader.Value;
                                    // SearchId is copied as text with no presence flag.
                                    item.vnxwh = v2;
                                }
                                break;
                            }
                        default:
                            {
                                this.unknownElementReader.frfzl(reader, item);
                                break;
                            }
                    }
                }
                if (this.nkzhl)
                {
                    this.mpjoc(reader);
                }
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// Fills a narch. SearchQueries becomes an array of ogjbl built by a MailboxQuery reader, and
    /// PreviewItemResponseShape and SortBy are each parsed by their own reader on a subtree.
    /// ResultType, PageDirection, PageSize and Deduplication are converted from text, the last
    /// three with presence flags.
    /// </summary>
    internal class ooead : qcrqy<narch>
    {
        // Fields
        private szlxy unknownElementReader;
        /// <summary>
        /// Holds the reader most recently fetched for MailboxQuery entries; it is reassigned on
        /// every entry and stays null until the first one.
        /// </summary>
        private tnawq mailboxQueryReader;
        /// <summary>
        /// Set only when PreviewItemResponseShape is met, and null before that.
        /// </summary>
        private pnaqv previewShapeReader;
        /// <summary>
        /// Set only when SortBy is met, and null before that.
        /// </summary>
        private cysrc sortByReader;

        // Methods
        public static ooead ixxex(string elementName)
        {
            ooead instance;
            if ((instance = ishkr.iscur<ooead>(elementName)) == null)
            {
                instance = new ooead(elementName);
                ishkr.tznpd(instance);
            }
            return instance;
        }

        public ooead(string elementName): base(elementName)
        {
            // Only the fallback is built here; the three nested-object reader fields stay null
            // until mtkvd meets their elements.
            this.unknownElementReader = szlxy.lyuhc(null);
        }

        public override void mtkvd(XmlReader reader, narch item)
        {
            bool flag = gzoxv(reader);
            if (flag)
            {
                this.mpjoc(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "SearchQueries":
                            {
                                // Walks SearchQueries through a subtree reader and collects one
                                // ogjbl per MailboxQuery entry, in document order.
                                XmlReader xmlReader = reader.ReadSubtree();
                                List<ogjbl> list = new List<ogjbl>();
                                while (this.qrwkp(xmlReader))
                                {
                                    if (
                                            reader.NodeType == XmlNodeType.Element &&
                                            xmlReader.LocalName == "MailboxQuery"
                                    ) {
                                        // The reader is fetched from tnawq's factory by element
                                        // name on every entry and kept in the field, replacing the
                                        // previous one.
                                        this.mailboxQueryReader = tnawq.bpjtj("MailboxQuery");
                                        // A second, nested ReadSubtree scopes psqsz to this one
                                        // MailboxQuery, and the object it returns is appended to
                                        // the list.
                                        list.Add(this.mailboxQueryReader.psqsz(xmlReader.ReadSubtree()));

                                        // jkkwj receives the outer reader and the entry name after
                                        // psqsz has consumed the nested subtree, and before mpjoc
                                        // is applied to the SearchQueries subtree reader.
                                        this.jkkwj(reader, "MailboxQuery");
                                    }
                                    this.mpjoc(xmlReader);
                                }
                                // With no MailboxQuery entries, gfbuy becomes an empty array
                                // rather than null.
                                item.gfbuy = list.ToArray();
                                break;
                            }
                        case "ResultType":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    // medry.txjxc turns the text into the type of acasb;
                                    // ResultType has no presence flag.
                                    item.acasb = medry.txjxc(value);
                                }
                                break;
                            }
                        case "PreviewItemResponseShape":
                            {
                                // There is no entry loop here: the whole element is handed to the
                                // shape reader, and the value it returns is stored in udxth.
                                this.previewShapeReader = pnaqv.wxibs("PreviewItemResponseShape");
                                item.udxth = this.previewShapeReader.psqsz(reader.ReadSubtree());
                                // This keeps the same order as for MailboxQuery: the subtree is
                                // parsed first, then jkkwj is called with the outer reader and the
                                // element name.
                                this.jkkwj(reader, "PreviewItemResponseShape");
                                break;
                            }
                        case "SortBy":
                            {
                                // SortBy follows the same sequence of factory fetch, subtree parse
                                // and jkkwj, and stores its result in zxuqo.
                                this.sortByReader = cysrc.lfljp("SortBy");
                                item.zxuqo = this.sortByReader.psqsz(reader.ReadSubtree());
                                this.jkkwj(reader, "SortBy");
                                break;
                            }
                        case "Language":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string rrpmt = reader.Value;
                                    item.rrpmt = rrpmt;
                                }
                                break;
                            }
                        case "Deduplication":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string v3 = reader.Value;
                                    item.zylsc = Convert.ToBoolean(v3);
                                    item.hlccj = true;
                                }
                                break;
                            }
                        case "PageSize":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string v = reader.Value;
                                    // Convert.ToInt32 needs a whole decimal number in Int32 range.
                                    // For example, "50" gives 50, "50.5" throws FormatException
                                    // and "3000000000" throws OverflowException. dorhz is set only
                                    // after a successful conversion.
                                    item.gytir = Convert.ToInt32(v);
                                    item.dorhz = true;
                                }
                                break;
                            }
                        case "PageItemReference":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string data = reader.Value;
                                    // PageItemReference is kept as text, with no conversion.
                                    item.wvnij = data;
                                }
                                break;
                            }
                        case "PageDirection":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value2 = reader.Value;
                                    // gjoub.llkhw converts the direction text, and soqzi marks
                                    // that PageDirection was supplied.
                                    item.sdvej = gjoub.llkhw(value2);
                                    item.soqzi = true;
                                }
                                break;
                            }
                        default:
                            {
                                this.unknownElementReader.frfzl(reader, item);
                                break;
                            }
                    }
                }
                if (this.nkzhl)
                {
                    this.mpjoc(reader);
                }
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// Fills a bdbuh from one flagged boolean, ExpandGroupMembership, and from the SearchFilter
    /// text.
    /// </summary>
    internal class cbcxh : qcrqy<bdbuh>
    {
        // Fields
        private szlxy unknownElementReader;

        // Methods
        public static cbcxh tifzv(string elementName)
        {
            cbcxh instance;
            if ((instance = ishkr.iscur<cbcxh>(elementName)) == null)
            {
                instance = new cbcxh(elementName);
                ishkr.tznpd(instance);
            }
            return instance;
        }

        public cbcxh(string elementName): base(elementName)
        {
            this.unknownElementReader = szlxy.lyuhc(null);
        }

        public override void mtkvd(XmlReader reader, bdbuh item)
        {
            bool flag = gzoxv(reader);
            if (flag)
            {
                this.mpjoc(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ExpandGroupMembership":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    item.xlrcu = Convert.ToBoolean(value);
                                    item.rxiqi = true;
                                }
                                break;
                            }
                        case "SearchFilter":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string v = reader.Value;
                                    // SearchFilter is stored as the raw text node; the filter
                                    // itself is not parsed here.
                                    item.civzr = v;
                                }
                                break;
                            }
                        default:
                            {
                                this.unknownElementReader.frfzl(reader, item);
                                break;
                            }
                    }
                }
                if (this.nkzhl)
                {
                    this.mpjoc(reader);
                }
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// Fills an xdgdh. UserMailbox entries become tmdvu objects through a nested reader, Keywords,
    /// Senders and Recipients become string arrays, and MessageTypes becomes an array of converted
    /// values. FromDate and ToDate are flagged dates, and three booleans carry presence flags.
    /// </summary>
    internal class qngzf : qcrqy<xdgdh>
    {
        // Fields
        private szlxy unknownElementReader;
        /// <summary>
        /// Reassigned from crfaa's factory for every UserMailbox entry, and null until the first
        /// one.
        /// </summary>
        private crfaa userMailboxReader;

        // Methods
        public static qngzf kiiuw(string elementName)
        {
            qngzf instance;
            if ((instance = ishkr.iscur<qngzf>(elementName)) == null)
            {
                instance = new qngzf(elementName);
                ishkr.tznpd(instance);
            }
            return instance;
        }

        public qngzf(string elementName): base(elementName)
        {
            this.unknownElementReader = szlxy.lyuhc(null);
        }

        public override void mtkvd(XmlReader reader, xdgdh item)
        {
            bool flag = gzoxv(reader);
            if (flag)
            {
                this.mpjoc(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Mailboxes":
                            {
                                XmlReader xmlReader = reader.ReadSubtree();
                                List<tmdvu> list = new List<tmdvu>();
                                while (this.qrwkp(xmlReader))
                                {
                                    if (
                                            reader.NodeType == XmlNodeType.Element &&
                                            xmlReader.LocalName == "UserMailbox"
                                    ) {
                                        this.userMailboxReader = crfaa.kxwka("UserMailbox");
                                        // Each UserMailbox is parsed on its own nested subtree,
                                        // and the resulting tmdvu is appended in document order.
                                        list.Add(this.userMailboxReader.psqsz(xmlReader.ReadSubtree()));

                                        // As in the other nested cases, jkkwj is called on the
                                        // outer reader after the entry is parsed, then mpjoc on
                                        // the Mailboxes subtree reader.
                                        this.jkkwj(reader, "UserMailbox");
                                    }
                                    this.mpjoc(xmlReader);
                                }
                                item.ieynv = list.ToArray();
                                break;
                            }
                        case "Keywords":
                            {
                                // Keywords reuses the subtree pattern with String entries. Each
                                // case declares its own xmlReader and list inside its braces, so
                                // the names do not clash.
                                XmlReader xmlReader = reader.ReadSubtree();
                                List<string> list = new List<string>();
                                while (this.qrwkp(xmlReader))
                                {
                                    if (
                                            reader.NodeType == XmlNodeType.Element &&
                                            xmlReader.LocalName == "String"
                                    ) {
                                        xmlReader.Read();
                                        string keyword = xmlReader.Value;
                                        list.Add(keyword);
                                    }
                                    this.mpjoc(xmlReader);
                                }
                                item.depnh = list.ToArray();
                                break;
                            }
                        case "Language":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    item.hhjuj = value;
                                }
                                break;
                            }
                        case "Senders":
                            {
                                // Senders and Recipients both collect SmtpAddress entries, but
                                // into separate arrays, quogd and ovtma.
                                XmlReader xmlReader = reader.ReadSubtree();
                                List<string> list = new List<string>();
                                while (this.qrwkp(xmlReader))
                                {
                                    if (
                                            reader.NodeType == XmlNodeType.Element &&
                                            xmlReader.LocalName == "SmtpAddress"
                                    ) {
                                        xmlReader.Read();
                                        string v2 = xmlReader.Value;
                                        list.Add(v2);
                                    }
                                    this.mpjoc(xmlReader);
                                }
                                item.quogd = list.ToArray();
                                break;
                            }
                        case "Recipients":
                            {
                                XmlReader xmlReader = reader.ReadSubtree();
                                List<string> list = new List<string>();
                                while (this.qrwkp(xmlReader))
                                {
                                    if (
                                            reader.NodeType == XmlNodeType.Element &&
                                            xmlReader.LocalName == "SmtpAddress"
                                    ) {
                                        xmlReader.Read();
                                        string v3 = xmlReader.Value;
                                        list.Add(v3);
                                    }
                                    this.mpjoc(xmlReader);
                                }
                                item.ovtma = list.ToArray();
                                break;
                            }
                        case "FromDate":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string d = reader.Value;
                                    // Convert.ToDateTime parses with the current culture, so the
                                    // same text can give different results under different culture
                                    // settings, and a text with a UTC designator comes back as
                                    // local time. ovogk is set only when parsing succeeds.
                                    item.pnnas = Convert.ToDateTime(d);
                                    item.ovogk = true;
                                }
                                break;
                            }
                        case "ToDate":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string v = reader.Value;
                                    item.xbwjb = Convert.ToDateTime(v);
                                    item.dvvmz = true;
                                }
                                break;
                            }
                        case "MessageTypes":
                            {
                                XmlReader xmlReader = reader.ReadSubtree();
                                List<xkdkt> list = new List<xkdkt>();
                                while (this.qrwkp(xmlReader))
                                {
                                    if (
                                            reader.NodeType == XmlNodeType.Element &&
                                            xmlReader.LocalName == "SearchItemKind"
                                    ) {
                                        xmlReader.Read();
                                        string text = xmlReader.Value;
                                        // Each SearchItemKind text is converted by fyqsz.gbpul
                                        // before it is added, so bagwq holds converted values
                                        // rather than strings.
                                        list.Add(fyqsz.gbpul(text));
                                    }
                                    this.mpjoc(xmlReader);
                                }
                                item.bagwq = list.ToArray();
                                break;
                            }
                        case "SearchDumpster":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string v6 = reader.Value;
                                    // SearchDumpster, IncludePersonalArchive and
                                    // IncludeUnsearchableItems each pair a boolean with its own
                                    // presence flag (nnjvh, mdlcy, btdlx).
                                    item.tjpda = Convert.ToBoolean(v6);
                                    item.nnjvh = true;
                                }
                                break;
                            }
                        case "IncludePersonalArchive":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string v7 = reader.Value;
                                    item.kthky = Convert.ToBoolean(v7);
                                    item.mdlcy = true;
                                }
                                break;
                            }
                        case "IncludeUnsearchableItems":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string v9 = reader.Value;
                                    item.ronia = Convert.ToBoolean(v9);
                                    item.btdlx = true;
                                }
                                break;
                            }
                        default:
                            {
                                // Names not listed above, including attributes on the xdgdh
                                // element, are passed with the item to the fallback reader.
                                this.unknownElementReader.frfzl(reader, item);
                                break;
                            }
                    }
                }
                if (this.nkzhl)
                {
                    this.mpjoc(reader);
                }
            }
            while (this.tlkha(reader));
        }
    }
}
