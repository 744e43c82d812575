/*
 * Reads XML into request objects, one class per element type. Each `mtkvd` walks the children of
 * its element with an `XmlReader`, matches each child's local name, and stores the parsed value on
 * the target passed in. A nested element goes to a per-element reader from a static factory. That
 * reader parses it from `ReadSubtree` with `psqsz`, and then `jkkwj` is called with the same name.
 * Repeated children inside a wrapper such as SortOrder or ItemIds are collected into a list and
 * stored as an array. Unmatched names go to the `szlxy` fallback reader built in each constructor,
 * and each factory returns the one instance registered with `ishkr` under a given name.
 */
using System;
using System.Collections.Generic;

namespace xxeeh {
    /// <summary>
    /// Fills a `tccnh` from its element's children; only the ConversationActions wrapper is handled
    /// here, and every other name goes to the fallback reader.
    /// </summary>
    internal class vtvej : qcrqy<tccnh> { //ConversationActions
        private szlxy fallbackReader;
        /// <summary>
        /// Reassigned on each ConversationAction match and read right after in the same step, so it
        /// holds only the reader used last and carries nothing needed between calls.
        /// </summary>
        private mmtqg conversationActionReader;

        /// <summary>
        /// Returns the instance already registered under `p0`, or builds one and registers it with
        /// `ishkr.tznpd` first, so later calls with the same name get the same object and calls
        /// with different names get separate instances.
        /// </summary>
        public static vtvej fwhis(string p0) { var existing = ishkr.iscur<vtvej>(p0); if (existing != null) { return existing; } var created = new vtvej(p0); ishkr.tznpd(created); return created; }
        /// <summary>
        /// The fallback comes from `szlxy.lyuhc(null)` and receives each child name that `mtkvd`
        /// does not match, so such elements are passed on to it rather than skipped here.
        /// </summary>
        public vtvej(string elementName) : base(elementName) { fallbackReader = szlxy.lyuhc(null); }
        public override void mtkvd(System.Xml.XmlReader p0, tccnh p1) {
            // `gzoxv` decides whether the reader is moved with `mpjoc` before the loop looks at
            // the current node; when it returns false, the loop starts on the node where the
            // caller left the reader.
            var advance = gzoxv(p0); if (advance) mpjoc(p0);
            do {
                // Only element and attribute nodes are dispatched; text, whitespace and end tags
                // fall through to the advance step at the bottom of the loop.
                if (p0.NodeType == System.Xml.XmlNodeType.Element || p0.NodeType == System.Xml.XmlNodeType.Attribute) {
                    if (p0.LocalName == "ConversationActions") {
                        // The subtree reader is bounded to the ConversationActions element and
                        // moves `p0` along with it, which is why the element check below reads
                        // `p0.NodeType` while the name check reads the subtree.
                        var subtree = p0.ReadSubtree();
                        var actions = new List<sferh>();
                        // `qrwkp` drives the walk over the subtree; each pass handles one node and
                        // then `mpjoc` moves past it, so children other than ConversationAction
                        // are passed over without being stored.
                        while (qrwkp(subtree)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                // Each ConversationAction child is parsed from its own nested
                                // subtree by the reader for that name, appended in document order,
                                // and then `jkkwj` is called on `p0` with the same name.
                                if (subtree.LocalName == "ConversationAction") { conversationActionReader = mmtqg.ytywn("ConversationAction"); actions.Add(conversationActionReader.psqsz(subtree.ReadSubtree())); jkkwj(p0, "ConversationAction"); }
                            }
                            mpjoc(subtree);
                        }
                        // A wrapper with no ConversationAction children gives a zero-length array
                        // on `zvgea`, while an absent wrapper leaves `zvgea` untouched.
                        p1.zvgea = actions.ToArray();
                    }
                    else fallbackReader.frfzl(p0, p1);
                }
                // `mpjoc` runs here only when `nkzhl` is set, and the loop repeats while
                // `tlkha(p0)` returns true, so together these decide how far the reader moves on
                // each pass.
                if (nkzhl) mpjoc(p0);
            } while (tlkha(p0));
        }
    }

    /// <summary>
    /// Fills an `lydow` from its element's children, with one switch case per child name and typed
    /// text values converted in place.
    /// </summary>
    internal class baawi : qcrqy<lydow> {
        private szlxy fallbackReader;
        private haudk indexedPageViewReader;
        private rvwgo seekToConditionViewReader;
        private cysrc fieldOrderReader;
        private futtj parentFolderIdReader;
        private hrgpv queryStringReader;
        private ghksc conversationShapeReader;

        public static baawi vboyb(string p0) { var existing = ishkr.iscur<baawi>(p0); if (existing != null) { return existing; } var created = new baawi(p0); ishkr.tznpd(created); return created; }
        public baawi(string elementName) : base(elementName) { fallbackReader = szlxy.lyuhc(null); }
        public override void mtkvd(System.Xml.XmlReader p0, lydow p1) {
            // Same start and per-node dispatch loop as in `vtvej`, with a switch instead of a
            // single name test.
            var advance = gzoxv(p0); if (advance) mpjoc(p0);
            do {
                if (p0.NodeType == System.Xml.XmlNodeType.Element || p0.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (p0.LocalName) {
                        // IndexedPageItemView and SeekToConditionPageItemView both write `kaaex`,
                        // so when both appear, the one later in the document replaces the earlier
                        // one.
                        case "IndexedPageItemView": indexedPageViewReader = haudk.fofxl("IndexedPageItemView"); p1.kaaex = indexedPageViewReader.psqsz(p0.ReadSubtree()); jkkwj(p0, "IndexedPageItemView"); break;
                        case "SeekToConditionPageItemView": seekToConditionViewReader = rvwgo.sjbwx("SeekToConditionPageItemView"); p1.kaaex = seekToConditionViewReader.psqsz(p0.ReadSubtree()); jkkwj(p0, "SeekToConditionPageItemView"); break;
                        case "SortOrder":
                            // SortOrder holds FieldOrder children; each is parsed into a `byllj`
                            // and kept in document order, and other child names are passed over.
                            var subtree = p0.ReadSubtree();
                            var orders = new List<byllj>();
                            while (qrwkp(subtree)) {
                                if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                    if (subtree.LocalName == "FieldOrder") { fieldOrderReader = cysrc.lfljp("FieldOrder"); orders.Add(fieldOrderReader.psqsz(subtree.ReadSubtree())); jkkwj(p0, "FieldOrder"); }
                                }
                                mpjoc(subtree);
                            }
                            // `sdevk` gets a zero-length array when SortOrder has no FieldOrder
                            // children; it is untouched when SortOrder is absent.
                            p1.sdevk = orders.ToArray();
                            break;
                        case "ParentFolderId": parentFolderIdReader = futtj.pbarn("ParentFolderId"); p1.qwiln = parentFolderIdReader.psqsz(p0.ReadSubtree()); jkkwj(p0, "ParentFolderId"); break;
                        case "MailboxScope":
                            // The value is read by stepping into the element with `Read` and
                            // taking the text node's `Value`, then converting it with
                            // `efatb.xfsdi`, and `vjgfe` records that a value was set. For an
                            // empty element, both keep their previous values.
                            if (!p0.IsEmptyElement) { p0.Read(); var scopeText = p0.Value; p1.ioeeg = efatb.xfsdi(scopeText); p1.vjgfe = true; } break;
                        case "QueryString": queryStringReader = hrgpv.wimlf("QueryString"); p1.iqifp = queryStringReader.psqsz(p0.ReadSubtree()); jkkwj(p0, "QueryString"); break;
                        case "ConversationShape": conversationShapeReader = ghksc.quphu("ConversationShape"); p1.xklxd = conversationShapeReader.psqsz(p0.ReadSubtree()); jkkwj(p0, "ConversationShape"); break;
                        case "Traversal":
                            // Traversal text is converted by `xzgmr.barbx`, and setting `cgluj`
                            // alongside it records that Traversal was present.
                            var traversalText = p0.ReadContentAsString();
                            p1.mztga = xzgmr.barbx(traversalText); p1.cgluj = true;
                            break;
                        case "ViewFilter":
                            var filterText = p0.ReadContentAsString();
                            // ViewFilter follows the same pattern as Traversal, converting the
                            // text with `mhtgc.dbkgd` and setting `rirhq` to record presence.
                            p1.ickhl = mhtgc.dbkgd(filterText); p1.rirhq = true;
                            break;
                        default: fallbackReader.frfzl(p0, p1); break;
                    }
                }
                if (nkzhl) mpjoc(p0);
            } while (tlkha(p0));
        }
    }

    /// <summary>
    /// Fills an `hotiv` from its element's children; several alternative child names write the same
    /// property, so document order decides which value remains.
    /// </summary>
    internal class mchfj : qcrqy<hotiv> {
        private szlxy fallbackReader;
        private bvlzm itemShapeReader;
        private smavd fractionalPageViewReader;
        private haudk indexedPageViewReader;
        private osyzf contactsViewReader;
        private wxbwp calendarViewReader;
        private rvwgo seekToConditionViewReader;
        private bmmkh groupByReader;
        private ohpcy distinguishedGroupByReader;
        private owbpd restrictionReader;
        private cysrc fieldOrderReader;
        private ihfuj distinguishedFolderIdReader;
        private alszd folderIdReader;
        private hrgpv queryStringReader;

        public static mchfj jkdpn(string p0) { var existing = ishkr.iscur<mchfj>(p0); if (existing != null) { return existing; } var created = new mchfj(p0); ishkr.tznpd(created); return created; }
        public mchfj(string elementName) : base(elementName) { fallbackReader = szlxy.lyuhc(null); }
        public override void mtkvd(System.Xml.XmlReader p0, hotiv p1) {
            var advance = gzoxv(p0); if (advance) mpjoc(p0);
            do {
                if (p0.NodeType == System.Xml.XmlNodeType.Element || p0.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (p0.LocalName) {
                        case "ItemShape": itemShapeReader = bvlzm.eilae("ItemShape"); p1.qiwlh = itemShapeReader.psqsz(p0.ReadSubtree()); jkkwj(p0, "ItemShape"); break;
                        // FractionalPageItemView, IndexedPageItemView, ContactsView, CalendarView
                        // and SeekToConditionPageItemView all store into `bflzh`. A CalendarView
                        // followed by an IndexedPageItemView, for example, leaves the indexed
                        // view.
                        case "FractionalPageItemView": fractionalPageViewReader = smavd.tzoon("FractionalPageItemView"); p1.bflzh = fractionalPageViewReader.psqsz(p0.ReadSubtree()); jkkwj(p0, "FractionalPageItemView"); break;
                        case "IndexedPageItemView": indexedPageViewReader = haudk.fofxl("IndexedPageItemView"); p1.bflzh = indexedPageViewReader.psqsz(p0.ReadSubtree()); jkkwj(p0, "IndexedPageItemView"); break;
                        case "ContactsView": contactsViewReader = osyzf.znbun("ContactsView"); p1.bflzh = contactsViewReader.psqsz(p0.ReadSubtree()); jkkwj(p0, "ContactsView"); break;
                        case "CalendarView": calendarViewReader = wxbwp.ynmdj("CalendarView"); p1.bflzh = calendarViewReader.psqsz(p0.ReadSubtree()); jkkwj(p0, "CalendarView"); break;
                        case "SeekToConditionPageItemView": seekToConditionViewReader = rvwgo.sjbwx("SeekToConditionPageItemView"); p1.bflzh = seekToConditionViewReader.psqsz(p0.ReadSubtree()); jkkwj(p0, "SeekToConditionPageItemView"); break;
                        // GroupBy and DistinguishedGroupBy share `mbxcx` in the same way, so the
                        // one read last is kept.
                        case "GroupBy": groupByReader = bmmkh.chhjx("GroupBy"); p1.mbxcx = groupByReader.psqsz(p0.ReadSubtree()); jkkwj(p0, "GroupBy"); break;
                        case "DistinguishedGroupBy": distinguishedGroupByReader = ohpcy.stjfr("DistinguishedGroupBy"); p1.mbxcx = distinguishedGroupByReader.psqsz(p0.ReadSubtree()); jkkwj(p0, "DistinguishedGroupBy"); break;
                        case "Restriction": restrictionReader = owbpd.jizns("Restriction"); p1.zswle = restrictionReader.psqsz(p0.ReadSubtree()); jkkwj(p0, "Restriction"); break;
                        // The same FieldOrder collection as in `baawi`, stored on `qfuni` in
                        // document order.
                        case "SortOrder":
                            var orderSubtree = p0.ReadSubtree();
                            var orders = new List<byllj>();
                            while (qrwkp(orderSubtree)) {
                                if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                    if (orderSubtree.LocalName == "FieldOrder") { fieldOrderReader = cysrc.lfljp("FieldOrder"); orders.Add(fieldOrderReader.psqsz(orderSubtree.ReadSubtree())); jkkwj(p0, "FieldOrder"); }
                                }
                                mpjoc(orderSubtree);
                            }
                            p1.qfuni = orders.ToArray();
                            break;
                        // ParentFolderIds may hold both DistinguishedFolderId and FolderId
                        // children. Each parsed value is cast to `xyjsa`, so a result of another
                        // type makes the cast throw `InvalidCastException`, and other child names
                        // are passed over.
                        case "ParentFolderIds":
                            var folderSubtree = p0.ReadSubtree();
                            var folderIds = new List<xyjsa>();
                            while (qrwkp(folderSubtree)) {
                                if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                    switch (folderSubtree.LocalName) {
                                        case "DistinguishedFolderId": distinguishedFolderIdReader = ihfuj.lpdne("DistinguishedFolderId"); folderIds.Add((xyjsa)distinguishedFolderIdReader.psqsz(folderSubtree.ReadSubtree())); jkkwj(p0, "DistinguishedFolderId"); break;
                                        case "FolderId": folderIdReader = alszd.jozcq("FolderId"); folderIds.Add((xyjsa)folderIdReader.psqsz(folderSubtree.ReadSubtree())); jkkwj(p0, "FolderId"); break;
                                    }
                                }
                                mpjoc(folderSubtree);
                            }
                            // Folder ids keep document order; a DistinguishedFolderId followed by
                            // a FolderId gives a two-element array with the distinguished one
                            // first.
                            p1.gglqu = folderIds.ToArray();
                            break;
                        case "QueryString": queryStringReader = hrgpv.wimlf("QueryString"); p1.cnuju = queryStringReader.psqsz(p0.ReadSubtree()); jkkwj(p0, "QueryString"); break;
                        case "Traversal":
                            var traversalText = p0.ReadContentAsString();
                            // Traversal here is converted by `hcyaa.vgwnl` into `ntouq`, and
                            // unlike in `baawi`, no presence flag is set beside it.
                            p1.ntouq = hcyaa.vgwnl(traversalText);
                            break;
                        default: fallbackReader.frfzl(p0, p1); break;
                    }
                }
                if (nkzhl) mpjoc(p0);
            } while (tlkha(p0));
        }
    }

    /// <summary>
    /// Fills a `gdavw` from its element's children: a list of item ids, a target folder and a save
    /// flag.
    /// </summary>
    internal class xvobl : qcrqy<gdavw> {
        private szlxy fallbackReader;
        private fadfm recurringMasterItemIdReader;
        private dqndl recurringMasterItemIdRangesReader;
        private wrgra itemIdReader;
        private kizzd occurrenceItemIdReader;
        private futtj savedItemFolderIdReader;

        public static xvobl fonqc(string p0) { var existing = ishkr.iscur<xvobl>(p0); if (existing != null) { return existing; } var created = new xvobl(p0); ishkr.tznpd(created); return created; }
        public xvobl(string elementName) : base(elementName) { fallbackReader = szlxy.lyuhc(null); }
        public override void mtkvd(System.Xml.XmlReader p0, gdavw p1) {
            var advance = gzoxv(p0); if (advance) mpjoc(p0);
            do {
                if (p0.NodeType == System.Xml.XmlNodeType.Element || p0.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (p0.LocalName) {
                        // ItemIds can hold four kinds of id child. Each parsed value is cast to
                        // `ypsqv` and appended in document order, and any other child name is
                        // passed over.
                        case "ItemIds":
                            var subtree = p0.ReadSubtree();
                            var itemIds = new List<ypsqv>();
                            while (qrwkp(subtree)) {
                                if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                    switch (subtree.LocalName) {
                                        case "RecurringMasterItemId": recurringMasterItemIdReader = fadfm.wvptz("RecurringMasterItemId"); itemIds.Add((ypsqv)recurringMasterItemIdReader.psqsz(subtree.ReadSubtree())); jkkwj(p0, "RecurringMasterItemId"); break;
                                        case "RecurringMasterItemIdRanges": recurringMasterItemIdRangesReader = dqndl.ddqxw("RecurringMasterItemIdRanges"); itemIds.Add((ypsqv)recurringMasterItemIdRangesReader.psqsz(subtree.ReadSubtree())); jkkwj(p0, "RecurringMasterItemIdRanges"); break;
                                        case "ItemId": itemIdReader = wrgra.sdukf("ItemId"); itemIds.Add((ypsqv)itemIdReader.psqsz(subtree.ReadSubtree())); jkkwj(p0, "ItemId"); break;
                                        case "OccurrenceItemId": occurrenceItemIdReader = kizzd.nxwqg("OccurrenceItemId"); itemIds.Add((ypsqv)occurrenceItemIdReader.psqsz(subtree.ReadSubtree())); jkkwj(p0, "OccurrenceItemId"); break;
                                    }
                                }
                                mpjoc(subtree);
                            }
                            // An ItemIds element with no recognised children gives a zero-length
                            // array on `fjklc`.
                            p1.fjklc = itemIds.ToArray();
                            break;
                        case "SavedItemFolderId": savedItemFolderIdReader = futtj.pbarn("SavedItemFolderId"); p1.solfl = savedItemFolderIdReader.psqsz(p0.ReadSubtree()); jkkwj(p0, "SavedItemFolderId"); break;
                        // `ReadContentAsBoolean` takes the XML Schema boolean forms "true",
                        // "false", "1" and "0"; other text throws, and no presence flag is kept
                        // for this value.
                        case "SaveItemToFolder": p1.ntfio = p0.ReadContentAsBoolean(); break;
                        default: fallbackReader.frfzl(p0, p1); break;
                    }
                }
                if (nkzhl) mpjoc(p0);
            } while (tlkha(p0));
        }
    }

    /// <summary>
    /// Fills a `ppjfw` from its element's children: the archive source folder and the list of item
    /// ids.
    /// </summary>
    internal class dmvgh : qcrqy<ppjfw> {
        private szlxy fallbackReader;
        private futtj archiveSourceFolderIdReader;
        private wrgra itemIdReader;
        private kizzd occurrenceItemIdReader;
        private fadfm recurringMasterItemIdReader;
        private dqndl recurringMasterItemIdRangesReader;

        public static dmvgh dywge(string p0) { var existing = ishkr.iscur<dmvgh>(p0); if (existing != null) { return existing; } var created = new dmvgh(p0); ishkr.tznpd(created); return created; }
        public dmvgh(string elementName) : base(elementName) { fallbackReader = szlxy.lyuhc(null); }
        public override void mtkvd(System.Xml.XmlReader p0, ppjfw p1) {
            var advance = gzoxv(p0); if (advance) mpjoc(p0);
            do {
                if (p0.NodeType == System.Xml.XmlNodeType.Element || p0.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (p0.LocalName) {
                        // The folder id is parsed by the `futtj` reader looked up under the name
                        // ArchiveSourceFolderId and stored on `zzizi`.
                        case "ArchiveSourceFolderId": archiveSourceFolderIdReader = futtj.pbarn("ArchiveSourceFolderId"); p1.zzizi = archiveSourceFolderIdReader.psqsz(p0.ReadSubtree()); jkkwj(p0, "ArchiveSourceFolderId"); break;
                        // The same four id kinds as in `xvobl`, listed in a different case order.
                        // Case order in a switch does not change which branch runs, so each child
                        // is parsed the same way.
                        case "ItemIds":
                            var subtree = p0.ReadSubtree();
                            var itemIds = new List<ypsqv>();
                            while (qrwkp(subtree)) {
                                if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                    switch (subtree.LocalName) {
                                        case "ItemId": itemIdReader = wrgra.sdukf("ItemId"); itemIds.Add((ypsqv)itemIdReader.psqsz(subtree.ReadSubtree())); jkkwj(p0, "ItemId"); break;
                                        case "OccurrenceItemId": occurrenceItemIdReader = kizzd.nxwqg("OccurrenceItemId"); itemIds.Add((ypsqv)occurrenceItemIdReader.psqsz(subtree.ReadSubtree())); jkkwj(p0, "OccurrenceItemId"); break;
                                        case "RecurringMasterItemId": recurringMasterItemIdReader = fadfm.wvptz("RecurringMasterItemId"); itemIds.Add((ypsqv)recurringMasterItemIdReader.psqsz(subtree.ReadSubtree())); jkkwj(p0, "RecurringMasterItemId"); break;
                                        case "RecurringMasterItemIdRanges": recurringMasterItemIdRangesReader = dqndl.ddqxw("RecurringMasterItemIdRanges"); itemIds.Add((ypsqv)recurringMasterItemIdRangesReader.psqsz(subtree.ReadSubtree())); jkkwj(p0, "RecurringMasterItemIdRanges"); break;
                                    }
                                }
                                mpjoc(subtree);
                            }
                            // `acgzr` receives the ids in document order, and an empty ItemIds
                            // gives a zero-length array.
                            p1.acgzr = itemIds.ToArray();
                            break;
                        default: fallbackReader.frfzl(p0, p1); break;
                    }
                }
                if (nkzhl) mpjoc(p0);
            } while (tlkha(p0));
        }
    }

    /// <summary>
    /// Fills an `avliy` from its element's children: a destination folder, a list of item ids and
    /// the ReturnNewItemIds flag.
    /// </summary>
    internal class akmek : qcrqy<avliy> {
        private szlxy fallbackReader;
        private futtj toFolderIdReader;
        private kizzd occurrenceItemIdReader;
        private fadfm recurringMasterItemIdReader;
        private wrgra itemIdReader;
        private dqndl recurringMasterItemIdRangesReader;

        public static akmek oaiyh(string p0) { var existing = ishkr.iscur<akmek>(p0); if (existing != null) { return existing; } var created = new akmek(p0); ishkr.tznpd(created); return created; }
        public akmek(string elementName) : base(elementName) { fallbackReader = szlxy.lyuhc(null); }
        public override void mtkvd(System.Xml.XmlReader p0, avliy p1) {
            var advance = gzoxv(p0); if (advance) mpjoc(p0);
            do {
                if (p0.NodeType == System.Xml.XmlNodeType.Element || p0.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (p0.LocalName) {
                        // ToFolderId is parsed by the `futtj` reader registered under that name
                        // and stored on `bddfh`.
                        case "ToFolderId": toFolderIdReader = futtj.pbarn("ToFolderId"); p1.bddfh = toFolderIdReader.psqsz(p0.ReadSubtree()); jkkwj(p0, "ToFolderId"); break;
                        case "ItemIds":
                            var subtree = p0.ReadSubtree();
                            var itemIds = new List<ypsqv>();
                            while (qrwkp(subtree)) {
                                if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                    switch (subtree.LocalName) {
                                        case "OccurrenceItemId": occurrenceItemIdReader = kizzd.nxwqg("OccurrenceItemId"); itemIds.Add((ypsqv)occurrenceItemIdReader.psqsz(subtree.ReadSubtree())); jkkwj(p0, "OccurrenceItemId"); break;
                                        case "RecurringMasterItemId": recurringMasterItemIdReader = fadfm.wvptz("RecurringMasterItemId"); itemIds.Add((ypsqv)recurringMasterItemIdReader.psqsz(subtree.ReadSubtree())); jkkwj(p0, "RecurringMasterItemId"); break;
                                        case "ItemId": itemIdReader = wrgra.sdukf("ItemId"); itemIds.Add((ypsqv)itemIdReader.psqsz(subtree.ReadSubtree())); jkkwj(p0, "ItemId"); break;
                                        case "RecurringMasterItemIdRanges": recurringMasterItemIdRangesReader = dqndl.ddqxw("RecurringMasterItemIdRanges"); itemIds.Add((ypsqv)recurringMasterItemIdRangesReader.psqsz(subtree.ReadSubtree())); jkkwj(p0, "RecurringMasterItemIdRanges"); break;
                                    }
                                }
                                mpjoc(subtree);
                            }
                            // `xrrmj` receives the ids in document order, with a zero-length array
                            // for an ItemIds element that has no recognised children.
                            p1.xrrmj = itemIds.ToArray();
                            break;
                        case "ReturnNewItemIds":
                            // "1" and "0" are read first; other flag text goes through
                            // Convert.ToBoolean, which accepts only "true" or "false" in any
                            // letter case, with surrounding white space ignored. An empty element
                            // is skipped, so bhvtn and plenc keep their previous values and plenc
                            // stays false.
                            if (!p0.IsEmptyElement) { p0.Read(); var flagText = p0.Value.Trim();
                                // Worked cases: " 1 " trims to "1" and gives true without calling
                                // Convert; "0" gives false; "True" reaches `Convert.ToBoolean` and
                                // gives true; "yes" makes Convert throw `FormatException`.
                                p1.bhvtn = flagText == "1"
                                    || (flagText != "0" && System.Convert.ToBoolean(flagText));
                                // `plenc` is set only after the parse above succeeds, so if
                                // Convert throws, it keeps its previous value.
                                p1.plenc = true; } break;
                        // Any other child name, including unknown ones, goes to the fallback
                        // reader, as in the other classes.
                        default: fallbackReader.frfzl(p0, p1); break;
                    }
                }
                if (nkzhl) mpjoc(p0);
            } while (tlkha(p0));
        }
    }
}
