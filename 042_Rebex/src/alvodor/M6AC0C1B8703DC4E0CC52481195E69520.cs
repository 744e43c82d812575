/*
 * Turns XML elements into request objects. Each class here derives from loqhh<T> and fills one T.
 * Each is handed out by a static method that asks nddso.peips for an instance under the element
 * name and, on null, builds one and registers it with nddso.qovip. Parsing runs in uyzam, a
 * do-while over element and attribute nodes steered by qqgqu, ibdvv and ovvrv. Known local names
 * go to dedicated child readers whose vccpr result, read from a subtree, is stored in a request
 * field, while repeated children such as ids and sort fields are collected in document order into
 * arrays. Unlisted names go with the request to a base reader's dlrkl, except that ertlv and mxkck
 * have no switch and forward every node to a covyp.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex;
using alvodor;
namespace alvodor
{
    
    
    /// <summary>
    /// Reads an obwvf. PersonaId and EmailAddress children each get a dedicated reader whose result
    /// lands in ixmuy and ljnvx, and every other element or attribute node is passed to the udmmu
    /// base reader with the same request.
    /// </summary>
    internal class ywvav : loqhh<obwvf>
    {
        
        /// <summary>
        /// Fetched once per instance from udmmu.nxekt with a null element name; it receives every
        /// node whose local name the switch does not list.
        /// </summary>
        private udmmu baseReader;
        /// <summary>
        /// Reassigned from eeeik.vkrdm each time a PersonaId element is met and used only on the
        /// next line, so no parsing state carries over between calls even though the cached
        /// instance itself is reused.
        /// </summary>
        private eeeik personaIdReader;
        private pqdec emailAddressReader;
        
        /// <summary>
        /// Looks for an existing ywvav through nddso.peips with this element name; only on null is
        /// a new one built and handed to nddso.qovip, so later calls with the same name can receive
        /// this same object and its fields.
        /// </summary>
        public static ywvav hqxhx(string elementName)
        {
            ywvav result = nddso.peips<ywvav>(elementName);
            if ((result == null))
            {
                result = new ywvav(elementName);
                nddso.qovip(result);
            }
            return result;
        }
        
        /// <summary>
        /// Unlike the child readers, which the switch fetches under their element names, the base
        /// reader is fetched with a null name.
        /// </summary>
        public ywvav(string elementName) : 
                base(elementName)
        {
            this.baseReader = udmmu.nxekt(null);
        }
        
        /// <summary>
        /// Fills request in place and returns nothing; a request field changes only when its
        /// element or attribute is met, so fields for absent elements keep the values they had
        /// before the call.
        /// </summary>
        public override void uyzam(XmlReader reader, obwvf request)
        {
            // qqgqu judges the reader's starting position; when it answers true, uzcoh runs once
            // before the first node is examined.
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            // A do-while, so the node the reader stands on is examined at least once even if ovvrv
            // would answer false straight away.
            do
            {
                // Text, whitespace, comment and end-tag nodes skip the dispatch but still reach
                // the ibdvv check and the loop condition.
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    // Dispatch uses LocalName only, so a namespace prefix on the element does not
                    // change which branch runs.
                    switch (reader.LocalName)
                    {
                        case "PersonaId":
                            this.personaIdReader = eeeik.vkrdm("PersonaId");
                            // vccpr reads from a subtree reader bounded to this PersonaId element,
                            // and its result replaces ixmuy; if PersonaId appears twice, the
                            // second value is the one kept.
                            request.ixmuy = this.personaIdReader.vccpr(reader.ReadSubtree());
                            // uugem gets the outer reader and the element name after the subtree
                            // has been read, the same pairing every dedicated branch in these
                            // classes uses.
                            this.uugem(reader, "PersonaId");
                            break;
                        case "EmailAddress":
                            this.emailAddressReader = pqdec.rqahu("EmailAddress");
                            request.ljnvx = this.emailAddressReader.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "EmailAddress");
                            break;
                        default:
                            // Names not listed go to udmmu's dlrkl together with request, so it
                            // can set whatever fields it handles from the same reader position.
                            this.baseReader.dlrkl(reader, request);
                            break;
                    }
                }
                // Checked after every node, dispatched or not; it decides whether uzcoh is called
                // before ovvrv is asked whether to go round again.
                if (this.ibdvv)
                {
                    this.uzcoh(reader);
                }
            }
            while (this.ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Reads a zofhx. A persona shape, an indexed paging view, a restriction and an aggregation
    /// restriction, a sort order list, a parent folder and plain query text each have a branch; all
    /// other names go to the base reader.
    /// </summary>
    internal class zgatp : loqhh<zofhx>
    {
        
        private udmmu baseReader;
        private dsaey personaShapeReader;
        private hndlb indexedPageViewReader;
        /// <summary>
        /// Holds whichever restriction reader ran last: the Restriction and AggregationRestriction
        /// branches both fetch it afresh under their own element name right before use.
        /// </summary>
        private qoozu restrictionReader;
        private khimd fieldOrderReader;
        private xbsck parentFolderIdReader;
        
        public static zgatp ljpjs(string elementName)
        {
            zgatp result = nddso.peips<zgatp>(elementName);
            if ((result == null))
            {
                result = new zgatp(elementName);
                nddso.qovip(result);
            }
            return result;
        }
        
        public zgatp(string elementName) : 
                base(elementName)
        {
            this.baseReader = udmmu.nxekt(null);
        }
        
        public override void uyzam(XmlReader reader, zofhx request)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    XmlReader sortOrderReader;
                    List<rdkhw> fieldOrders;
                    switch (reader.LocalName)
                    {
                        case "PersonaShape":
                            this.personaShapeReader = dsaey.ajyzc("PersonaShape");
                            request.njumj = this.personaShapeReader.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "PersonaShape");
                            break;
                        case "IndexedPageItemView":
                            this.indexedPageViewReader = hndlb.difnm("IndexedPageItemView");
                            request.hwhhe = this.indexedPageViewReader.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "IndexedPageItemView");
                            break;
                        case "Restriction":
                            this.restrictionReader = qoozu.kcirc("Restriction");
                            request.ojzlo = this.restrictionReader.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "Restriction");
                            break;
                        case "AggregationRestriction":
                            // Same reader type as Restriction but fetched under its own name and
                            // stored in dtbik instead of ojzlo, so both restrictions can be set in
                            // one request.
                            this.restrictionReader = qoozu.kcirc("AggregationRestriction");
                            request.dtbik = this.restrictionReader.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "AggregationRestriction");
                            break;
                        case "SortOrder":
                            // Children are walked through a subtree reader bounded to SortOrder
                            // and its content, rather than through the outer reader.
                            sortOrderReader = reader.ReadSubtree();
                            // A new list for each SortOrder: when SortOrder holds no FieldOrder
                            // child, dzxrw still becomes an empty array rather than keeping an
                            // earlier value.
                            fieldOrders = new List<rdkhw>();
                            // stmtu is asked about the subtree reader before each pass; the
                            // element test below reads the outer reader's NodeType, while the
                            // child name comes from the subtree reader.
                            while (this.stmtu(sortOrderReader))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    string childName;
                                    childName = sortOrderReader.LocalName;
                                    // Children with other names are not collected; they only pass
                                    // through uzcoh on the subtree reader.
                                    if (((childName != null) 
                                                && (childName == "FieldOrder")))
                                    {
                                        this.fieldOrderReader = khimd.mtqjr("FieldOrder");
                                        // Results are appended in document order: FieldOrder A
                                        // followed by FieldOrder B gives the array [A, B].
                                        fieldOrders.Add(this.fieldOrderReader.vccpr(sortOrderReader.ReadSubtree()));
                                        this.uugem(reader, "FieldOrder");
                                    }
                                }
                                // Called for every node of the SortOrder subtree, whether or not a
                                // FieldOrder was collected from it.
                                this.uzcoh(sortOrderReader);
                            }
                            // Replaces dzxrw outright; with two SortOrder elements only the second
                            // one's array survives.
                            request.dzxrw = fieldOrders.ToArray();
                            break;
                        case "ParentFolderId":
                            this.parentFolderIdReader = xbsck.hjvdj("ParentFolderId");
                            request.lusvr = this.parentFolderIdReader.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "ParentFolderId");
                            break;
                        case "QueryString":
                            // A self-closing QueryString leaves djbdt untouched. Otherwise one
                            // Read moves to the node right after the start tag and its Value is
                            // stored, so a QueryString holding the text abc gives djbdt equal to
                            // abc; nothing past that first node is gathered here.
                            if (!(reader.IsEmptyElement))
                            {
                                reader.Read();
                                string queryString;
                                queryString = reader.Value;
                                request.djbdt = queryString;
                            }
                            break;
                        default:
                            this.baseReader.dlrkl(reader, request);
                            break;
                    }
                }
                if (this.ibdvv)
                {
                    this.uzcoh(reader);
                }
            }
            while (this.ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Reads an ltcwl whose only named child is ConversationActions, a list of ConversationAction
    /// elements gathered into the mbtat array; any other element or attribute goes to the base
    /// reader.
    /// </summary>
    internal class uecgk : loqhh<ltcwl>
    {
        
        private udmmu baseReader;
        private furnd conversationActionReader;
        
        public static uecgk djzgt(string elementName)
        {
            uecgk result = nddso.peips<uecgk>(elementName);
            if ((result == null))
            {
                result = new uecgk(elementName);
                nddso.qovip(result);
            }
            return result;
        }
        
        public uecgk(string elementName) : 
                base(elementName)
        {
            this.baseReader = udmmu.nxekt(null);
        }
        
        public override void uyzam(XmlReader reader, ltcwl request)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    string localName;
                    localName = reader.LocalName;
                    // Only one name is special here; every other local name, including null,
                    // reaches the else branch and the base reader.
                    if (((localName != null) 
                                && (localName == "ConversationActions")))
                    {
                        XmlReader actionsReader;
                        // ConversationAction children are walked through a subtree bounded to
                        // ConversationActions, and the list is created fresh, so an element with
                        // no such children sets mbtat to an empty array.
                        actionsReader = reader.ReadSubtree();
                        List<newps> actions;
                        actions = new List<newps>();
                        while (this.stmtu(actionsReader))
                        {
                            if ((reader.NodeType == XmlNodeType.Element))
                            {
                                string childName;
                                childName = actionsReader.LocalName;
                                if (((childName != null) 
                                            && (childName == "ConversationAction")))
                                {
                                    this.conversationActionReader = furnd.cgynx("ConversationAction");
                                    // Each action is parsed from its own subtree and appended,
                                    // keeping document order; children with other names add
                                    // nothing.
                                    actions.Add(this.conversationActionReader.vccpr(actionsReader.ReadSubtree()));
                                    this.uugem(reader, "ConversationAction");
                                }
                            }
                            this.uzcoh(actionsReader);
                        }
                        // A later ConversationActions element replaces the array from an earlier
                        // one rather than adding to it.
                        request.mbtat = actions.ToArray();
                    }
                    else
                    {
                        this.baseReader.dlrkl(reader, request);
                    }
                }
                if (this.ibdvv)
                {
                    this.uzcoh(reader);
                }
            }
            while (this.ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Reads an ocmur: two alternative paging views, a sort order list, a parent folder, a mailbox
    /// scope, a query string, a conversation shape, a traversal and a view filter; unlisted names
    /// go to the base reader.
    /// </summary>
    internal class nztlm : loqhh<ocmur>
    {
        
        private udmmu baseReader;
        private hndlb indexedPageViewReader;
        private pvxxz seekToConditionViewReader;
        private khimd fieldOrderReader;
        private xbsck parentFolderIdReader;
        private msbqu queryStringReader;
        private rnnxg conversationShapeReader;
        
        public static nztlm tyxcl(string elementName)
        {
            nztlm result = nddso.peips<nztlm>(elementName);
            if ((result == null))
            {
                result = new nztlm(elementName);
                nddso.qovip(result);
            }
            return result;
        }
        
        public nztlm(string elementName) : 
                base(elementName)
        {
            this.baseReader = udmmu.nxekt(null);
        }
        
        /// <summary>
        /// Three branches here pair a value with a flag set only in that branch; nothing resets the
        /// flags, so a request filled twice keeps any flag set by the earlier fill.
        /// </summary>
        public override void uyzam(XmlReader reader, ocmur request)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    XmlReader sortOrderReader;
                    List<rdkhw> fieldOrders;
                    switch (reader.LocalName)
                    {
                        case "IndexedPageItemView":
                            this.indexedPageViewReader = hndlb.difnm("IndexedPageItemView");
                            // This case and SeekToConditionPageItemView both write ocufk, so when
                            // both appear the one later in document order is kept.
                            request.ocufk = this.indexedPageViewReader.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "IndexedPageItemView");
                            break;
                        case "SeekToConditionPageItemView":
                            this.seekToConditionViewReader = pvxxz.snhqg("SeekToConditionPageItemView");
                            request.ocufk = this.seekToConditionViewReader.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "SeekToConditionPageItemView");
                            break;
                        case "SortOrder":
                            sortOrderReader = reader.ReadSubtree();
                            fieldOrders = new List<rdkhw>();
                            while (this.stmtu(sortOrderReader))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    string childName;
                                    childName = sortOrderReader.LocalName;
                                    if (((childName != null) 
                                                && (childName == "FieldOrder")))
                                    {
                                        this.fieldOrderReader = khimd.mtqjr("FieldOrder");
                                        fieldOrders.Add(this.fieldOrderReader.vccpr(sortOrderReader.ReadSubtree()));
                                        this.uugem(reader, "FieldOrder");
                                    }
                                }
                                this.uzcoh(sortOrderReader);
                            }
                            // Becomes an empty array when SortOrder holds no FieldOrder; stays
                            // untouched when no SortOrder element appears at all.
                            request.nyrmc = fieldOrders.ToArray();
                            break;
                        case "ParentFolderId":
                            this.parentFolderIdReader = xbsck.hjvdj("ParentFolderId");
                            request.enclr = this.parentFolderIdReader.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "ParentFolderId");
                            break;
                        case "MailboxScope":
                            // A self-closing MailboxScope changes neither kihul nor cztbg.
                            // Otherwise the first node after the start tag is converted by
                            // bkxma.mzcds, and cztbg is set only after that returns, so if the
                            // conversion throws cztbg keeps its previous value.
                            if (!(reader.IsEmptyElement))
                            {
                                reader.Read();
                                string mailboxScope;
                                mailboxScope = reader.Value;
                                request.kihul = bkxma.mzcds(mailboxScope);
                                request.cztbg = true;
                            }
                            break;
                        case "QueryString":
                            // Unlike zgatp, which copies QueryString text straight into a string,
                            // this branch parses the element with a dedicated msbqu reader into
                            // cvktf.
                            this.queryStringReader = msbqu.wzisz("QueryString");
                            request.cvktf = this.queryStringReader.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "QueryString");
                            break;
                        case "ConversationShape":
                            this.conversationShapeReader = rnnxg.osdzu("ConversationShape");
                            request.dyjnh = this.conversationShapeReader.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "ConversationShape");
                            break;
                        case "Traversal":
                            string traversal;
                            // The text goes through ubsmx.zopau into alyjh, and vnphj turns true
                            // only once that conversion has returned; without a Traversal node
                            // vnphj is never touched.
                            traversal = reader.ReadContentAsString();
                            request.alyjh = ubsmx.zopau(traversal);
                            request.vnphj = true;
                            break;
                        case "ViewFilter":
                            string viewFilter;
                            viewFilter = reader.ReadContentAsString();
                            // Same pairing as Traversal: wvvtu receives the value converted by
                            // qfccw.ndnkf, and mhbng is set true after it.
                            request.wvvtu = qfccw.ndnkf(viewFilter);
                            request.mhbng = true;
                            break;
                        default:
                            this.baseReader.dlrkl(reader, request);
                            break;
                    }
                }
                if (this.ibdvv)
                {
                    this.uzcoh(reader);
                }
            }
            while (this.ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Reads an fhexd, the widest request here: an item shape, five alternative paging views, two
    /// group-by forms, a restriction, a sort order list, a parent folder id list, a query string
    /// and a traversal; other names go to the base reader.
    /// </summary>
    internal class wmmfg : loqhh<fhexd>
    {
        
        private udmmu baseReader;
        private lpkcn itemShapeReader;
        private uvmng fractionalPageViewReader;
        private hndlb indexedPageViewReader;
        private bgfng contactsViewReader;
        private jrsfi calendarViewReader;
        private pvxxz seekToConditionViewReader;
        private psmto groupByReader;
        private xiycv distinguishedGroupByReader;
        private qoozu restrictionReader;
        private khimd fieldOrderReader;
        private gwdzf distinguishedFolderIdReader;
        private nnaxe folderIdReader;
        private msbqu queryStringReader;
        
        public static wmmfg wuyyz(string elementName)
        {
            wmmfg result = nddso.peips<wmmfg>(elementName);
            if ((result == null))
            {
                result = new wmmfg(elementName);
                nddso.qovip(result);
            }
            return result;
        }
        
        public wmmfg(string elementName) : 
                base(elementName)
        {
            this.baseReader = udmmu.nxekt(null);
        }
        
        /// <summary>
        /// The locals declared before the switch serve the two list branches; each of those
        /// branches creates its own list, so entries never mix between SortOrder and
        /// ParentFolderIds.
        /// </summary>
        public override void uyzam(XmlReader reader, fhexd request)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    XmlReader sortOrderReader;
                    List<rdkhw> fieldOrders;
                    XmlReader folderIdsReader;
                    List<ulacp> folderIds;
                    switch (reader.LocalName)
                    {
                        case "ItemShape":
                            this.itemShapeReader = lpkcn.whwvd("ItemShape");
                            request.ykrtc = this.itemShapeReader.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "ItemShape");
                            break;
                        case "FractionalPageItemView":
                            this.fractionalPageViewReader = uvmng.addkc("FractionalPageItemView");
                            // FractionalPageItemView, IndexedPageItemView, ContactsView,
                            // CalendarView and SeekToConditionPageItemView all write arrzm; if
                            // several are present, the last in document order wins.
                            request.arrzm = this.fractionalPageViewReader.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "FractionalPageItemView");
                            break;
                        case "IndexedPageItemView":
                            this.indexedPageViewReader = hndlb.difnm("IndexedPageItemView");
                            request.arrzm = this.indexedPageViewReader.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "IndexedPageItemView");
                            break;
                        case "ContactsView":
                            this.contactsViewReader = bgfng.gwwwt("ContactsView");
                            request.arrzm = this.contactsViewReader.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "ContactsView");
                            break;
                        case "CalendarView":
                            this.calendarViewReader = jrsfi.qsjlp("CalendarView");
                            request.arrzm = this.calendarViewReader.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "CalendarView");
                            break;
                        case "SeekToConditionPageItemView":
                            this.seekToConditionViewReader = pvxxz.snhqg("SeekToConditionPageItemView");
                            request.arrzm = this.seekToConditionViewReader.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "SeekToConditionPageItemView");
                            break;
                        case "GroupBy":
                            this.groupByReader = psmto.aogng("GroupBy");
                            // GroupBy and DistinguishedGroupBy share hivxu in the same way, the
                            // later one replacing the earlier.
                            request.hivxu = this.groupByReader.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "GroupBy");
                            break;
                        case "DistinguishedGroupBy":
                            this.distinguishedGroupByReader = xiycv.liqvr("DistinguishedGroupBy");
                            request.hivxu = this.distinguishedGroupByReader.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "DistinguishedGroupBy");
                            break;
                        case "Restriction":
                            this.restrictionReader = qoozu.kcirc("Restriction");
                            // Only Restriction has a branch in this class; an
                            // AggregationRestriction element falls to the base reader here.
                            request.orohk = this.restrictionReader.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "Restriction");
                            break;
                        case "SortOrder":
                            sortOrderReader = reader.ReadSubtree();
                            fieldOrders = new List<rdkhw>();
                            while (this.stmtu(sortOrderReader))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    string childName;
                                    childName = sortOrderReader.LocalName;
                                    if (((childName != null) 
                                                && (childName == "FieldOrder")))
                                    {
                                        this.fieldOrderReader = khimd.mtqjr("FieldOrder");
                                        fieldOrders.Add(this.fieldOrderReader.vccpr(sortOrderReader.ReadSubtree()));
                                        this.uugem(reader, "FieldOrder");
                                    }
                                }
                                this.uzcoh(sortOrderReader);
                            }
                            request.gtpgp = fieldOrders.ToArray();
                            break;
                        case "ParentFolderIds":
                            folderIdsReader = reader.ReadSubtree();
                            // Holds both folder id kinds in one list; a fresh list per
                            // ParentFolderIds element means that no matching children yields an
                            // empty sqabp array.
                            folderIds = new List<ulacp>();
                            while (this.stmtu(folderIdsReader))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    string childName;
                                    childName = folderIdsReader.LocalName;
                                    // No default branch: a child with any other name adds nothing
                                    // to the list.
                                    switch (childName)
                                    {
                                        case "DistinguishedFolderId":
                                            this.distinguishedFolderIdReader = gwdzf.jicyp("DistinguishedFolderId");
                                            // Results are cast to ulacp so both id kinds fit one
                                            // list; DistinguishedFolderId followed by FolderId
                                            // yields a two-element array in that order.
                                            folderIds.Add(((ulacp)(this.distinguishedFolderIdReader.vccpr(folderIdsReader.ReadSubtree()))));
                                            this.uugem(reader, "DistinguishedFolderId");
                                            break;
                                        case "FolderId":
                                            this.folderIdReader = nnaxe.qzfuq("FolderId");
                                            folderIds.Add(((ulacp)(this.folderIdReader.vccpr(folderIdsReader.ReadSubtree()))));
                                            this.uugem(reader, "FolderId");
                                            break;
                                    }
                                }
                                this.uzcoh(folderIdsReader);
                            }
                            request.sqabp = folderIds.ToArray();
                            break;
                        case "QueryString":
                            this.queryStringReader = msbqu.wzisz("QueryString");
                            request.fddii = this.queryStringReader.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "QueryString");
                            break;
                        case "Traversal":
                            string traversal;
                            // The converted traversal goes into vjjyq with no companion flag,
                            // unlike the Traversal branch of nztlm.
                            traversal = reader.ReadContentAsString();
                            request.vjjyq = wyelj.kzuaj(traversal);
                            break;
                        default:
                            this.baseReader.dlrkl(reader, request);
                            break;
                    }
                }
                if (this.ibdvv)
                {
                    this.uzcoh(reader);
                }
            }
            while (this.ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Reads an iialg: a mixed ItemIds list of four id kinds, a saved-item folder id and a
    /// SaveItemToFolder boolean, with other names passed to the base reader.
    /// </summary>
    internal class kssic : loqhh<iialg>
    {
        
        private udmmu baseReader;
        private migmi recurringMasterItemIdReader;
        private jmecd recurringMasterItemIdRangesReader;
        private eeeik itemIdReader;
        private kmpqe occurrenceItemIdReader;
        private xbsck savedItemFolderIdReader;
        
        public static kssic ukuar(string elementName)
        {
            kssic result = nddso.peips<kssic>(elementName);
            if ((result == null))
            {
                result = new kssic(elementName);
                nddso.qovip(result);
            }
            return result;
        }
        
        public kssic(string elementName) : 
                base(elementName)
        {
            this.baseReader = udmmu.nxekt(null);
        }
        
        public override void uyzam(XmlReader reader, iialg request)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    XmlReader itemIdsReader;
                    List<zzmzq> itemIds;
                    switch (reader.LocalName)
                    {
                        case "ItemIds":
                            itemIdsReader = reader.ReadSubtree();
                            // One list takes all four id kinds, cast to zzmzq, in document order;
                            // ItemId, OccurrenceItemId, ItemId gives a three-entry array in that
                            // order.
                            itemIds = new List<zzmzq>();
                            while (this.stmtu(itemIdsReader))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    string childName;
                                    childName = itemIdsReader.LocalName;
                                    // Children not named in this switch are skipped and add
                                    // nothing.
                                    switch (childName)
                                    {
                                        case "RecurringMasterItemId":
                                            this.recurringMasterItemIdReader = migmi.uwary("RecurringMasterItemId");
                                            itemIds.Add(((zzmzq)(this.recurringMasterItemIdReader.vccpr(itemIdsReader.ReadSubtree()))));
                                            this.uugem(reader, "RecurringMasterItemId");
                                            break;
                                        case "RecurringMasterItemIdRanges":
                                            this.recurringMasterItemIdRangesReader = jmecd.npuce("RecurringMasterItemIdRanges");
                                            itemIds.Add(((zzmzq)(this.recurringMasterItemIdRangesReader.vccpr(itemIdsReader.ReadSubtree()))));
                                            this.uugem(reader, "RecurringMasterItemIdRanges");
                                            break;
                                        case "ItemId":
                                            // Uses the same eeeik reader type that ywvav uses for
                                            // PersonaId, fetched here under the name ItemId.
                                            this.itemIdReader = eeeik.vkrdm("ItemId");
                                            itemIds.Add(((zzmzq)(this.itemIdReader.vccpr(itemIdsReader.ReadSubtree()))));
                                            this.uugem(reader, "ItemId");
                                            break;
                                        case "OccurrenceItemId":
                                            this.occurrenceItemIdReader = kmpqe.jogzu("OccurrenceItemId");
                                            itemIds.Add(((zzmzq)(this.occurrenceItemIdReader.vccpr(itemIdsReader.ReadSubtree()))));
                                            this.uugem(reader, "OccurrenceItemId");
                                            break;
                                    }
                                }
                                this.uzcoh(itemIdsReader);
                            }
                            // Replaces hhzxx; an ItemIds element without recognised children gives
                            // an empty array.
                            request.hhzxx = itemIds.ToArray();
                            break;
                        case "SavedItemFolderId":
                            this.savedItemFolderIdReader = xbsck.hjvdj("SavedItemFolderId");
                            request.cmvec = this.savedItemFolderIdReader.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "SavedItemFolderId");
                            break;
                        case "SaveItemToFolder":
                            // ReadContentAsBoolean follows xs:boolean, so true, false, 1 and 0 are
                            // accepted and other text throws, leaving oryls as it was; no presence
                            // flag is set for this value.
                            request.oryls = reader.ReadContentAsBoolean();
                            break;
                        default:
                            this.baseReader.dlrkl(reader, request);
                            break;
                    }
                }
                if (this.ibdvv)
                {
                    this.uzcoh(reader);
                }
            }
            while (this.ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Reads an xhiye: an archive source folder id and an ItemIds list of the same four id kinds,
    /// cast to zzmzq; everything else goes to the base reader.
    /// </summary>
    internal class fwdcd : loqhh<xhiye>
    {
        
        private udmmu baseReader;
        private xbsck archiveSourceFolderIdReader;
        private eeeik itemIdReader;
        private kmpqe occurrenceItemIdReader;
        private migmi recurringMasterItemIdReader;
        private jmecd recurringMasterItemIdRangesReader;
        
        public static fwdcd lsmlo(string elementName)
        {
            fwdcd result = nddso.peips<fwdcd>(elementName);
            if ((result == null))
            {
                result = new fwdcd(elementName);
                nddso.qovip(result);
            }
            return result;
        }
        
        public fwdcd(string elementName) : 
                base(elementName)
        {
            this.baseReader = udmmu.nxekt(null);
        }
        
        public override void uyzam(XmlReader reader, xhiye request)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    XmlReader itemIdsReader;
                    List<zzmzq> itemIds;
                    switch (reader.LocalName)
                    {
                        case "ArchiveSourceFolderId":
                            this.archiveSourceFolderIdReader = xbsck.hjvdj("ArchiveSourceFolderId");
                            // Read with the xbsck reader type that other classes here use for
                            // parent, saved-item and destination folder ids.
                            request.pmbum = this.archiveSourceFolderIdReader.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "ArchiveSourceFolderId");
                            break;
                        case "ItemIds":
                            itemIdsReader = reader.ReadSubtree();
                            // Fresh list per ItemIds element; order in eokse follows document
                            // order regardless of which id kind each child is.
                            itemIds = new List<zzmzq>();
                            while (this.stmtu(itemIdsReader))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    string childName;
                                    childName = itemIdsReader.LocalName;
                                    switch (childName)
                                    {
                                        case "ItemId":
                                            this.itemIdReader = eeeik.vkrdm("ItemId");
                                            itemIds.Add(((zzmzq)(this.itemIdReader.vccpr(itemIdsReader.ReadSubtree()))));
                                            this.uugem(reader, "ItemId");
                                            break;
                                        case "OccurrenceItemId":
                                            this.occurrenceItemIdReader = kmpqe.jogzu("OccurrenceItemId");
                                            itemIds.Add(((zzmzq)(this.occurrenceItemIdReader.vccpr(itemIdsReader.ReadSubtree()))));
                                            this.uugem(reader, "OccurrenceItemId");
                                            break;
                                        case "RecurringMasterItemId":
                                            this.recurringMasterItemIdReader = migmi.uwary("RecurringMasterItemId");
                                            itemIds.Add(((zzmzq)(this.recurringMasterItemIdReader.vccpr(itemIdsReader.ReadSubtree()))));
                                            this.uugem(reader, "RecurringMasterItemId");
                                            break;
                                        case "RecurringMasterItemIdRanges":
                                            this.recurringMasterItemIdRangesReader = jmecd.npuce("RecurringMasterItemIdRanges");
                                            itemIds.Add(((zzmzq)(this.recurringMasterItemIdRangesReader.vccpr(itemIdsReader.ReadSubtree()))));
                                            this.uugem(reader, "RecurringMasterItemIdRanges");
                                            break;
                                    }
                                }
                                this.uzcoh(itemIdsReader);
                            }
                            // A second ItemIds element replaces the earlier array rather than
                            // extending it.
                            request.eokse = itemIds.ToArray();
                            break;
                        default:
                            this.baseReader.dlrkl(reader, request);
                            break;
                    }
                }
                if (this.ibdvv)
                {
                    this.uzcoh(reader);
                }
            }
            while (this.ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Reads a reseh: a destination folder id, an ItemIds list and the ReturnNewItemIds flag. ertlv
    /// and mxkck reuse this class through covyp.mjiyc, so any change to its branches also changes
    /// what those two accept.
    /// </summary>
    internal class covyp : loqhh<reseh>
    {
        
        private udmmu baseReader;
        private xbsck toFolderIdReader;
        private kmpqe occurrenceItemIdReader;
        private migmi recurringMasterItemIdReader;
        private eeeik itemIdReader;
        private jmecd recurringMasterItemIdRangesReader;
        
        public static covyp mjiyc(string elementName)
        {
            covyp result = nddso.peips<covyp>(elementName);
            if ((result == null))
            {
                result = new covyp(elementName);
                nddso.qovip(result);
            }
            return result;
        }
        
        public covyp(string elementName) : 
                base(elementName)
        {
            this.baseReader = udmmu.nxekt(null);
        }
        
        public override void uyzam(XmlReader reader, reseh request)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    XmlReader itemIdsReader;
                    List<zzmzq> itemIds;
                    switch (reader.LocalName)
                    {
                        case "ToFolderId":
                            this.toFolderIdReader = xbsck.hjvdj("ToFolderId");
                            // Stored in boekp; a second ToFolderId element would replace the
                            // first.
                            request.boekp = this.toFolderIdReader.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "ToFolderId");
                            break;
                        case "ItemIds":
                            itemIdsReader = reader.ReadSubtree();
                            // Fresh list per ItemIds element; an ItemIds element with no
                            // recognised children sets xrlot to an empty array.
                            itemIds = new List<zzmzq>();
                            while (this.stmtu(itemIdsReader))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    string childName;
                                    childName = itemIdsReader.LocalName;
                                    switch (childName)
                                    {
                                        case "OccurrenceItemId":
                                            this.occurrenceItemIdReader = kmpqe.jogzu("OccurrenceItemId");
                                            itemIds.Add(((zzmzq)(this.occurrenceItemIdReader.vccpr(itemIdsReader.ReadSubtree()))));
                                            this.uugem(reader, "OccurrenceItemId");
                                            break;
                                        case "RecurringMasterItemId":
                                            this.recurringMasterItemIdReader = migmi.uwary("RecurringMasterItemId");
                                            itemIds.Add(((zzmzq)(this.recurringMasterItemIdReader.vccpr(itemIdsReader.ReadSubtree()))));
                                            this.uugem(reader, "RecurringMasterItemId");
                                            break;
                                        case "ItemId":
                                            this.itemIdReader = eeeik.vkrdm("ItemId");
                                            itemIds.Add(((zzmzq)(this.itemIdReader.vccpr(itemIdsReader.ReadSubtree()))));
                                            this.uugem(reader, "ItemId");
                                            break;
                                        case "RecurringMasterItemIdRanges":
                                            this.recurringMasterItemIdRangesReader = jmecd.npuce("RecurringMasterItemIdRanges");
                                            itemIds.Add(((zzmzq)(this.recurringMasterItemIdRangesReader.vccpr(itemIdsReader.ReadSubtree()))));
                                            this.uugem(reader, "RecurringMasterItemIdRanges");
                                            break;
                                    }
                                }
                                this.uzcoh(itemIdsReader);
                            }
                            request.xrlot = itemIds.ToArray();
                            break;
                        // The xs:boolean forms "1" and "0" are read first; other text goes to
                        // Convert.ToBoolean, which accepts only "True" or "False", ignoring case
                        // and surrounding white space.
                        case "ReturnNewItemIds":
                            // With text padded around 1, trimming gives 1 and pdtsw is true; 0
                            // gives false without calling Convert; yes makes Convert.ToBoolean
                            // throw FormatException before btahn is set. A self-closing element
                            // changes neither field.
                            if (!(reader.IsEmptyElement))
                            {
                                reader.Read();
                                string returnNewItemIds;
                                returnNewItemIds = reader.Value.Trim();
                                request.pdtsw = returnNewItemIds == "1" || (returnNewItemIds != "0"
                                    && System.Convert.ToBoolean(returnNewItemIds));
                                // Set only after pdtsw has been assigned, so btahn being true
                                // means the element carried text that parsed.
                                request.btahn = true;
                            }
                            break;
                        default:
                            this.baseReader.dlrkl(reader, request);
                            break;
                    }
                }
                if (this.ibdvv)
                {
                    this.uzcoh(reader);
                }
            }
            while (this.ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Reads a vapzo by handing every element or attribute node to a covyp, so it accepts exactly
    /// the names covyp and its udmmu base reader accept.
    /// </summary>
    internal class ertlv : loqhh<vapzo>
    {
        
        /// <summary>
        /// Fetched through covyp.mjiyc with a null name, so it can be the same cached covyp that
        /// mxkck and other callers receive.
        /// </summary>
        private covyp baseReader;
        
        public static ertlv ogqev(string elementName)
        {
            ertlv result = nddso.peips<ertlv>(elementName);
            if ((result == null))
            {
                result = new ertlv(elementName);
                nddso.qovip(result);
            }
            return result;
        }
        
        public ertlv(string elementName) : 
                base(elementName)
        {
            this.baseReader = covyp.mjiyc(null);
        }
        
        public override void uyzam(XmlReader reader, vapzo request)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    // vapzo is passed where covyp.uyzam expects a reseh, which compiles only
                    // because vapzo converts to reseh. That call runs its own qqgqu, ibdvv and
                    // ovvrv loop on the same reader before control comes back to this loop's ibdvv
                    // and ovvrv checks.
                    this.baseReader.uyzam(reader, request);
                }
                if (this.ibdvv)
                {
                    this.uzcoh(reader);
                }
            }
            while (this.ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Same delegation as ertlv, for hswpo: every element or attribute node is passed to a covyp,
    /// so the two classes accept the same names and differ only in the request type.
    /// </summary>
    internal class mxkck : loqhh<hswpo>
    {
        
        private covyp baseReader;
        
        public static mxkck vmcxn(string elementName)
        {
            mxkck result = nddso.peips<mxkck>(elementName);
            if ((result == null))
            {
                result = new mxkck(elementName);
                nddso.qovip(result);
            }
            return result;
        }
        
        public mxkck(string elementName) : 
                base(elementName)
        {
            this.baseReader = covyp.mjiyc(null);
        }
        
        public override void uyzam(XmlReader reader, hswpo request)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    // hswpo must convert to reseh for this call; the nested covyp loop runs over
                    // the shared reader before this loop's own ibdvv and ovvrv checks.
                    this.baseReader.uyzam(reader, request);
                }
                if (this.ibdvv)
                {
                    this.uzcoh(reader);
                }
            }
            while (this.ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Reads an iskjc: an ItemIds list of four id kinds, a delete type, two converted settings each
    /// with a presence flag, and a SuppressReadReceipts boolean with its flag; other names go to
    /// the base reader.
    /// </summary>
    internal class tdjhe : loqhh<iskjc>
    {
        
        private udmmu baseReader;
        private kmpqe occurrenceItemIdReader;
        private eeeik itemIdReader;
        private migmi recurringMasterItemIdReader;
        private jmecd recurringMasterItemIdRangesReader;
        
        public static tdjhe ommzb(string elementName)
        {
            tdjhe result = nddso.peips<tdjhe>(elementName);
            if ((result == null))
            {
                result = new tdjhe(elementName);
                nddso.qovip(result);
            }
            return result;
        }
        
        public tdjhe(string elementName) : 
                base(elementName)
        {
            this.baseReader = udmmu.nxekt(null);
        }
        
        public override void uyzam(XmlReader reader, iskjc request)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    XmlReader itemIdsReader;
                    List<zzmzq> itemIds;
                    string deleteType;
                    string sendMeetingCancellations;
                    string affectedTaskOccurrences;
                    switch (reader.LocalName)
                    {
                        case "ItemIds":
                            itemIdsReader = reader.ReadSubtree();
                            // Fresh list per ItemIds element, filled in document order and stored
                            // in qctka, empty when no child matches.
                            itemIds = new List<zzmzq>();
                            while (this.stmtu(itemIdsReader))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    string childName;
                                    childName = itemIdsReader.LocalName;
                                    switch (childName)
                                    {
                                        case "OccurrenceItemId":
                                            this.occurrenceItemIdReader = kmpqe.jogzu("OccurrenceItemId");
                                            itemIds.Add(((zzmzq)(this.occurrenceItemIdReader.vccpr(itemIdsReader.ReadSubtree()))));
                                            this.uugem(reader, "OccurrenceItemId");
                                            break;
                                        case "ItemId":
                                            this.itemIdReader = eeeik.vkrdm("ItemId");
                                            itemIds.Add(((zzmzq)(this.itemIdReader.vccpr(itemIdsReader.ReadSubtree()))));
                                            this.uugem(reader, "ItemId");
                                            break;
                                        case "RecurringMasterItemId":
                                            this.recurringMasterItemIdReader = migmi.uwary("RecurringMasterItemId");
                                            itemIds.Add(((zzmzq)(this.recurringMasterItemIdReader.vccpr(itemIdsReader.ReadSubtree()))));
                                            this.uugem(reader, "RecurringMasterItemId");
                                            break;
                                        case "RecurringMasterItemIdRanges":
                                            this.recurringMasterItemIdRangesReader = jmecd.npuce("RecurringMasterItemIdRanges");
                                            itemIds.Add(((zzmzq)(this.recurringMasterItemIdRangesReader.vccpr(itemIdsReader.ReadSubtree()))));
                                            this.uugem(reader, "RecurringMasterItemIdRanges");
                                            break;
                                    }
                                }
                                this.uzcoh(itemIdsReader);
                            }
                            request.qctka = itemIds.ToArray();
                            break;
                        case "DeleteType":
                            deleteType = reader.ReadContentAsString();
                            // The converted DeleteType value goes into ggsdg without any flag,
                            // unlike the three options that follow.
                            request.ggsdg = tpwgq.qdxsj(deleteType);
                            break;
                        case "SendMeetingCancellations":
                            sendMeetingCancellations = reader.ReadContentAsString();
                            // iioks turns true only after mbhag.pmpfv returns, so a failed
                            // conversion leaves both ucqxh and iioks as they were.
                            request.ucqxh = mbhag.pmpfv(sendMeetingCancellations);
                            request.iioks = true;
                            break;
                        case "AffectedTaskOccurrences":
                            affectedTaskOccurrences = reader.ReadContentAsString();
                            // Same order for fbtmp and xdttc: conversion through gortw.odpus
                            // first, flag second.
                            request.fbtmp = gortw.odpus(affectedTaskOccurrences);
                            request.xdttc = true;
                            break;
                        case "SuppressReadReceipts":
                            // ReadContentAsBoolean takes xs:boolean text; bjwcn is set only once
                            // it returns, so unparsable text leaves both ahgfm and bjwcn
                            // unchanged.
                            request.ahgfm = reader.ReadContentAsBoolean();
                            request.bjwcn = true;
                            break;
                        default:
                            this.baseReader.dlrkl(reader, request);
                            break;
                    }
                }
                if (this.ibdvv)
                {
                    this.uzcoh(reader);
                }
            }
            while (this.ovvrv(reader));
        }
    }
}
