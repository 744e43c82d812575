/*
 * Turns XML into objects for item changes, item deletions, read flags, folder hierarchy changes
 * and calendar folders with their permission sets. Each class pairs a GetInstance get-or-create
 * entry point with a DeserializeContent loop. That loop walks the reader and matches each element
 * or attribute by local name. A match either converts its text with Convert or hands a ReadSubtree
 * reader to a nested serializer's DeserializeX. Serializers nest: the hierarchy response uses the
 * changes reader, which uses the create-or-update reader, which uses the calendar folder reader,
 * which uses the permission set reader and falls back to BaseFolderSerializer. Two name-to-index
 * dictionaries live in static fields of rjkkm, are built on first use and are shared by every
 * instance.
 */
#pragma warning disable 1591

namespace rtuin {
    
    
    /// <summary>
    /// Fills a biian from its element. Any of the eleven item element names sets x.Subject, so the
    /// object holds one item whatever its kind. If several such children appear, each overwrites
    /// Subject and the last one read is kept.
    /// </summary>
    internal class SyncFolderItemsCreateOrUpdateSerializer : XmlSerializer8<rtuin.biian> {
        
        /// <summary>
        /// This and the following nested serializer fields each hold one item kind's serializer.
        /// Each is reassigned from its factory right before use and is read only within that same
        /// case.
        /// </summary>
        private rtuin.qusin postItemSerializer;
        
        private rtuin.whuvd meetingCancellationSerializer;
        
        private rtuin.niuxa taskSerializer;
        
        private rtuin.hkvnr contactSerializer;
        
        private rtuin.fyixd distributionListSerializer;
        
        private rtuin.fehph itemSerializer;
        
        private rtuin.ykroa calendarItemSerializer;
        
        private rtuin.kofyj meetingMessageSerializer;
        
        private rtuin.wdmnq meetingRequestSerializer;
        
        private rtuin.ugljb meetingResponseSerializer;
        
        private rtuin.jzikx messageSerializer;
        
        /// <summary>
        /// Get-or-create: returns what TryGet yields for this argument. Only when that is null does
        /// it construct a new instance and hand it to Set, so later calls can reuse it. Every
        /// GetInstance in this file follows the same pattern.
        /// </summary>
        public static rtuin.SyncFolderItemsCreateOrUpdateSerializer GetInstance(string defaultNamespace) {
            rtuin.SyncFolderItemsCreateOrUpdateSerializer result = (rtuin.SyncFolderItemsCreateOrUpdateSerializer.TryGet<rtuin.SyncFolderItemsCreateOrUpdateSerializer>(defaultNamespace));
            if ((result == null)) {
                result = new rtuin.SyncFolderItemsCreateOrUpdateSerializer(defaultNamespace);
                rtuin.SyncFolderItemsCreateOrUpdateSerializer.Set(result);
            }
            return result;
        }
        
        /// <summary>
        /// GetInstance passes its defaultNamespace argument here as elementName, so one string
        /// serves as both.
        /// </summary>
        public SyncFolderItemsCreateOrUpdateSerializer(string elementName) : 
                base(elementName) {
        }
        
        /// <summary>
        /// Reads the start tag, then loops over the nodes and dispatches each element or attribute
        /// by local name through the shared map. Names outside the map leave x unchanged. Looping
        /// stops when xjgse returns false.
        /// </summary>
        public override void DeserializeContent(System.Xml.XmlReader r, rtuin.biian x) {
            bool isEmpty = ReadStartElement(r);
            // When ReadStartElement reports an empty element, UnknownNode is called here. The
            // do-while body below still runs once before xjgse is first checked.
            if (isEmpty) {
                UnknownNode(r);
            }
            do {
                // Both element and attribute nodes pass this test. Other node types, such as text
                // or end tags, skip straight to the tmjpg check.
                if (((r.NodeType == System.Xml.XmlNodeType.Element) 
                            || (r.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string name = r.LocalName;
                    if ((name != null)) {
                        // The map is kept in the static field rjkkm.jignx and built by whichever
                        // call first finds it null; later calls reuse it. Dictionary.Add throws on
                        // a duplicate key, so each name may appear only once here.
                        if ((rtuin.rjkkm.jignx == null)) {
                            System.Collections.Generic.Dictionary<string, int> map = new System.Collections.Generic.Dictionary<string, int>(11);
                            map.Add("PostItem", 0);
                            map.Add("MeetingCancellation", 1);
                            map.Add("Task", 2);
                            map.Add("Contact", 3);
                            map.Add("DistributionList", 4);
                            map.Add("Item", 5);
                            map.Add("CalendarItem", 6);
                            map.Add("MeetingMessage", 7);
                            map.Add("MeetingRequest", 8);
                            map.Add("MeetingResponse", 9);
                            map.Add("Message", 10);
                            rtuin.rjkkm.jignx = map;
                        }
                        // TryGetValue sets index to the matched value. For example, "Contact"
                        // gives 3 and selects the hkvnr case. A name such as "Folder" is not in
                        // the map, returns false, and the node is passed over.
                        int index = 0;
                        if (rtuin.rjkkm.jignx.TryGetValue(name, out index)) {
                            switch (index) {
                                case 0:
                                    // Each case follows the same steps. It fetches the serializer
                                    // from its factory with the matching element name, then reads
                                    // the element through a ReadSubtree reader scoped to that
                                    // element and its descendants. It stores the result in Subject
                                    // and calls FinishChild with the same name.
                                    this.postItemSerializer = rtuin.qusin.ppyeo("PostItem");
                                    x.Subject = this.postItemSerializer.DeserializeX(r.ReadSubtree());
                                    FinishChild(r, "PostItem");
                                    break;
                                case 1:
                                    this.meetingCancellationSerializer = rtuin.whuvd.fcybo("MeetingCancellation");
                                    x.Subject = this.meetingCancellationSerializer.DeserializeX(r.ReadSubtree());
                                    FinishChild(r, "MeetingCancellation");
                                    break;
                                case 2:
                                    this.taskSerializer = rtuin.niuxa.rljtu("Task");
                                    x.Subject = this.taskSerializer.DeserializeX(r.ReadSubtree());
                                    FinishChild(r, "Task");
                                    break;
                                case 3:
                                    this.contactSerializer = rtuin.hkvnr.gpeow("Contact");
                                    x.Subject = this.contactSerializer.DeserializeX(r.ReadSubtree());
                                    FinishChild(r, "Contact");
                                    break;
                                case 4:
                                    this.distributionListSerializer = rtuin.fyixd.nrmfv("DistributionList");
                                    x.Subject = this.distributionListSerializer.DeserializeX(r.ReadSubtree());
                                    FinishChild(r, "DistributionList");
                                    break;
                                case 5:
                                    this.itemSerializer = rtuin.fehph.geucr("Item");
                                    x.Subject = this.itemSerializer.DeserializeX(r.ReadSubtree());
                                    FinishChild(r, "Item");
                                    break;
                                case 6:
                                    this.calendarItemSerializer = rtuin.ykroa.ffwqy("CalendarItem");
                                    x.Subject = this.calendarItemSerializer.DeserializeX(r.ReadSubtree());
                                    FinishChild(r, "CalendarItem");
                                    break;
                                case 7:
                                    this.meetingMessageSerializer = rtuin.kofyj.lxulc("MeetingMessage");
                                    x.Subject = this.meetingMessageSerializer.DeserializeX(r.ReadSubtree());
                                    FinishChild(r, "MeetingMessage");
                                    break;
                                case 8:
                                    this.meetingRequestSerializer = rtuin.wdmnq.jngfj("MeetingRequest");
                                    x.Subject = this.meetingRequestSerializer.DeserializeX(r.ReadSubtree());
                                    FinishChild(r, "MeetingRequest");
                                    break;
                                case 9:
                                    this.meetingResponseSerializer = rtuin.ugljb.wguch("MeetingResponse");
                                    x.Subject = this.meetingResponseSerializer.DeserializeX(r.ReadSubtree());
                                    FinishChild(r, "MeetingResponse");
                                    break;
                                case 10:
                                    this.messageSerializer = rtuin.jzikx.lqcmf("Message");
                                    x.Subject = this.messageSerializer.DeserializeX(r.ReadSubtree());
                                    FinishChild(r, "Message");
                                    break;
                            }
                        }
                    }
                }
                // When tmjpg is true, UnknownNode is called at the end of every pass, whether or
                // not the node was matched.
                if (this.tmjpg) {
                    UnknownNode(r);
                }
            }
            while ((xjgse(r) != false));
        }
    }
    
    /// <summary>
    /// Fills a setrx from its element. Only an ItemId child is read, through the vmucm serializer;
    /// any other name is ignored. A repeated ItemId overwrites the earlier one.
    /// </summary>
    internal class SyncFolderItemsDeleteSerializer : XmlSerializer8<rtuin.setrx> {
        
        private rtuin.vmucm itemIdSerializer;
        
        public static rtuin.SyncFolderItemsDeleteSerializer GetInstance(string defaultNamespace) {
            rtuin.SyncFolderItemsDeleteSerializer result = (rtuin.SyncFolderItemsDeleteSerializer.TryGet<rtuin.SyncFolderItemsDeleteSerializer>(defaultNamespace));
            if ((result == null)) {
                result = new rtuin.SyncFolderItemsDeleteSerializer(defaultNamespace);
                rtuin.SyncFolderItemsDeleteSerializer.Set(result);
            }
            return result;
        }
        
        public SyncFolderItemsDeleteSerializer(string elementName) : 
                base(elementName) {
        }
        
        /// <summary>
        /// Same loop shape as the create-or-update reader: start tag, then one pass per node until
        /// xjgse returns false, with a single name test in place of the map.
        /// </summary>
        public override void DeserializeContent(System.Xml.XmlReader r, rtuin.setrx x) {
            bool isEmpty = ReadStartElement(r);
            if (isEmpty) {
                UnknownNode(r);
            }
            do {
                if (((r.NodeType == System.Xml.XmlNodeType.Element) 
                            || (r.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string name = r.LocalName;
                    if ((name != null)) {
                        if ((name == "ItemId")) {
                            // The factory is called again for each ItemId met, and its result
                            // replaces the field before the subtree is handed to DeserializeX.
                            this.itemIdSerializer = rtuin.vmucm.kmnwk("ItemId");
                            x.ItemId = this.itemIdSerializer.DeserializeX(r.ReadSubtree());
                            FinishChild(r, "ItemId");
                        }
                    }
                }
                if (this.tmjpg) {
                    UnknownNode(r);
                }
            }
            while ((xjgse(r) != false));
        }
    }
    
    /// <summary>
    /// Reads the same ItemId as the delete serializer and adds an IsRead flag taken from the
    /// element's text.
    /// </summary>
    internal class SyncFolderItemsReadFlagSerializer : XmlSerializer8<rtuin.kabte> {
        
        private rtuin.vmucm itemIdSerializer;
        
        public static rtuin.SyncFolderItemsReadFlagSerializer GetInstance(string defaultNamespace) {
            rtuin.SyncFolderItemsReadFlagSerializer result = (rtuin.SyncFolderItemsReadFlagSerializer.TryGet<rtuin.SyncFolderItemsReadFlagSerializer>(defaultNamespace));
            if ((result == null)) {
                result = new rtuin.SyncFolderItemsReadFlagSerializer(defaultNamespace);
                rtuin.SyncFolderItemsReadFlagSerializer.Set(result);
            }
            return result;
        }
        
        public SyncFolderItemsReadFlagSerializer(string elementName) : 
                base(elementName) {
        }
        
        public override void DeserializeContent(System.Xml.XmlReader r, rtuin.kabte x) {
            bool isEmpty = ReadStartElement(r);
            if (isEmpty) {
                UnknownNode(r);
            }
            do {
                if (((r.NodeType == System.Xml.XmlNodeType.Element) 
                            || (r.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string name = r.LocalName;
                    if ((name != null)) {
                        if ((name == "ItemId")) {
                            this.itemIdSerializer = rtuin.vmucm.kmnwk("ItemId");
                            x.ItemId = this.itemIdSerializer.DeserializeX(r.ReadSubtree());
                            FinishChild(r, "ItemId");
                        }
                        else {
                            // An empty IsRead element leaves x.IsRead unchanged, because the
                            // branch only reads text when IsEmptyElement is false.
                            if ((name == "IsRead")) {
                                if ((r.IsEmptyElement == false)) {
                                    // Read moves from the start tag onto its content, so Value is
                                    // that node's string; for example "true" yields IsRead true.
                                    r.Read();
                                    string xmlData = r.Value;
                                    // Convert.ToBoolean accepts "true" or "false" in any letter
                                    // case with surrounding white space. It throws FormatException
                                    // on other text such as "1".
                                    x.IsRead = System.Convert.ToBoolean(xmlData);
                                }
                            }
                        }
                    }
                }
                if (this.tmjpg) {
                    UnknownNode(r);
                }
            }
            while ((xjgse(r) != false));
        }
    }
    
    /// <summary>
    /// Fills a zqgqo. It reads SyncState, IncludesLastFolderInRange and Changes itself and passes
    /// every other node to the vmnyu serializer. Both readers receive the same x, so fields from
    /// either land on one object.
    /// </summary>
    internal class SyncFolderHierarchyResponseMessageSerializer : XmlSerializer8<rtuin.zqgqo> {
        
        private rtuin.vmnyu baseSerializer;
        
        private rtuin.SyncFolderHierarchyChangesSerializer changesSerializer;
        
        public static rtuin.SyncFolderHierarchyResponseMessageSerializer GetInstance(string defaultNamespace) {
            rtuin.SyncFolderHierarchyResponseMessageSerializer result = (rtuin.SyncFolderHierarchyResponseMessageSerializer.TryGet<rtuin.SyncFolderHierarchyResponseMessageSerializer>(defaultNamespace));
            if ((result == null)) {
                result = new rtuin.SyncFolderHierarchyResponseMessageSerializer(defaultNamespace);
                rtuin.SyncFolderHierarchyResponseMessageSerializer.Set(result);
            }
            return result;
        }
        
        public SyncFolderHierarchyResponseMessageSerializer(string elementName) : 
                base(elementName) {
            // The fallback serializer is fetched once in the constructor with a null argument and
            // kept for the life of this instance. The Changes serializer, by contrast, is fetched
            // again for each element.
            this.baseSerializer = rtuin.vmnyu.akmer(null);
        }
        
        public override void DeserializeContent(System.Xml.XmlReader r, rtuin.zqgqo x) {
            bool isEmpty = ReadStartElement(r);
            if (isEmpty) {
                UnknownNode(r);
            }
            do {
                if (((r.NodeType == System.Xml.XmlNodeType.Element) 
                            || (r.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string name = r.LocalName;
                    // There is no null check on name here. Any node whose name matches none of the
                    // three branches, null included, reaches the fallback serializer.
                    if ((name == "SyncState")) {
                        if ((r.IsEmptyElement == false)) {
                            r.Read();
                            string xmlData = r.Value;
                            // SyncState keeps the raw text without conversion; an empty element
                            // leaves the earlier value in place.
                            x.SyncState = xmlData;
                        }
                    }
                    else {
                        if ((name == "IncludesLastFolderInRange")) {
                            if ((r.IsEmptyElement == false)) {
                                r.Read();
                                string includesLastData = r.Value;
                                // Parsed like IsRead. The Specified flag is set only after the
                                // conversion returns, so a FormatException or an empty element
                                // leaves the flag as it was.
                                x.IncludesLastFolderInRange = System.Convert.ToBoolean(includesLastData);
                                x.IncludesLastFolderInRangeSpecified = true;
                            }
                        }
                        else {
                            if ((name == "Changes")) {
                                this.changesSerializer = rtuin.SyncFolderHierarchyChangesSerializer.GetInstance("Changes");
                                x.Changes = this.changesSerializer.DeserializeX(r.ReadSubtree());
                                FinishChild(r, "Changes");
                            }
                            else {
                                // Any other element or attribute is passed, with the same reader
                                // and object, to vmnyu's DeserializeContent. That call continues
                                // from the reader's current position, and control then returns
                                // here for the tmjpg check and the next xjgse call.
                                this.baseSerializer.DeserializeContent(r, x);
                            }
                        }
                    }
                }
                if (this.tmjpg) {
                    UnknownNode(r);
                }
            }
            while ((xjgse(r) != false));
        }
    }
    
    /// <summary>
    /// Fills a mavhg with an ordered run of Create, Update and Delete entries kept in two parallel
    /// arrays. Items holds the objects, and ItemsElementName records which element each came from.
    /// </summary>
    internal class SyncFolderHierarchyChangesSerializer : XmlSerializer8<rtuin.mavhg> {
        
        private rtuin.SyncFolderHierarchyCreateOrUpdateSerializer createOrUpdateSerializer;
        
        private rtuin.tvahq deleteSerializer;
        
        public static rtuin.SyncFolderHierarchyChangesSerializer GetInstance(string defaultNamespace) {
            rtuin.SyncFolderHierarchyChangesSerializer result = (rtuin.SyncFolderHierarchyChangesSerializer.TryGet<rtuin.SyncFolderHierarchyChangesSerializer>(defaultNamespace));
            if ((result == null)) {
                result = new rtuin.SyncFolderHierarchyChangesSerializer(defaultNamespace);
                rtuin.SyncFolderHierarchyChangesSerializer.Set(result);
            }
            return result;
        }
        
        public SyncFolderHierarchyChangesSerializer(string elementName) : 
                base(elementName) {
        }
        
        public override void DeserializeContent(System.Xml.XmlReader r, rtuin.mavhg x) {
            bool isEmpty = ReadStartElement(r);
            if (isEmpty) {
                UnknownNode(r);
            }
            // Existing arrays are copied into lists, so entries already on x are kept and new ones
            // are appended after them. A null array starts an empty list.
            System.Collections.Generic.List<object> collection = (((x.Items == null) 
                        == false) 
                        ? new System.Collections.Generic.List<object>(x.Items) : new System.Collections.Generic.List<object>());
            System.Collections.Generic.List<rtuin.ilcak> elementNames = (((x.ItemsElementName == null) 
                        == false) 
                        ? new System.Collections.Generic.List<rtuin.ilcak>(x.ItemsElementName) : new System.Collections.Generic.List<rtuin.ilcak>());
            do {
                if (((r.NodeType == System.Xml.XmlNodeType.Element) 
                            || (r.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string name = r.LocalName;
                    if ((name != null)) {
                        if ((name == "Create")) {
                            // Create and Update share one serializer type, fetched with different
                            // element names. The two are told apart afterwards only by the ilcak
                            // value added to elementNames.
                            this.createOrUpdateSerializer = rtuin.SyncFolderHierarchyCreateOrUpdateSerializer.GetInstance("Create");
                            collection.Add(this.createOrUpdateSerializer.DeserializeX(r.ReadSubtree()));
                            FinishChild(r, "Create");
                            // Each Add to collection is paired with one Add to elementNames, so
                            // index i of Items matches index i of ItemsElementName. For example,
                            // Create then Delete gives Items[0] from the create-or-update
                            // serializer tagged wbsdu and Items[1] from tvahq tagged vhcqe.
                            elementNames.Add(rtuin.ilcak.wbsdu);
                        }
                        else {
                            if ((name == "Update")) {
                                this.createOrUpdateSerializer = rtuin.SyncFolderHierarchyCreateOrUpdateSerializer.GetInstance("Update");
                                collection.Add(this.createOrUpdateSerializer.DeserializeX(r.ReadSubtree()));
                                FinishChild(r, "Update");
                                elementNames.Add(rtuin.ilcak.asjoj);
                            }
                            else {
                                if ((name == "Delete")) {
                                    this.deleteSerializer = rtuin.tvahq.jhila("Delete");
                                    collection.Add(this.deleteSerializer.DeserializeX(r.ReadSubtree()));
                                    FinishChild(r, "Delete");
                                    elementNames.Add(rtuin.ilcak.vhcqe);
                                }
                            }
                        }
                    }
                }
                if (this.tmjpg) {
                    UnknownNode(r);
                }
            }
            while ((xjgse(r) != false));
            // Both arrays are written only after the loop ends. If reading throws part way, x
            // keeps its earlier Items and ItemsElementName.
            x.Items = collection.ToArray();
            x.ItemsElementName = elementNames.ToArray();
        }
    }
    
    /// <summary>
    /// Fills an fmnya from whichever folder element it holds. Five folder kinds are recognized and
    /// each writes x.Item, so if several appear the last one read is kept.
    /// </summary>
    internal class SyncFolderHierarchyCreateOrUpdateSerializer : XmlSerializer8<rtuin.fmnya> {
        
        private rtuin.bmtzz tasksFolderSerializer;
        
        private rtuin.ajbti contactsFolderSerializer;
        
        private rtuin.hgnti searchFolderSerializer;
        
        private rtuin.rjstg folderSerializer;
        
        private rtuin.CalendarFolderSerializer calendarFolderSerializer;
        
        public static rtuin.SyncFolderHierarchyCreateOrUpdateSerializer GetInstance(string defaultNamespace) {
            rtuin.SyncFolderHierarchyCreateOrUpdateSerializer result = (rtuin.SyncFolderHierarchyCreateOrUpdateSerializer.TryGet<rtuin.SyncFolderHierarchyCreateOrUpdateSerializer>(defaultNamespace));
            if ((result == null)) {
                result = new rtuin.SyncFolderHierarchyCreateOrUpdateSerializer(defaultNamespace);
                rtuin.SyncFolderHierarchyCreateOrUpdateSerializer.Set(result);
            }
            return result;
        }
        
        public SyncFolderHierarchyCreateOrUpdateSerializer(string elementName) : 
                base(elementName) {
        }
        
        public override void DeserializeContent(System.Xml.XmlReader r, rtuin.fmnya x) {
            bool isEmpty = ReadStartElement(r);
            if (isEmpty) {
                UnknownNode(r);
            }
            do {
                if (((r.NodeType == System.Xml.XmlNodeType.Element) 
                            || (r.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string name = r.LocalName;
                    if ((name != null)) {
                        // Names are tested one after another in a nested else chain, and only the
                        // first match runs. Unmatched names do nothing beyond the tmjpg check.
                        if ((name == "TasksFolder")) {
                            this.tasksFolderSerializer = rtuin.bmtzz.uhrsg("TasksFolder");
                            x.Item = this.tasksFolderSerializer.DeserializeX(r.ReadSubtree());
                            FinishChild(r, "TasksFolder");
                        }
                        else {
                            if ((name == "ContactsFolder")) {
                                this.contactsFolderSerializer = rtuin.ajbti.knulf("ContactsFolder");
                                x.Item = this.contactsFolderSerializer.DeserializeX(r.ReadSubtree());
                                FinishChild(r, "ContactsFolder");
                            }
                            else {
                                if ((name == "SearchFolder")) {
                                    this.searchFolderSerializer = rtuin.hgnti.gevpv("SearchFolder");
                                    x.Item = this.searchFolderSerializer.DeserializeX(r.ReadSubtree());
                                    FinishChild(r, "SearchFolder");
                                }
                                else {
                                    if ((name == "Folder")) {
                                        this.folderSerializer = rtuin.rjstg.mneke("Folder");
                                        x.Item = this.folderSerializer.DeserializeX(r.ReadSubtree());
                                        FinishChild(r, "Folder");
                                    }
                                    else {
                                        if ((name == "CalendarFolder")) {
                                            // CalendarFolder uses the serializer class defined
                                            // later in this file. Its reading rules, including the
                                            // fallback to BaseFolderSerializer, apply to this
                                            // branch.
                                            this.calendarFolderSerializer = rtuin.CalendarFolderSerializer.GetInstance("CalendarFolder");
                                            x.Item = this.calendarFolderSerializer.DeserializeX(r.ReadSubtree());
                                            FinishChild(r, "CalendarFolder");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                if (this.tmjpg) {
                    UnknownNode(r);
                }
            }
            while ((xjgse(r) != false));
        }
    }
    
    /// <summary>
    /// Reads the fields shared by folder objects into a yikib. It derives from XmlSerializer11
    /// rather than the generic base, and its DeserializeContent is a plain public method. Other
    /// serializers call it directly on their own objects, as the calendar folder serializer does.
    /// </summary>
    internal class BaseFolderSerializer : XmlSerializer11 {
        
        private rtuin.dxyhv folderIdSerializer;
        
        private rtuin.ecxcz extendedPropertySerializer;
        
        private rtuin.kaswf managedFolderInformationSerializer;
        
        private rtuin.lgonx effectiveRightsSerializer;
        
        private rtuin.jolvu retentionTagSerializer;
        
        public static rtuin.BaseFolderSerializer GetInstance(string defaultNamespace) {
            rtuin.BaseFolderSerializer result = (rtuin.BaseFolderSerializer.TryGet<rtuin.BaseFolderSerializer>(defaultNamespace));
            if ((result == null)) {
                result = new rtuin.BaseFolderSerializer(defaultNamespace);
                rtuin.BaseFolderSerializer.Set(result);
            }
            return result;
        }
        
        public BaseFolderSerializer(string elementName) : 
                base(elementName) {
        }
        
        /// <summary>
        /// This method is not an override, so callers pass any object that converts to yikib. For
        /// example, CalendarFolderSerializer passes its klwmk here, which compiles only if klwmk
        /// converts to yikib.
        /// </summary>
        public void DeserializeContent(System.Xml.XmlReader r, rtuin.yikib x) {
            bool isEmpty = ReadStartElement(r);
            if (isEmpty) {
                UnknownNode(r);
            }
            // ExtendedProperty values accumulate across the loop on top of any already on x, and
            // the array is replaced once the loop finishes. A null starting array begins an empty
            // list.
            System.Collections.Generic.List<rtuin.jraxh> extendedProperties = (((x.ExtendedProperty == null) 
                        == false) 
                        ? new System.Collections.Generic.List<rtuin.jraxh>(x.ExtendedProperty) : new System.Collections.Generic.List<rtuin.jraxh>());
            do {
                if (((r.NodeType == System.Xml.XmlNodeType.Element) 
                            || (r.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string name = r.LocalName;
                    if ((name != null)) {
                        // The second shared map is stored in rjkkm.hnife and built with twelve
                        // names on first use. For example, "TotalCount" maps to 4 and "ArchiveTag"
                        // to 11.
                        if ((rtuin.rjkkm.hnife == null)) {
                            System.Collections.Generic.Dictionary<string, int> map = new System.Collections.Generic.Dictionary<string, int>(12);
                            map.Add("FolderId", 0);
                            map.Add("ParentFolderId", 1);
                            map.Add("FolderClass", 2);
                            map.Add("DisplayName", 3);
                            map.Add("TotalCount", 4);
                            map.Add("ChildFolderCount", 5);
                            map.Add("ExtendedProperty", 6);
                            map.Add("ManagedFolderInformation", 7);
                            map.Add("EffectiveRights", 8);
                            map.Add("DistinguishedFolderId", 9);
                            map.Add("PolicyTag", 10);
                            map.Add("ArchiveTag", 11);
                            rtuin.rjkkm.hnife = map;
                        }
                        int index = 0;
                        if (rtuin.rjkkm.hnife.TryGetValue(name, out index)) {
                            switch (index) {
                                case 0:
                                    // FolderId and ParentFolderId reuse one dxyhv field. Each case
                                    // refetches it with its own element name before reading, so
                                    // the field holds whichever was fetched last.
                                    this.folderIdSerializer = rtuin.dxyhv.mkjol("FolderId");
                                    x.FolderId = this.folderIdSerializer.DeserializeX(r.ReadSubtree());
                                    FinishChild(r, "FolderId");
                                    break;
                                case 1:
                                    this.folderIdSerializer = rtuin.dxyhv.mkjol("ParentFolderId");
                                    x.ParentFolderId = this.folderIdSerializer.DeserializeX(r.ReadSubtree());
                                    FinishChild(r, "ParentFolderId");
                                    break;
                                case 2:
                                    // Text fields read the node after the start tag. FolderClass
                                    // and DisplayName keep the raw string, and an empty element
                                    // leaves them unchanged.
                                    if ((r.IsEmptyElement == false)) {
                                        r.Read();
                                        string folderClassData = r.Value;
                                        x.FolderClass = folderClassData;
                                    }
                                    break;
                                case 3:
                                    if ((r.IsEmptyElement == false)) {
                                        r.Read();
                                        string displayNameData = r.Value;
                                        x.DisplayName = displayNameData;
                                    }
                                    break;
                                case 4:
                                    // Counts go through Convert.ToInt32; for example "42" gives 42
                                    // and sets TotalCountSpecified. Non-numeric text throws
                                    // FormatException, and values outside the Int32 range throw
                                    // OverflowException, both before the flag is set.
                                    if ((r.IsEmptyElement == false)) {
                                        r.Read();
                                        string totalCountData = r.Value;
                                        x.TotalCount = System.Convert.ToInt32(totalCountData);
                                        x.TotalCountSpecified = true;
                                    }
                                    break;
                                case 5:
                                    if ((r.IsEmptyElement == false)) {
                                        r.Read();
                                        string childFolderCountData = r.Value;
                                        x.ChildFolderCount = System.Convert.ToInt32(childFolderCountData);
                                        x.ChildFolderCountSpecified = true;
                                    }
                                    break;
                                case 6:
                                    this.extendedPropertySerializer = rtuin.ecxcz.eeiei("ExtendedProperty");
                                    // Each ExtendedProperty adds one entry, so repeated elements
                                    // build up a list rather than overwriting one another.
                                    extendedProperties.Add(this.extendedPropertySerializer.DeserializeX(r.ReadSubtree()));
                                    FinishChild(r, "ExtendedProperty");
                                    break;
                                case 7:
                                    this.managedFolderInformationSerializer = rtuin.kaswf.xfxbq("ManagedFolderInformation");
                                    x.ManagedFolderInformation = this.managedFolderInformationSerializer.DeserializeX(r.ReadSubtree());
                                    FinishChild(r, "ManagedFolderInformation");
                                    break;
                                case 8:
                                    this.effectiveRightsSerializer = rtuin.lgonx.pakgu("EffectiveRights");
                                    x.EffectiveRights = this.effectiveRightsSerializer.DeserializeX(r.ReadSubtree());
                                    FinishChild(r, "EffectiveRights");
                                    break;
                                case 9:
                                    // The text is converted by pdgdb.djzqm, and the Specified flag
                                    // is set after that call returns.
                                    if ((r.IsEmptyElement == false)) {
                                        r.Read();
                                        string distinguishedFolderIdData = r.Value;
                                        x.DistinguishedFolderId = rtuin.pdgdb.djzqm(distinguishedFolderIdData);
                                        x.DistinguishedFolderIdSpecified = true;
                                    }
                                    break;
                                case 10:
                                    // PolicyTag and ArchiveTag share the jolvu serializer field in
                                    // the same way as the two folder ids.
                                    this.retentionTagSerializer = rtuin.jolvu.hfrtj("PolicyTag");
                                    x.PolicyTag = this.retentionTagSerializer.DeserializeX(r.ReadSubtree());
                                    FinishChild(r, "PolicyTag");
                                    break;
                                case 11:
                                    this.retentionTagSerializer = rtuin.jolvu.hfrtj("ArchiveTag");
                                    x.ArchiveTag = this.retentionTagSerializer.DeserializeX(r.ReadSubtree());
                                    FinishChild(r, "ArchiveTag");
                                    break;
                            }
                        }
                    }
                }
                if (this.tmjpg) {
                    UnknownNode(r);
                }
            }
            while ((xjgse(r) != false));
            // Only ExtendedProperty is written after the loop; every other field is set as soon as
            // its element is met.
            x.ExtendedProperty = extendedProperties.ToArray();
        }
    }
    
    /// <summary>
    /// Fills a klwmk. It reads SharingEffectiveRights and PermissionSet itself and gives any other
    /// node to BaseFolderSerializer with the same object, so base folder fields and calendar fields
    /// land on one x.
    /// </summary>
    internal class CalendarFolderSerializer : XmlSerializer8<rtuin.klwmk> {
        
        private rtuin.BaseFolderSerializer baseFolderSerializer;
        
        private rtuin.CalendarPermissionSetSerializer permissionSetSerializer;
        
        public static rtuin.CalendarFolderSerializer GetInstance(string defaultNamespace) {
            rtuin.CalendarFolderSerializer result = (rtuin.CalendarFolderSerializer.TryGet<rtuin.CalendarFolderSerializer>(defaultNamespace));
            if ((result == null)) {
                result = new rtuin.CalendarFolderSerializer(defaultNamespace);
                rtuin.CalendarFolderSerializer.Set(result);
            }
            return result;
        }
        
        public CalendarFolderSerializer(string elementName) : 
                base(elementName) {
            // Fetched once per instance with a null argument through the same get-or-create path
            // the other serializers use, and kept for the fallback branch below.
            this.baseFolderSerializer = rtuin.BaseFolderSerializer.GetInstance(null);
        }
        
        public override void DeserializeContent(System.Xml.XmlReader r, rtuin.klwmk x) {
            bool isEmpty = ReadStartElement(r);
            if (isEmpty) {
                UnknownNode(r);
            }
            do {
                if (((r.NodeType == System.Xml.XmlNodeType.Element) 
                            || (r.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string name = r.LocalName;
                    if ((name == "SharingEffectiveRights")) {
                        if ((r.IsEmptyElement == false)) {
                            r.Read();
                            string xmlData = r.Value;
                            // The text is converted by vqore.dwogh, and the Specified flag is set
                            // after it returns. An empty element leaves both unchanged.
                            x.SharingEffectiveRights = rtuin.vqore.dwogh(xmlData);
                            x.SharingEffectiveRightsSpecified = true;
                        }
                    }
                    else {
                        if ((name == "PermissionSet")) {
                            this.permissionSetSerializer = rtuin.CalendarPermissionSetSerializer.GetInstance("PermissionSet");
                            x.PermissionSet = this.permissionSetSerializer.DeserializeX(r.ReadSubtree());
                            FinishChild(r, "PermissionSet");
                        }
                        else {
                            // There is no null check on name here, so every node that is neither
                            // of the two calendar names, null included, is handed to the base
                            // folder reader.
                            this.baseFolderSerializer.DeserializeContent(r, x);
                        }
                    }
                }
                if (this.tmjpg) {
                    UnknownNode(r);
                }
            }
            while ((xjgse(r) != false));
        }
    }
    
    /// <summary>
    /// Fills an idsrc with two arrays read from wrapper elements. CalendarPermissions is built from
    /// CalendarPermission children, and UnknownEntries from the text of UnknownEntry children.
    /// </summary>
    internal class CalendarPermissionSetSerializer : XmlSerializer8<rtuin.idsrc> {
        
        private rtuin.fphyb calendarPermissionSerializer;
        
        public static rtuin.CalendarPermissionSetSerializer GetInstance(string defaultNamespace) {
            rtuin.CalendarPermissionSetSerializer result = (rtuin.CalendarPermissionSetSerializer.TryGet<rtuin.CalendarPermissionSetSerializer>(defaultNamespace));
            if ((result == null)) {
                result = new rtuin.CalendarPermissionSetSerializer(defaultNamespace);
                rtuin.CalendarPermissionSetSerializer.Set(result);
            }
            return result;
        }
        
        public CalendarPermissionSetSerializer(string elementName) : 
                base(elementName) {
        }
        
        public override void DeserializeContent(System.Xml.XmlReader r, rtuin.idsrc x) {
            bool isEmpty = ReadStartElement(r);
            if (isEmpty) {
                UnknownNode(r);
            }
            do {
                if (((r.NodeType == System.Xml.XmlNodeType.Element) 
                            || (r.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string name = r.LocalName;
                    if ((name != null)) {
                        if ((name == "CalendarPermissions")) {
                            // The wrapper is read through its own subtree reader, and rzhry drives
                            // the inner loop over it in place of xjgse.
                            System.Xml.XmlReader readSubtree = r.ReadSubtree();
                            // A fresh list replaces x.CalendarPermissions when the wrapper ends. A
                            // second CalendarPermissions wrapper therefore discards the first
                            // one's entries, whereas the Changes reader appends.
                            System.Collections.Generic.List<rtuin.mowob> permissions = new System.Collections.Generic.List<rtuin.mowob>();
                            while ((rzhry(readSubtree) != false)) {
                                if ((r.NodeType == System.Xml.XmlNodeType.Element)) {
                                    string permissionName = readSubtree.LocalName;
                                    if ((permissionName != null)) {
                                        if ((permissionName == "CalendarPermission")) {
                                            this.calendarPermissionSerializer = rtuin.fphyb.xquen("CalendarPermission");
                                            // Each match adds one item from fphyb, read through a
                                            // reader nested inside the wrapper's subtree reader.
                                            permissions.Add(this.calendarPermissionSerializer.DeserializeX(readSubtree.ReadSubtree()));
                                            FinishChild(r, "CalendarPermission");
                                        }
                                    }
                                }
                                // UnknownNode runs on the inner reader after each pass, whether or
                                // not the node was matched.
                                UnknownNode(readSubtree);
                            }
                            x.CalendarPermissions = permissions.ToArray();
                        }
                        else {
                            if ((name == "UnknownEntries")) {
                                System.Xml.XmlReader reader = r.ReadSubtree();
                                // Each UnknownEntry contributes one string, taken from the node
                                // Read moves onto, and entries are kept in document order.
                                System.Collections.Generic.List<string> entries = new System.Collections.Generic.List<string>();
                                while ((rzhry(reader) != false)) {
                                    if ((r.NodeType == System.Xml.XmlNodeType.Element)) {
                                        string entryName = reader.LocalName;
                                        if ((entryName != null)) {
                                            if ((entryName == "UnknownEntry")) {
                                                reader.Read();
                                                string xmlData = reader.Value;
                                                entries.Add(xmlData);
                                            }
                                        }
                                    }
                                    UnknownNode(reader);
                                }
                                // As with permissions, the array is replaced rather than appended
                                // to, so entries already on x are dropped.
                                x.UnknownEntries = entries.ToArray();
                            }
                        }
                    }
                }
                if (this.tmjpg) {
                    UnknownNode(r);
                }
            }
            while ((xjgse(r) != false));
        }
    }
}
