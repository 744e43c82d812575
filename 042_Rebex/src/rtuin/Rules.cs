/*
 * Reads XML rule definitions into objects through a tree of element readers. vxpre reads one
 * rule's top-level elements and passes its Conditions, Exceptions and Actions subtrees to nested
 * readers. xulyz reads one condition set and in turn passes Address, WithinDateRange and
 * WithinSizeRange subtrees to bysvl, mzija and atqqb. Every reader is obtained through a static
 * factory that looks it up in tjugs by element name and creates and registers it on a miss. Every
 * pnnag follows the same loop: an optional first kauyc step, dispatch on the element's local name,
 * an optional kauyc step while tmjpg is set, and xjgse deciding whether to continue.
 */
using System;

using Rebex.Net;
using Rebex.Mail;
using System.Xml;

namespace rtuin
{
/// <summary>
/// Reader for a single rule element; it fills a fuuah from the named child elements and delegates
/// the three nested collections to other readers.
/// </summary>
internal class vxpre : dlzjm<fuuah>
{
    /// <summary>
    /// Holds the xulyz obtained most recently; the Conditions and Exceptions cases both assign it,
    /// so after a parse it refers to whichever of the two came last.
    /// </summary>
    private xulyz conditionsSerializer;
    /// <summary>
    /// Set from the cache each time an Actions element is met; it is only read in the statement
    /// right after that assignment.
    /// </summary>
    private yqsqi actionsSerializer;

    /// <summary>
    /// Lookup-or-create factory: the first call for a given name builds the reader and registers it
    /// in tjugs, and later calls with the same name get that registered instance back instead of a
    /// new one.
    /// </summary>
    public static vxpre pnjno(string p0)
    {
        // A null result means no reader is registered yet under this element name.
        vxpre instance = tjugs.dcvcu<vxpre>(p0);
        if ((instance == null))
        {
            instance = new vxpre(p0);
            // Registering here is what lets the next pnjno call with this name find the instance
            // in the lookup above.
            tjugs.bxkbt(instance);
        }
        return instance;
    }
    
    /// <summary>
    /// The element name is passed unchanged to the dlzjm base; the factories use the same string as
    /// their lookup key.
    /// </summary>
    public vxpre(string elementName) : 
            base(elementName)
    {
    }
    
    /// <summary>
    /// Fills p1 from the children of the element p0 is on, in document order; unrecognised names
    /// are skipped, and a repeated name overwrites the value stored earlier.
    /// </summary>
    public override void pnnag(System.Xml.XmlReader p0, fuuah p1)
    {
        // Only when lbfyj returns true is kauyc applied before the first name check; otherwise the
        // loop starts at the reader's current node.
        bool moveFirst = this.lbfyj(p0);
        if (moveFirst)
        {
            this.kauyc(p0);
        }
        // Leaves at the first node that is neither an element nor an attribute, so text,
        // whitespace or an end tag in that position ends the parse.
        while (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                    || (p0.NodeType == System.Xml.XmlNodeType.Attribute)))
        {
            string name;
            if (((name = p0.LocalName) != null))
            {
                // The name-to-index map is a static in rjkkm that is built on first use and then
                // shared by every vxpre; its capacity of 9 matches the nine names added.
                if ((rjkkm.fzaoe == null))
                {
                    System.Collections.Generic.Dictionary<string, int> map = new System.Collections.Generic.Dictionary<string, int>(9);
                    map.Add("RuleId", 0);
                    map.Add("DisplayName", 1);
                    map.Add("Priority", 2);
                    map.Add("IsEnabled", 3);
                    map.Add("IsNotSupported", 4);
                    map.Add("IsInError", 5);
                    map.Add("Conditions", 6);
                    map.Add("Exceptions", 7);
                    map.Add("Actions", 8);
                    rjkkm.fzaoe = map;
                }
                int index;
                // Uses the default string comparer, so the match is case-sensitive: "ruleid" is
                // not found and nothing is assigned for it.
                if (rjkkm.fzaoe.TryGetValue(name, out index))
                {
                    switch (index)
                    {
                        case 0:
                            // A self-closing element such as <RuleId/> has no text node, so the
                            // field keeps its previous value.
                            if (p0.IsEmptyElement)
                            {
                                break;
                            }
                            // Read moves onto the child text node, whose Value is the element's
                            // content. An element written with open and close tags and nothing
                            // between them instead lands on the end tag, whose Value is empty.
                            p0.Read();
                            string ruleId = p0.Value;
                            // RuleId, DisplayName, Priority and IsEnabled have no companion flag;
                            // only the value itself shows that they were present.
                            p1.whpzm = ruleId;
                            break;
                        case 1:
                            if (p0.IsEmptyElement)
                            {
                                break;
                            }
                            p0.Read();
                            string displayName = p0.Value;
                            p1.oxwio = displayName;
                            break;
                        case 2:
                            if (p0.IsEmptyElement)
                            {
                                break;
                            }
                            p0.Read();
                            string priority = p0.Value;
                            // Parsed with the current culture, so "5" gives 5. Text that is not a
                            // number throws FormatException, and a value such as "2147483648"
                            // throws OverflowException.
                            p1.yyiuo = System.Convert.ToInt32(priority);
                            break;
                        case 3:
                            if (p0.IsEmptyElement)
                            {
                                break;
                            }
                            p0.Read();
                            string isEnabled = p0.Value;
                            // Convert.ToBoolean accepts "true" or "false" in any letter case, with
                            // surrounding whitespace. "1" or empty text throws FormatException.
                            p1.fucyf = System.Convert.ToBoolean(isEnabled);
                            break;
                        case 4:
                            if (p0.IsEmptyElement)
                            {
                                break;
                            }
                            p0.Read();
                            string isNotSupported = p0.Value;
                            p1.qakgw = System.Convert.ToBoolean(isNotSupported);
                            // hjqmu is set to true only on this path, so it records that an
                            // IsNotSupported value was actually read and not left at its default.
                            p1.hjqmu = true;
                            break;
                        case 5:
                            if (p0.IsEmptyElement)
                            {
                                break;
                            }
                            p0.Read();
                            string isInError = p0.Value;
                            p1.ghqna = System.Convert.ToBoolean(isInError);
                            // As with IsNotSupported, linha marks that ghqna holds a parsed value.
                            p1.linha = true;
                            break;
                        case 6:
                            // The subtree reader is passed to wfwje, which builds the condition
                            // set, and only afterwards is bhzob called on the outer reader.
                            // XmlReader requires that the parent reader not be moved while a
                            // reader from ReadSubtree is still in use, so this order must stay.
                            this.conditionsSerializer = xulyz.egqio("Conditions");
                            p1.jgdnp = this.conditionsSerializer.wfwje(p0.ReadSubtree());
                            this.bhzob(p0, "Conditions");
                            break;
                        case 7:
                            // Exceptions uses the same condition reader type as Conditions,
                            // registered under its own element name; the result goes to tkufc, not
                            // jgdnp.
                            this.conditionsSerializer = xulyz.egqio("Exceptions");
                            p1.tkufc = this.conditionsSerializer.wfwje(p0.ReadSubtree());
                            this.bhzob(p0, "Exceptions");
                            break;
                        case 8:
                            // Actions follow the same subtree-then-bhzob order, with a yqsqi
                            // registered under "Actions" that produces zlnmi.
                            this.actionsSerializer = yqsqi.igxvw("Actions");
                            p1.zlnmi = this.actionsSerializer.wfwje(p0.ReadSubtree());
                            this.bhzob(p0, "Actions");
                            break;
                    }
                }
            }
            // tmjpg controls whether kauyc is applied to the reader after each child element,
            // before xjgse is consulted.
            if (this.tmjpg)
            {
                this.kauyc(p0);
            }
            // A false result from xjgse ends the parse immediately, even if more elements follow.
            if (!(this.xjgse(p0)))
            {
                return;
            }
        }
        return;
    }
}

/// <summary>
/// Reader for a condition set; it fills a faowt from up to 34 named children, which are string
/// lists, address lists, flagged scalar values and two nested ranges.
/// </summary>
internal class xulyz : dlzjm<faowt>
{
    /// <summary>
    /// Overwritten from the cache for each Address element in either the FromAddresses or the
    /// SentToAddresses list.
    /// </summary>
    private bysvl addressSerializer;
    /// <summary>
    /// Set only when a WithinDateRange element is met.
    /// </summary>
    private mzija dateRangeSerializer;
    /// <summary>
    /// Set only when a WithinSizeRange element is met.
    /// </summary>
    private atqqb sizeRangeSerializer;

    /// <summary>
    /// Same lookup-or-create pattern as pnjno, keyed by element name, so "Conditions" and
    /// "Exceptions" each keep their own registered instance.
    /// </summary>
    public static xulyz egqio(string p0)
    {
        xulyz instance = tjugs.dcvcu<xulyz>(p0);
        if ((instance == null))
        {
            instance = new xulyz(p0);
            tjugs.bxkbt(instance);
        }
        return instance;
    }
    
    public xulyz(string elementName) : 
            base(elementName)
    {
    }
    
    /// <summary>
    /// Same loop shape as the rule reader. Each recognised child either sets a field directly or
    /// assigns an array built from its children.
    /// </summary>
    public override void pnnag(System.Xml.XmlReader p0, faowt p1)
    {
        bool moveFirst = this.lbfyj(p0);
        if (moveFirst)
        {
            this.kauyc(p0);
        }
        while (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                    || (p0.NodeType == System.Xml.XmlNodeType.Attribute)))
        {
            string name;
            if (((name = p0.LocalName) != null))
            {
                if ((rjkkm.iyvhq == null))
                {
                    // A separate static map from the rule reader's, built lazily in rjkkm.iyvhq
                    // with 34 entries. The indices 0 to 33 must keep matching the case labels
                    // below.
                    System.Collections.Generic.Dictionary<string, int> map = new System.Collections.Generic.Dictionary<string, int>(34);
                    map.Add("Categories", 0);
                    map.Add("ContainsBodyStrings", 1);
                    map.Add("ContainsHeaderStrings", 2);
                    map.Add("ContainsRecipientStrings", 3);
                    map.Add("ContainsSenderStrings", 4);
                    map.Add("ContainsSubjectOrBodyStrings", 5);
                    map.Add("ContainsSubjectStrings", 6);
                    map.Add("FlaggedForAction", 7);
                    map.Add("FromAddresses", 8);
                    map.Add("FromConnectedAccounts", 9);
                    map.Add("HasAttachments", 10);
                    map.Add("Importance", 11);
                    map.Add("IsApprovalRequest", 12);
                    map.Add("IsAutomaticForward", 13);
                    map.Add("IsAutomaticReply", 14);
                    map.Add("IsEncrypted", 15);
                    map.Add("IsMeetingRequest", 16);
                    map.Add("IsMeetingResponse", 17);
                    map.Add("IsNDR", 18);
                    map.Add("IsPermissionControlled", 19);
                    map.Add("IsReadReceipt", 20);
                    map.Add("IsSigned", 21);
                    map.Add("IsVoicemail", 22);
                    map.Add("ItemClasses", 23);
                    map.Add("MessageClassifications", 24);
                    map.Add("NotSentToMe", 25);
                    map.Add("SentCcMe", 26);
                    map.Add("SentOnlyToMe", 27);
                    map.Add("SentToAddresses", 28);
                    map.Add("SentToMe", 29);
                    map.Add("SentToOrCcMe", 30);
                    map.Add("Sensitivity", 31);
                    map.Add("WithinDateRange", 32);
                    map.Add("WithinSizeRange", 33);
                    rjkkm.iyvhq = map;
                }
                int index;
                if (rjkkm.iyvhq.TryGetValue(name, out index))
                {
                    switch (index)
                    {
                        case 0:
                            // Pattern for every string list: walk the list's subtree with rzhry,
                            // collect the text of each String child in document order, ignore
                            // children with other names, and call kauyc on the sub-reader each
                            // pass.
                            var categoriesReader = p0.ReadSubtree();
                            var categories = new System.Collections.Generic.List<string>();
                            while (this.rzhry(categoriesReader))
                            {
                                if (p0.NodeType == XmlNodeType.Element)
                                {
                                    switch (categoriesReader.LocalName)
                                    {
                                        case "String":
                                            categoriesReader.Read();
                                            string category = categoriesReader.Value;
                                            categories.Add(category);
                                            break;
                                    }
                                }
                                this.kauyc(categoriesReader);
                            }
                            // A list with no String children still produces an empty array, not
                            // null. Duplicate strings are kept as they appear.
                            p1.mnyfo = categories.ToArray();
                            break;
                        case 1:
                            // Same string-list pattern as Categories, stored in tbyax.
                            var bodyReader = p0.ReadSubtree();
                            var bodyStrings = new System.Collections.Generic.List<string>();
                            while (this.rzhry(bodyReader))
                            {
                                if (p0.NodeType == XmlNodeType.Element)
                                {
                                    switch (bodyReader.LocalName)
                                    {
                                        case "String":
                                            bodyReader.Read();
                                            string bodyString = bodyReader.Value;
                                            bodyStrings.Add(bodyString);
                                            break;
                                    }
                                }
                                this.kauyc(bodyReader);
                            }
                            p1.tbyax = bodyStrings.ToArray();
                            break;
                        case 2:
                            // Same string-list pattern, stored in uhimp.
                            var headerReader = p0.ReadSubtree();
                            var headerStrings = new System.Collections.Generic.List<string>();
                            while (this.rzhry(headerReader))
                            {
                                if (p0.NodeType == XmlNodeType.Element)
                                {
                                    switch (headerReader.LocalName)
                                    {
                                        case "String":
                                            headerReader.Read();
                                            string headerString = headerReader.Value;
                                            headerStrings.Add(headerString);
                                            break;
                                    }
                                }
                                this.kauyc(headerReader);
                            }
                            p1.uhimp = headerStrings.ToArray();
                            break;
                        case 3:
                            // Same string-list pattern, stored in roqfp.
                            var recipientReader = p0.ReadSubtree();
                            var recipientStrings = new System.Collections.Generic.List<string>();
                            while (this.rzhry(recipientReader))
                            {
                                if (p0.NodeType == XmlNodeType.Element)
                                {
                                    switch (recipientReader.LocalName)
                                    {
                                        case "String":
                                            recipientReader.Read();
                                            string recipientString = recipientReader.Value;
                                            recipientStrings.Add(recipientString);
                                            break;
                                    }
                                }
                                this.kauyc(recipientReader);
                            }
                            p1.roqfp = recipientStrings.ToArray();
                            break;
                        case 4:
                            // Same string-list pattern, stored in hcfxk.
                            var senderReader = p0.ReadSubtree();
                            var senderStrings = new System.Collections.Generic.List<string>();
                            while (this.rzhry(senderReader))
                            {
                                if (p0.NodeType == XmlNodeType.Element)
                                {
                                    switch (senderReader.LocalName)
                                    {
                                        case "String":
                                            senderReader.Read();
                                            string senderString = senderReader.Value;
                                            senderStrings.Add(senderString);
                                            break;
                                    }
                                }
                                this.kauyc(senderReader);
                            }
                            p1.hcfxk = senderStrings.ToArray();
                            break;
                        case 5:
                            // Same string-list pattern, stored in qvjkx.
                            var subjectOrBodyReader = p0.ReadSubtree();
                            var subjectOrBodyStrings = new System.Collections.Generic.List<string>();
                            while (this.rzhry(subjectOrBodyReader))
                            {
                                if (p0.NodeType == XmlNodeType.Element)
                                {
                                    switch (subjectOrBodyReader.LocalName)
                                    {
                                        case "String":
                                            subjectOrBodyReader.Read();
                                            string subjectOrBodyString = subjectOrBodyReader.Value;
                                            subjectOrBodyStrings.Add(subjectOrBodyString);
                                            break;
                                    }
                                }
                                this.kauyc(subjectOrBodyReader);
                            }
                            p1.qvjkx = subjectOrBodyStrings.ToArray();
                            break;
                        case 6:
                            // Same string-list pattern, stored in lfinr.
                            var subjectReader = p0.ReadSubtree();
                            var subjectStrings = new System.Collections.Generic.List<string>();
                            while (this.rzhry(subjectReader))
                            {
                                if (p0.NodeType == XmlNodeType.Element)
                                {
                                    switch (subjectReader.LocalName)
                                    {
                                        case "String":
                                            subjectReader.Read();
                                            string subjectString = subjectReader.Value;
                                            subjectStrings.Add(subjectString);
                                            break;
                                    }
                                }
                                this.kauyc(subjectReader);
                            }
                            p1.lfinr = subjectStrings.ToArray();
                            break;
                        case 7:
                            if (p0.IsEmptyElement)
                            {
                                break;
                            }
                            p0.Read();
                            string flaggedForAction = p0.Value;
                            // The text is converted by apnan.oyoct, and denak records that a value
                            // was read. A self-closing element sets neither.
                            p1.bgrjd = apnan.oyoct(flaggedForAction);
                            p1.denak = true;
                            break;
                        case 8:
                            // Builds one ewjhr per Address child by passing that child's subtree
                            // to the cached bysvl. Children with other names add nothing to the
                            // list.
                            var fromReader = p0.ReadSubtree();
                            var fromAddresses = new System.Collections.Generic.List<ewjhr>();
                            while (this.rzhry(fromReader))
                            {
                                if (p0.NodeType == XmlNodeType.Element)
                                {
                                    switch (fromReader.LocalName)
                                    {
                                        case "Address":
                                            // The factory returns the registered "Address" reader
                                            // after the first call, so repeated Address elements
                                            // reuse one instance.
                                            this.addressSerializer = bysvl.aqfky("Address");
                                            fromAddresses.Add(this.addressSerializer.wfwje(fromReader.ReadSubtree()));
                                            this.bhzob(p0, "Address");
                                            break;
                                    }
                                }
                                this.kauyc(fromReader);
                            }
                            p1.pqziq = fromAddresses.ToArray();
                            break;
                        case 9:
                            // Same string-list pattern, stored in kjblr.
                            var accountsReader = p0.ReadSubtree();
                            var accounts = new System.Collections.Generic.List<string>();
                            while (this.rzhry(accountsReader))
                            {
                                if (p0.NodeType == XmlNodeType.Element)
                                {
                                    switch (accountsReader.LocalName)
                                    {
                                        case "String":
                                            accountsReader.Read();
                                            string account = accountsReader.Value;
                                            accounts.Add(account);
                                            break;
                                    }
                                }
                                this.kauyc(accountsReader);
                            }
                            p1.kjblr = accounts.ToArray();
                            break;
                        case 10:
                            if (p0.IsEmptyElement)
                            {
                                break;
                            }
                            p0.Read();
                            string hasAttachments = p0.Value;
                            // From here on, each boolean condition is stored as a value plus a
                            // flag that becomes true only when text was read; here xnucu holds the
                            // value and tqupa is the flag.
                            p1.xnucu = System.Convert.ToBoolean(hasAttachments);
                            p1.tqupa = true;
                            break;
                        case 11:
                            if (p0.IsEmptyElement)
                            {
                                break;
                            }
                            p0.Read();
                            string importance = p0.Value;
                            // Converted by jimbq.cbsld, with qzcaq as its flag.
                            p1.awvob = jimbq.cbsld(importance);
                            p1.qzcaq = true;
                            break;
                        case 12:
                            if (p0.IsEmptyElement)
                            {
                                break;
                            }
                            p0.Read();
                            string isApprovalRequest = p0.Value;
                            // Same boolean-and-flag pairing as HasAttachments, stored in yfejd and
                            // eiwsr. The cases up to IsVoicemail repeat it with their own field
                            // pairs.
                            p1.yfejd = System.Convert.ToBoolean(isApprovalRequest);
                            p1.eiwsr = true;
                            break;
                        case 13:
                            if (p0.IsEmptyElement)
                            {
                                break;
                            }
                            p0.Read();
                            string isAutomaticForward = p0.Value;
                            p1.cuyql = System.Convert.ToBoolean(isAutomaticForward);
                            p1.lxpmp = true;
                            break;
                        case 14:
                            if (p0.IsEmptyElement)
                            {
                                break;
                            }
                            p0.Read();
                            string isAutomaticReply = p0.Value;
                            p1.hexfc = System.Convert.ToBoolean(isAutomaticReply);
                            p1.iueng = true;
                            break;
                        case 15:
                            if (p0.IsEmptyElement)
                            {
                                break;
                            }
                            p0.Read();
                            string isEncrypted = p0.Value;
                            p1.dyzyk = System.Convert.ToBoolean(isEncrypted);
                            p1.nzhus = true;
                            break;
                        case 16:
                            if (p0.IsEmptyElement)
                            {
                                break;
                            }
                            p0.Read();
                            string isMeetingRequest = p0.Value;
                            p1.nfgex = System.Convert.ToBoolean(isMeetingRequest);
                            p1.uwntb = true;
                            break;
                        case 17:
                            if (p0.IsEmptyElement)
                            {
                                break;
                            }
                            p0.Read();
                            string isMeetingResponse = p0.Value;
                            p1.uaulb = System.Convert.ToBoolean(isMeetingResponse);
                            p1.gbzqi = true;
                            break;
                        case 18:
                            if (p0.IsEmptyElement)
                            {
                                break;
                            }
                            p0.Read();
                            string isNdr = p0.Value;
                            // With text "False" this stores mbtub = false and surik = true, which
                            // differs from a self-closing IsNDR where surik stays as it was.
                            p1.mbtub = System.Convert.ToBoolean(isNdr);
                            p1.surik = true;
                            break;
                        case 19:
                            if (p0.IsEmptyElement)
                            {
                                break;
                            }
                            p0.Read();
                            string isPermissionControlled = p0.Value;
                            p1.airaz = System.Convert.ToBoolean(isPermissionControlled);
                            p1.yttpl = true;
                            break;
                        case 20:
                            if (p0.IsEmptyElement)
                            {
                                break;
                            }
                            p0.Read();
                            string isReadReceipt = p0.Value;
                            p1.formm = System.Convert.ToBoolean(isReadReceipt);
                            p1.eejel = true;
                            break;
                        case 21:
                            if (p0.IsEmptyElement)
                            {
                                break;
                            }
                            p0.Read();
                            string isSigned = p0.Value;
                            p1.hyfaf = System.Convert.ToBoolean(isSigned);
                            p1.nqhfp = true;
                            break;
                        case 22:
                            if (p0.IsEmptyElement)
                            {
                                break;
                            }
                            p0.Read();
                            string isVoicemail = p0.Value;
                            p1.vvssf = System.Convert.ToBoolean(isVoicemail);
                            p1.dgute = true;
                            break;
                        case 23:
                            // Same string-list pattern, stored in hbymw.
                            var itemClassesReader = p0.ReadSubtree();
                            var itemClasses = new System.Collections.Generic.List<string>();
                            while (this.rzhry(itemClassesReader))
                            {
                                if (p0.NodeType == XmlNodeType.Element)
                                {
                                    switch (itemClassesReader.LocalName)
                                    {
                                        case "String":
                                            itemClassesReader.Read();
                                            string itemClass = itemClassesReader.Value;
                                            itemClasses.Add(itemClass);
                                            break;
                                    }
                                }
                                this.kauyc(itemClassesReader);
                            }
                            p1.hbymw = itemClasses.ToArray();
                            break;
                        case 24:
                            // Same string-list pattern, stored in jkgzw.
                            var classificationsReader = p0.ReadSubtree();
                            var classifications = new System.Collections.Generic.List<string>();
                            while (this.rzhry(classificationsReader))
                            {
                                if (p0.NodeType == XmlNodeType.Element)
                                {
                                    switch (classificationsReader.LocalName)
                                    {
                                        case "String":
                                            classificationsReader.Read();
                                            string classification = classificationsReader.Value;
                                            classifications.Add(classification);
                                            break;
                                    }
                                }
                                this.kauyc(classificationsReader);
                            }
                            p1.jkgzw = classifications.ToArray();
                            break;
                        case 25:
                            if (p0.IsEmptyElement)
                            {
                                break;
                            }
                            p0.Read();
                            string notSentToMe = p0.Value;
                            // The same boolean-and-flag pairing continues for NotSentToMe,
                            // SentCcMe and SentOnlyToMe.
                            p1.ghzrk = System.Convert.ToBoolean(notSentToMe);
                            p1.ionwo = true;
                            break;
                        case 26:
                            if (p0.IsEmptyElement)
                            {
                                break;
                            }
                            p0.Read();
                            string sentCcMe = p0.Value;
                            p1.gwcrm = System.Convert.ToBoolean(sentCcMe);
                            p1.yduys = true;
                            break;
                        case 27:
                            if (p0.IsEmptyElement)
                            {
                                break;
                            }
                            p0.Read();
                            string sentOnlyToMe = p0.Value;
                            p1.tidza = System.Convert.ToBoolean(sentOnlyToMe);
                            p1.ywksw = true;
                            break;
                        case 28:
                            // Same address-list pattern as FromAddresses, stored in nxelc.
                            var sentToReader = p0.ReadSubtree();
                            var sentToAddresses = new System.Collections.Generic.List<ewjhr>();
                            while (this.rzhry(sentToReader))
                            {
                                if (p0.NodeType == XmlNodeType.Element)
                                {
                                    switch (sentToReader.LocalName)
                                    {
                                        case "Address":
                                            this.addressSerializer = bysvl.aqfky("Address");
                                            sentToAddresses.Add(this.addressSerializer.wfwje(sentToReader.ReadSubtree()));
                                            this.bhzob(p0, "Address");
                                            break;
                                    }
                                }
                                this.kauyc(sentToReader);
                            }
                            p1.nxelc = sentToAddresses.ToArray();
                            break;
                        case 29:
                            if (p0.IsEmptyElement)
                            {
                                break;
                            }
                            p0.Read();
                            string sentToMe = p0.Value;
                            // SentToMe and SentToOrCcMe use the boolean-and-flag pairing as well.
                            p1.bikeg = System.Convert.ToBoolean(sentToMe);
                            p1.berva = true;
                            break;
                        case 30:
                            if (p0.IsEmptyElement)
                            {
                                break;
                            }
                            p0.Read();
                            string sentToOrCcMe = p0.Value;
                            p1.bdyxy = System.Convert.ToBoolean(sentToOrCcMe);
                            p1.govyo = true;
                            break;
                        case 31:
                            if (p0.IsEmptyElement)
                            {
                                break;
                            }
                            p0.Read();
                            string sensitivity = p0.Value;
                            // Converted by mmtsy.ggrie, with wkcpt as its flag.
                            p1.dmrtg = mmtsy.ggrie(sensitivity);
                            p1.wkcpt = true;
                            break;
                        case 32:
                            // The date range is read through a subtree by the cached mzija, and
                            // bhzob runs on the outer reader only after wfwje has finished with
                            // it.
                            this.dateRangeSerializer = mzija.jgujl("WithinDateRange");
                            p1.xbfol = this.dateRangeSerializer.wfwje(p0.ReadSubtree());
                            this.bhzob(p0, "WithinDateRange");
                            break;
                        case 33:
                            // The size range uses the same subtree-then-bhzob order with the
                            // cached atqqb, and its result goes to hmnxk.
                            this.sizeRangeSerializer = atqqb.pvfkz("WithinSizeRange");
                            p1.hmnxk = this.sizeRangeSerializer.wfwje(p0.ReadSubtree());
                            this.bhzob(p0, "WithinSizeRange");
                            break;
                    }
                }
            }
            if (this.tmjpg)
            {
                this.kauyc(p0);
            }
            if (!(this.xjgse(p0)))
            {
                return;
            }
        }
        return;
    }
}

/// <summary>
/// Reader for a date range element; it fills a jhqid with an optional start and an optional end.
/// </summary>
internal class mzija : dlzjm<jhqid>
{

    /// <summary>
    /// Same lookup-or-create factory, keyed by element name.
    /// </summary>
    public static mzija jgujl(string p0)
    {
        mzija instance = tjugs.dcvcu<mzija>(p0);
        if ((instance == null))
        {
            instance = new mzija(p0);
            tjugs.bxkbt(instance);
        }
        return instance;
    }
    
    public mzija(string elementName) : 
            base(elementName)
    {
    }
    
    /// <summary>
    /// With only two names, this reader switches on the string directly and has no lookup map;
    /// other names are skipped.
    /// </summary>
    public override void pnnag(System.Xml.XmlReader p0, jhqid p1)
    {
        bool moveFirst = this.lbfyj(p0);
        if (moveFirst)
        {
            this.kauyc(p0);
        }
        while (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                    || (p0.NodeType == System.Xml.XmlNodeType.Attribute)))
        {
            string name;
            if (((name = p0.LocalName) != null))
            {
                switch (name)
                {
                    case "StartDateTime":
                        if (p0.IsEmptyElement)
                        {
                            break;
                        }
                        p0.Read();
                        string start = p0.Value;
                        // Convert.ToDateTime parses using the current culture, so the accepted
                        // text forms depend on it, and text that does not parse throws
                        // FormatException.
                        p1.yzncv = System.Convert.ToDateTime(start);
                        // vrhjd records that a start was read. Each bound and its flag are set
                        // independently, and the start is not compared with the end.
                        p1.vrhjd = true;
                        break;
                    case "EndDateTime":

                        // The inverted guard has the same effect as the early break in the
                        // StartDateTime case: a self-closing element leaves both bqzim and msghh
                        // unchanged.
                        if (!p0.IsEmptyElement)
                        {
                            p0.Read();
                            string end = p0.Value;
                            p1.bqzim = System.Convert.ToDateTime(end);
                            p1.msghh = true;
                        }
                        break;
                }
            }
            if (this.tmjpg)
            {
                this.kauyc(p0);
            }
            if (!(this.xjgse(p0)))
            {
                return;
            }
        }
        return;
    }
}

/// <summary>
/// Reader for a size range element; it fills an nnqoo with an optional minimum and an optional
/// maximum.
/// </summary>
internal class atqqb : dlzjm<nnqoo>
{

    /// <summary>
    /// Same lookup-or-create factory, keyed by element name.
    /// </summary>
    public static atqqb pvfkz(string p0)
    {
        atqqb instance = tjugs.dcvcu<atqqb>(p0);
        if ((instance == null))
        {
            instance = new atqqb(p0);
            tjugs.bxkbt(instance);
        }
        return instance;
    }
    
    public atqqb(string elementName) : 
            base(elementName)
    {
    }
    
    /// <summary>
    /// Same loop and direct string switch as the date range reader.
    /// </summary>
    public override void pnnag(System.Xml.XmlReader p0, nnqoo p1)
    {
        bool moveFirst = this.lbfyj(p0);
        if (moveFirst)
        {
            this.kauyc(p0);
        }
        while (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                    || (p0.NodeType == System.Xml.XmlNodeType.Attribute)))
        {
            string name;
            if (((name = p0.LocalName) != null))
            {
                switch (name)
                {
                    case "MinimumSize":
                        if (p0.IsEmptyElement)
                        {
                            break;
                        }
                        p0.Read();
                        string minimum = p0.Value;
                        // Parsed as Int32 with the current culture, so "1048576" gives 1048576.
                        // Text that is not a number throws FormatException, and anything over
                        // 2147483647 throws OverflowException.
                        p1.dkpjy = System.Convert.ToInt32(minimum);
                        // urugm records that a minimum was read. As with dates, the minimum and
                        // maximum are stored independently and not checked against each other.
                        p1.urugm = true;
                        break;
                    case "MaximumSize":

                        if (!p0.IsEmptyElement)
                        {
                            p0.Read();
                            string maximum = p0.Value;
                            // Set only when the element has content; quqfs and its flag yglyl stay
                            // unchanged for a self-closing MaximumSize.
                            p1.quqfs = System.Convert.ToInt32(maximum);
                            p1.yglyl = true;
                        }
                        break;
                }
            }
            if (this.tmjpg)
            {
                this.kauyc(p0);
            }
            if (!(this.xjgse(p0)))
            {
                return;
            }
        }
        return;
    }
}

}
