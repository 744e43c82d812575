/*
 * Reads XML into target objects, with one reader class per target type, each deriving from dlzjm
 * and overriding pnnag. Each class has a static factory that first asks tjugs.dcvcu for an
 * instance by element name and, only when that returns null, builds one and passes it to
 * tjugs.bxkbt. pnnag walks the reader in a do-while loop driven by the inherited members lbfyj,
 * kauyc, tmjpg and xjgse. In that loop it switches on the local name of each element or attribute:
 * scalar values are read in place, nested structures go to another class's wfwje over a
 * ReadSubtree reader, and container elements are gathered into lists that become arrays. The first
 * seven classes send unmatched names to an nphgb handler, while the last three keep only text node
 * values.
 */
namespace rtuin
{
    /// <summary>
    /// Fills an hmiuc: the FolderIds children become a mixed array in eqhvr, DeleteType text is
    /// mapped through uzdiw.vylfk into alwoh, and DeleteSubFolders is read as a boolean into djeqz.
    /// </summary>
    internal class tfzjf
    : dlzjm<hmiuc>
    {
        /// <summary>
        /// Built once in the constructor and used for every local name the switch in pnnag does not
        /// match, so such names still reach bfrjh together with the target.
        /// </summary>
        private nphgb unknownElementHandler;

        /// <summary>
        /// Reassigned from dxyhv.mkjol on each FolderId child, so it holds only the most recently
        /// used instance; nothing else in this class reads it.
        /// </summary>
        private dxyhv folderIdSerializer;

        /// <summary>
        /// Reassigned from zvhwo.fwzyt on each DistinguishedFolderId child, in the same way as the
        /// field above.
        /// </summary>
        private zvhwo distinguishedFolderIdSerializer;

        /// <summary>
        /// Returns whatever tjugs.dcvcu finds for this element name. A new tfzjf is constructed and
        /// handed to tjugs.bxkbt only when that lookup yields null; the new instance is then
        /// returned.
        /// </summary>
        public static tfzjf clyyz(string elementName)
        {
            tfzjf serializer = tjugs.dcvcu<tfzjf>(elementName);
            if (serializer == null)
            {
                serializer = new tfzjf(elementName);
                tjugs.bxkbt(serializer);
            }
            return serializer;
        }

        public tfzjf(string elementName)
        : base(elementName)
        {
            // The handler is requested with a null argument and kept for the lifetime of this
            // instance.
            unknownElementHandler = nphgb.bewki(null);
        }

        public override void pnnag(System.Xml.XmlReader reader, hmiuc target)
        {
            // Before the loop starts, kauyc is applied once if lbfyj reports true for the incoming
            // reader, so the first pass sees the position kauyc leaves.
            if (lbfyj(reader))
            {
                kauyc(reader);
            }
            // A do-while, so the body always runs for the current node at least once before xjgse
            // decides whether to continue.
            do
            {
                // Only element and attribute nodes are dispatched. Text, whitespace, comment and
                // end-element nodes change nothing and go straight to the tmjpg check.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    // LocalName ignores any namespace prefix, and the case labels are compared
                    // exactly and case-sensitively, so "folderids" would fall to the default
                    // branch.
                    switch (reader.LocalName)
                    {
                        case "FolderIds":
                        {
                            // ReadSubtree returns a reader confined to the FolderIds element and
                            // its descendants, so the inner loop driven by rzhry and kauyc cannot
                            // move past the container's end.
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            // Entries are kept in document order. For example, the children
                            // FolderId, DistinguishedFolderId, FolderId give a three-entry array
                            // in that order.
                            System.Collections.Generic.List<htffo> folderIds = new System.Collections.Generic.List<htffo>();
                            while (rzhry(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    // Child names other than these two add nothing. The kauyc call
                                    // after the switch still runs for them.
                                    switch (subtree.LocalName)
                                    {
                                        case "FolderId":
                                            folderIdSerializer = dxyhv.mkjol("FolderId");
                                            // Each child is parsed from its own ReadSubtree reader
                                            // and cast to htffo, the element type shared with
                                            // DistinguishedFolderId entries. bhzob then receives
                                            // the outer reader and the child's name.
                                            folderIds.Add((htffo)folderIdSerializer.wfwje(subtree.ReadSubtree()));
                                            bhzob(reader, "FolderId");
                                            break;
                                        case "DistinguishedFolderId":
                                            distinguishedFolderIdSerializer = zvhwo.fwzyt("DistinguishedFolderId");
                                            // Same steps as the FolderId branch, but using the
                                            // zvhwo instance. The result is cast to the same htffo
                                            // type so both kinds share one list.
                                            folderIds.Add((htffo)distinguishedFolderIdSerializer.wfwje(subtree.ReadSubtree()));
                                            bhzob(reader, "DistinguishedFolderId");
                                            break;
                                    }
                                }
                                // Applied on every inner pass, whether or not a child matched,
                                // before rzhry is asked again.
                                kauyc(subtree);
                            }
                            // Assigned even when no child matched, so an empty FolderIds gives an
                            // empty array rather than null. If FolderIds never appears, eqhvr is
                            // left as it was.
                            target.eqhvr = folderIds.ToArray();
                            break;
                        }
                        case "DeleteType":
                        {
                            // The raw text at the current position goes unchanged to uzdiw.vylfk.
                            // No validation happens here; any handling of unexpected text is up to
                            // vylfk.
                            string deleteType = reader.ReadContentAsString();
                            target.alwoh = uzdiw.vylfk(deleteType);
                            break;
                        }
                        case "DeleteSubFolders":
                            // XmlReader accepts the XML Schema boolean forms "true", "false", "1"
                            // and "0", with surrounding whitespace. Any other text throws a
                            // FormatException, which this method does not catch.
                            target.djeqz = reader.ReadContentAsBoolean();
                            break;
                        default:
                            // Everything not named above, including attributes, is passed with the
                            // target to the shared handler.
                            unknownElementHandler.bfrjh(reader, target);
                            break;
                    }
                }
                // When the inherited tmjpg flag is set, kauyc is applied at the end of every outer
                // pass, before xjgse is evaluated.
                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }
    /// <summary>
    /// Follows the same pattern as tfzjf for an axbwa target, reading FolderIds into vakdw and
    /// DeleteType into abvlm. It has no DeleteSubFolders case, so that name reaches the
    /// unknown-element handler here.
    /// </summary>
    internal class abwal
    : dlzjm<axbwa>
    {
        private nphgb unknownElementHandler;

        private zvhwo distinguishedFolderIdSerializer;

        private dxyhv folderIdSerializer;

        /// <summary>
        /// Same lookup-then-register factory: a new abwal is built and passed to tjugs.bxkbt only
        /// when tjugs.dcvcu returns null for the name.
        /// </summary>
        public static abwal onuqj(string elementName)
        {
            abwal serializer = tjugs.dcvcu<abwal>(elementName);
            if (serializer == null)
            {
                serializer = new abwal(elementName);
                tjugs.bxkbt(serializer);
            }
            return serializer;
        }

        public abwal(string elementName)
        : base(elementName)
        {
            unknownElementHandler = nphgb.bewki(null);
        }

        public override void pnnag(System.Xml.XmlReader reader, axbwa target)
        {
            // One kauyc step before the loop whenever lbfyj says so, as in the other classes.
            if (lbfyj(reader))
            {
                kauyc(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "FolderIds":
                        {
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            System.Collections.Generic.List<htffo> folderIds = new System.Collections.Generic.List<htffo>();
                            while (rzhry(subtree))
                            {
                                // A string switch matches by value, so the order of these two
                                // cases has no effect; list order still follows the document.
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (subtree.LocalName)
                                    {
                                        case "DistinguishedFolderId":
                                            distinguishedFolderIdSerializer = zvhwo.fwzyt("DistinguishedFolderId");
                                            // The DistinguishedFolderId result is cast to htffo so
                                            // it can share the list with FolderId entries.
                                            folderIds.Add((htffo)distinguishedFolderIdSerializer.wfwje(subtree.ReadSubtree()));
                                            bhzob(reader, "DistinguishedFolderId");
                                            break;
                                        case "FolderId":
                                            folderIdSerializer = dxyhv.mkjol("FolderId");
                                            folderIds.Add((htffo)folderIdSerializer.wfwje(subtree.ReadSubtree()));
                                            bhzob(reader, "FolderId");
                                            break;
                                    }
                                }
                                // Runs on every inner pass so the subtree keeps moving, including
                                // past children that matched no case.
                                kauyc(subtree);
                            }
                            // An empty array when nothing matched; left untouched when FolderIds
                            // is absent.
                            target.vakdw = folderIds.ToArray();
                            break;
                        }
                        case "DeleteType":
                        {
                            string deleteType = reader.ReadContentAsString();
                            // Same conversion as tfzjf uses, but the result is stored in abvlm.
                            target.abvlm = uzdiw.vylfk(deleteType);
                            break;
                        }
                        default:
                            // Unmatched names, including DeleteSubFolders, go to the handler
                            // created in the constructor.
                            unknownElementHandler.bfrjh(reader, target);
                            break;
                    }
                }
                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }
    /// <summary>
    /// Fills a gemsf from a folder shape, one of two page views, a restriction, a ParentFolderIds
    /// list and a Traversal value.
    /// </summary>
    internal class votua
    : dlzjm<gemsf>
    {
        private nphgb unknownElementHandler;

        private mpras folderShapeSerializer;

        /// <summary>
        /// The two view fields are different types, but both write their result into the same
        /// target member, rnofl.
        /// </summary>
        private ypxjq fractionalPageViewSerializer;

        private zmftl indexedPageViewSerializer;

        private mrvsq restrictionSerializer;

        private dxyhv folderIdSerializer;

        private zvhwo distinguishedFolderIdSerializer;

        public static votua hcbuf(string elementName)
        {
            votua serializer = tjugs.dcvcu<votua>(elementName);
            if (serializer == null)
            {
                serializer = new votua(elementName);
                tjugs.bxkbt(serializer);
            }
            return serializer;
        }

        public votua(string elementName)
        : base(elementName)
        {
            unknownElementHandler = nphgb.bewki(null);
        }

        /// <summary>
        /// Each nested element below is handed to its own reader class through ReadSubtree,
        /// followed by a bhzob call with the outer reader and the element's name.
        /// </summary>
        public override void pnnag(System.Xml.XmlReader reader, gemsf target)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "FolderShape":
                            folderShapeSerializer = mpras.melpv("FolderShape");
                            // mpras parses only the FolderShape subtree, and its result becomes
                            // mdkyx.
                            target.mdkyx = folderShapeSerializer.wfwje(reader.ReadSubtree());
                            bhzob(reader, "FolderShape");
                            break;
                        // Fractional and indexed views both write to rnofl. If both appear, the
                        // one later in the document replaces the earlier one; for example,
                        // Fractional then Indexed leaves the indexed result.
                        case "FractionalPageFolderView":
                            fractionalPageViewSerializer = ypxjq.ynrus("FractionalPageFolderView");
                            target.rnofl = fractionalPageViewSerializer.wfwje(reader.ReadSubtree());
                            bhzob(reader, "FractionalPageFolderView");
                            break;
                        case "IndexedPageFolderView":
                            indexedPageViewSerializer = zmftl.qplew("IndexedPageFolderView");
                            target.rnofl = indexedPageViewSerializer.wfwje(reader.ReadSubtree());
                            bhzob(reader, "IndexedPageFolderView");
                            break;
                        case "Restriction":
                            restrictionSerializer = mrvsq.bpghf("Restriction");
                            // The restriction is parsed by mrvsq and stored in ffbmb.
                            target.ffbmb = restrictionSerializer.wfwje(reader.ReadSubtree());
                            bhzob(reader, "Restriction");
                            break;
                        // Gathered like FolderIds in the other classes, with each entry cast to
                        // htffo, but stored in knfno.
                        case "ParentFolderIds":
                        {
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            System.Collections.Generic.List<htffo> folderIds = new System.Collections.Generic.List<htffo>();
                            while (rzhry(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (subtree.LocalName)
                                    {
                                        case "FolderId":
                                            folderIdSerializer = dxyhv.mkjol("FolderId");
                                            folderIds.Add((htffo)folderIdSerializer.wfwje(subtree.ReadSubtree()));
                                            bhzob(reader, "FolderId");
                                            break;
                                        case "DistinguishedFolderId":
                                            distinguishedFolderIdSerializer = zvhwo.fwzyt("DistinguishedFolderId");
                                            folderIds.Add((htffo)distinguishedFolderIdSerializer.wfwje(subtree.ReadSubtree()));
                                            bhzob(reader, "DistinguishedFolderId");
                                            break;
                                    }
                                }
                                kauyc(subtree);
                            }
                            // An empty array when no FolderId or DistinguishedFolderId child
                            // matched.
                            target.knfno = folderIds.ToArray();
                            break;
                        }
                        case "Traversal":
                        {
                            string traversal = reader.ReadContentAsString();
                            // The Traversal text is converted by klajo.ccogr, not by the uzdiw
                            // converter the delete readers use.
                            target.mpplv = klajo.ccogr(traversal);
                            break;
                        }
                        default:
                            // Any other name goes to the unknown-element handler with the target.
                            unknownElementHandler.bfrjh(reader, target);
                            break;
                    }
                }
                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }
    /// <summary>
    /// Fills a vwfsb with a ParentFolderId and a Folders array that can mix five folder element
    /// kinds.
    /// </summary>
    internal class cgyta
    : dlzjm<vwfsb>
    {
        private nphgb unknownElementHandler;

        private rqawg parentFolderIdSerializer;

        /// <summary>
        /// The five folder fields are each reassigned from their factory when a matching child
        /// appears, and are not read elsewhere.
        /// </summary>
        private rjstg folderSerializer;

        private ajbti contactsFolderSerializer;

        private rodit calendarFolderSerializer;

        private hgnti searchFolderSerializer;

        private bmtzz tasksFolderSerializer;

        public static cgyta jexes(string elementName)
        {
            cgyta serializer = tjugs.dcvcu<cgyta>(elementName);
            if (serializer == null)
            {
                serializer = new cgyta(elementName);
                tjugs.bxkbt(serializer);
            }
            return serializer;
        }

        public cgyta(string elementName)
        : base(elementName)
        {
            unknownElementHandler = nphgb.bewki(null);
        }

        public override void pnnag(System.Xml.XmlReader reader, vwfsb target)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ParentFolderId":
                            parentFolderIdSerializer = rqawg.uqdpa("ParentFolderId");
                            // The parent id is read from a ReadSubtree reader by the rqawg
                            // instance and stored in bcpkf.
                            target.bcpkf = parentFolderIdSerializer.wfwje(reader.ReadSubtree());
                            bhzob(reader, "ParentFolderId");
                            break;
                        case "Folders":
                        {
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            // Every branch casts its result to yikib, so one list holds all kinds
                            // in document order. For example, Folder then CalendarFolder gives a
                            // two-entry array.
                            System.Collections.Generic.List<yikib> folders = new System.Collections.Generic.List<yikib>();
                            while (rzhry(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    // A child whose name matches none of the five cases adds
                                    // nothing and is passed over by the kauyc call below.
                                    switch (subtree.LocalName)
                                    {
                                        case "Folder":
                                            folderSerializer = rjstg.mneke("Folder");
                                            folders.Add((yikib)folderSerializer.wfwje(subtree.ReadSubtree()));
                                            bhzob(reader, "Folder");
                                            break;
                                        case "ContactsFolder":
                                            contactsFolderSerializer = ajbti.knulf("ContactsFolder");
                                            folders.Add((yikib)contactsFolderSerializer.wfwje(subtree.ReadSubtree()));
                                            bhzob(reader, "ContactsFolder");
                                            break;
                                        case "CalendarFolder":
                                            calendarFolderSerializer = rodit.utwdr("CalendarFolder");
                                            folders.Add((yikib)calendarFolderSerializer.wfwje(subtree.ReadSubtree()));
                                            bhzob(reader, "CalendarFolder");
                                            break;
                                        case "SearchFolder":
                                            searchFolderSerializer = hgnti.gevpv("SearchFolder");
                                            folders.Add((yikib)searchFolderSerializer.wfwje(subtree.ReadSubtree()));
                                            bhzob(reader, "SearchFolder");
                                            break;
                                        case "TasksFolder":
                                            tasksFolderSerializer = bmtzz.uhrsg("TasksFolder");
                                            folders.Add((yikib)tasksFolderSerializer.wfwje(subtree.ReadSubtree()));
                                            bhzob(reader, "TasksFolder");
                                            break;
                                    }
                                }
                                kauyc(subtree);
                            }
                            // An empty array when no folder child matched; ukopp is untouched if
                            // Folders is absent.
                            target.ukopp = folders.ToArray();
                            break;
                        }
                        default:
                            unknownElementHandler.bfrjh(reader, target);
                            break;
                    }
                }
                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }
    /// <summary>
    /// Reads only ItemIds into hineb.eronn. Every other element or attribute name goes to the
    /// unknown-element handler.
    /// </summary>
    internal class pqpes
    : dlzjm<hineb>
    {
        private nphgb unknownElementHandler;

        private vmucm itemIdSerializer;

        public static pqpes acwri(string elementName)
        {
            pqpes serializer = tjugs.dcvcu<pqpes>(elementName);
            if (serializer == null)
            {
                serializer = new pqpes(elementName);
                tjugs.bxkbt(serializer);
            }
            return serializer;
        }

        public pqpes(string elementName)
        : base(elementName)
        {
            unknownElementHandler = nphgb.bewki(null);
        }

        public override void pnnag(System.Xml.XmlReader reader, hineb target)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    // An if/else stands in for a one-case switch: a name other than ItemIds takes
                    // the handler branch.
                    if (!(reader.LocalName == "ItemIds"))
                    {
                        unknownElementHandler.bfrjh(reader, target);
                    }
                    else
                    {
                        System.Xml.XmlReader subtree = reader.ReadSubtree();
                        System.Collections.Generic.List<atauj> itemIds = new System.Collections.Generic.List<atauj>();
                        while (rzhry(subtree))
                        {
                            // Node type and child name are tested together, and only ItemId
                            // children are parsed. The result is added without a cast.
                            if (reader.NodeType == System.Xml.XmlNodeType.Element && subtree.LocalName == "ItemId")
                            {
                                itemIdSerializer = vmucm.kmnwk("ItemId");
                                itemIds.Add(itemIdSerializer.wfwje(subtree.ReadSubtree()));
                                bhzob(reader, "ItemId");
                            }
                            // Runs for every inner node, matched or not, so the subtree reader
                            // keeps moving.
                            kauyc(subtree);
                        }
                        // An empty ItemIds gives an empty array, not null.
                        target.eronn = itemIds.ToArray();
                    }
                }
                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }
    /// <summary>
    /// Reads only Items into bfpyl.drcck, collecting each Item child through krhzl. Every other
    /// name goes to the unknown-element handler.
    /// </summary>
    internal class zctuz
    : dlzjm<bfpyl>
    {
        private nphgb unknownElementHandler;

        private krhzl itemSerializer;

        public static zctuz ybuts(string elementName)
        {
            zctuz serializer = tjugs.dcvcu<zctuz>(elementName);
            if (serializer == null)
            {
                serializer = new zctuz(elementName);
                tjugs.bxkbt(serializer);
            }
            return serializer;
        }

        public zctuz(string elementName)
        : base(elementName)
        {
            unknownElementHandler = nphgb.bewki(null);
        }

        public override void pnnag(System.Xml.XmlReader reader, bfpyl target)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    if (!(reader.LocalName == "Items"))
                    {
                        unknownElementHandler.bfrjh(reader, target);
                    }
                    else
                    {
                        System.Xml.XmlReader subtree = reader.ReadSubtree();
                        System.Collections.Generic.List<khamq> items = new System.Collections.Generic.List<khamq>();
                        while (rzhry(subtree))
                        {
                            // Children whose name is not Item are skipped. Each matching child is
                            // parsed from its own subtree reader.
                            if (reader.NodeType == System.Xml.XmlNodeType.Element && subtree.LocalName == "Item")
                            {
                                itemSerializer = krhzl.ybjpk("Item");
                                items.Add(itemSerializer.wfwje(subtree.ReadSubtree()));
                                bhzob(reader, "Item");
                            }
                            kauyc(subtree);
                        }
                        // Keeps the document order of the Item children; an empty array results
                        // when there are none.
                        target.drcck = items.ToArray();
                    }
                }
                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }
    /// <summary>
    /// Fills a prztd with a folder shape in szxch and a FolderIds array in tbmfg. Other names go to
    /// the unknown-element handler.
    /// </summary>
    internal class dfgmh
    : dlzjm<prztd>
    {
        private nphgb unknownElementHandler;

        private mpras folderShapeSerializer;

        private zvhwo distinguishedFolderIdSerializer;

        private dxyhv folderIdSerializer;

        public static dfgmh sdmzn(string elementName)
        {
            dfgmh serializer = tjugs.dcvcu<dfgmh>(elementName);
            if (serializer == null)
            {
                serializer = new dfgmh(elementName);
                tjugs.bxkbt(serializer);
            }
            return serializer;
        }

        public dfgmh(string elementName)
        : base(elementName)
        {
            unknownElementHandler = nphgb.bewki(null);
        }

        public override void pnnag(System.Xml.XmlReader reader, prztd target)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "FolderShape":
                            folderShapeSerializer = mpras.melpv("FolderShape");
                            // Parsed by the same mpras factory that votua uses for its
                            // FolderShape.
                            target.szxch = folderShapeSerializer.wfwje(reader.ReadSubtree());
                            bhzob(reader, "FolderShape");
                            break;
                        case "FolderIds":
                        {
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            System.Collections.Generic.List<htffo> folderIds = new System.Collections.Generic.List<htffo>();
                            while (rzhry(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (subtree.LocalName)
                                    {
                                        case "DistinguishedFolderId":
                                            distinguishedFolderIdSerializer = zvhwo.fwzyt("DistinguishedFolderId");
                                            folderIds.Add((htffo)distinguishedFolderIdSerializer.wfwje(subtree.ReadSubtree()));
                                            bhzob(reader, "DistinguishedFolderId");
                                            break;
                                        case "FolderId":
                                            folderIdSerializer = dxyhv.mkjol("FolderId");
                                            folderIds.Add((htffo)folderIdSerializer.wfwje(subtree.ReadSubtree()));
                                            bhzob(reader, "FolderId");
                                            break;
                                    }
                                }
                                kauyc(subtree);
                            }
                            // Assigned from the list even when it is empty.
                            target.tbmfg = folderIds.ToArray();
                            break;
                        }
                        default:
                            unknownElementHandler.bfrjh(reader, target);
                            break;
                    }
                }
                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }
    /// <summary>
    /// Keeps the text content of its element in wgtwv.ukbhp. There is no unknown-element handler,
    /// so child elements and attributes are ignored.
    /// </summary>
    internal class exdso
    : dlzjm<wgtwv>
    {
        public static exdso qnxvn(string elementName)
        {
            exdso serializer = tjugs.dcvcu<exdso>(elementName);
            if (serializer == null)
            {
                serializer = new exdso(elementName);
                tjugs.bxkbt(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// No handler is created, since pnnag reacts only to text nodes.
        /// </summary>
        public exdso(string elementName)
        : base(elementName)
        {
        }

        public override void pnnag(System.Xml.XmlReader reader, wgtwv target)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }
            do
            {
                // Only XmlNodeType.Text matches. CDATA, Whitespace and SignificantWhitespace are
                // separate node types and are skipped.
                if (reader.NodeType == System.Xml.XmlNodeType.Text)
                {
                    // Each text node overwrites the previous value. For example, "a<!--c-->b"
                    // yields two text nodes, and only "b" remains. With no text node, ukbhp is not
                    // changed.
                    target.ukbhp = reader.Value;
                }
                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }
    /// <summary>
    /// Same text-only pattern as exdso, storing into ekgkz.eympp.
    /// </summary>
    internal class avqdc
    : dlzjm<ekgkz>
    {
        public static avqdc lapvp(string elementName)
        {
            avqdc serializer = tjugs.dcvcu<avqdc>(elementName);
            if (serializer == null)
            {
                serializer = new avqdc(elementName);
                tjugs.bxkbt(serializer);
            }
            return serializer;
        }

        public avqdc(string elementName)
        : base(elementName)
        {
        }

        public override void pnnag(System.Xml.XmlReader reader, ekgkz target)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Text)
                {
                    // The last Text node wins. The value is left unchanged when there is none, and
                    // CDATA content is not captured.
                    target.eympp = reader.Value;
                }
                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }
    /// <summary>
    /// Same text-only pattern, storing into kvmhz.ykyfg. Elements and attributes pass through the
    /// loop without effect.
    /// </summary>
    internal class aseyt
    : dlzjm<kvmhz>
    {
        public static aseyt fuztk(string elementName)
        {
            aseyt serializer = tjugs.dcvcu<aseyt>(elementName);
            if (serializer == null)
            {
                serializer = new aseyt(elementName);
                tjugs.bxkbt(serializer);
            }
            return serializer;
        }

        public aseyt(string elementName)
        : base(elementName)
        {
        }

        public override void pnnag(System.Xml.XmlReader reader, kvmhz target)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Text)
                {
                    // Overwritten by each Text node in turn, so a value split by a comment keeps
                    // only its final part.
                    target.ykyfg = reader.Value;
                }
                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }
}
