/*
 * Reads XML into object graphs, with one class per target type, each overriding JB(reader, value)
 * to fill in place a value the caller already holds. Every class gets its instances through a
 * static SB, which returns what FO.B yields for that class and element name and otherwise builds a
 * new one and passes it to FO.N. Each JB walks the reader in one loop. Element or attribute nodes
 * are dispatched on their local name: recognised children are parsed from their text or handed as
 * a ReadSubtree reader to another class here, and the rest go to a base serializer where the class
 * has one. Notification data flows from YHV, MHV and FHV through LHV to the event readers, where
 * QHV and HHV fall back to CHV and CHV falls back to GHV; PHV feeds NHV and SHV feeds RHV.
 */
namespace Rebex.Exchange {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Xml;
    using System;
    
    
    /// <summary>
    /// Fills a BXT by passing every element or attribute node it meets to the ZQV serializer. It
    /// matches no element name of its own, so all BXT content is read only through that base
    /// serializer.
    /// </summary>
    internal class VHV : RO<BXT> {
        
        /// <summary>
        /// Obtained once in the constructor and reused for every node, so every read by this
        /// instance goes through the same base serializer object.
        /// </summary>
        private ZQV baseSerializer;
        
        public VHV(string elementName) : 
                base(elementName) {
            // The base serializer is requested with a null element name, unlike the named child
            // serializers that other classes here fetch each time they meet an element.
            this.baseSerializer = ZQV.SB(null);
        }
        
        /// <summary>
        /// A non-null result from FO.B is returned as is, with no new instance built. Only when
        /// FO.B returns null is a new VHV constructed, and it is passed to FO.N before being
        /// returned.
        /// </summary>
        public static VHV SB(string elementName) {
            VHV serializer = FO.B<VHV>(elementName);
            if ((serializer == null)) {
                serializer = new VHV(elementName);
                FO.N(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// Mutates the caller's BXT rather than returning a new object. The loop keeps the order
        /// used by every JB here: handle the current node if it is an element or attribute, then
        /// call GB when YB is set, then stop once FB returns false.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, BXT value) {
            bool hasMore;
            // When LB reports true for the starting position, GB runs once before the loop, so the
            // first pass sees the position GB leaves.
            if (this.LB(reader)) {
                this.GB(reader);
            }
            hasMore = false;
            for (;;) {
                // Attribute nodes pass this test as well as elements, so both are dispatched the
                // same way. Text, whitespace and end-element nodes get no handling and only reach
                // the YB, GB and FB steps.
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    // The same value object is passed down, so anything the base serializer sets
                    // lands directly on the caller's BXT.
                    this.baseSerializer.JB(reader, value);
                }
                if (this.YB) {
                    this.GB(reader);
                }
                // FB alone decides termination: once it returns false the loop ends and JB
                // returns, with nothing written afterwards.
                hasMore = this.FB(reader);
                if (!(hasMore)) break;
            }
        }
    }

    /// <summary>
    /// Same shape as VHV but for SXT: no element name is matched here, and every element or
    /// attribute node is delegated to the ZQV base serializer.
    /// </summary>
    internal class EHV : RO<SXT> {
        
        private ZQV baseSerializer;
        
        public EHV(string elementName) : 
                base(elementName) {
            this.baseSerializer = ZQV.SB(null);
        }
        
        /// <summary>
        /// Lookup-or-create exactly as in VHV.SB, keyed here by EHV and the element name.
        /// </summary>
        public static EHV SB(string elementName) {
            EHV serializer = FO.B<EHV>(elementName);
            if ((serializer == null)) {
                serializer = new EHV(elementName);
                FO.N(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlReader reader, SXT value) {
            bool hasMore;
            if (this.LB(reader)) {
                this.GB(reader);
            }
            hasMore = false;
            for (;;) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    this.baseSerializer.JB(reader, value);
                }
                if (this.YB) {
                    this.GB(reader);
                }
                hasMore = this.FB(reader);
                if (!(hasMore)) break;
            }
        }
    }

    /// <summary>
    /// Handles RXT the way VHV handles BXT, with ZQV as the only reader of its content.
    /// </summary>
    internal class THV : RO<RXT> {
        
        private ZQV baseSerializer;
        
        public THV(string elementName) : 
                base(elementName) {
            this.baseSerializer = ZQV.SB(null);
        }
        
        public static THV SB(string elementName) {
            THV serializer = FO.B<THV>(elementName);
            if ((serializer == null)) {
                serializer = new THV(elementName);
                FO.N(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlReader reader, RXT value) {
            bool hasMore;
            if (this.LB(reader)) {
                this.GB(reader);
            }
            hasMore = false;
            for (;;) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    this.baseSerializer.JB(reader, value);
                }
                if (this.YB) {
                    this.GB(reader);
                }
                hasMore = this.FB(reader);
                if (!(hasMore)) break;
            }
        }
    }

    /// <summary>
    /// Handles PXT the way VHV handles BXT, forwarding every element and attribute node to ZQV.
    /// </summary>
    internal class WHV : RO<PXT> {
        
        private ZQV baseSerializer;
        
        public WHV(string elementName) : 
                base(elementName) {
            this.baseSerializer = ZQV.SB(null);
        }
        
        public static WHV SB(string elementName) {
            WHV serializer = FO.B<WHV>(elementName);
            if ((serializer == null)) {
                serializer = new WHV(elementName);
                FO.N(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlReader reader, PXT value) {
            bool hasMore;
            if (this.LB(reader)) {
                this.GB(reader);
            }
            hasMore = false;
            for (;;) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    this.baseSerializer.JB(reader, value);
                }
                if (this.YB) {
                    this.GB(reader);
                }
                hasMore = this.FB(reader);
                if (!(hasMore)) break;
            }
        }
    }

    /// <summary>
    /// Reads NXT by forwarding every element or attribute node to a BQV serializer instead of the
    /// ZQV used by the classes above. The loop tests FB directly rather than through a local flag,
    /// with the same effect.
    /// </summary>
    internal class DHV : RO<NXT>  {
        
        private BQV baseSerializer;
        
        public DHV(string elementName) : 
                base(elementName) {
            this.baseSerializer = BQV.SB(null);
        }
        
        public static DHV SB(string elementName) {
            DHV serializer = FO.B<DHV>(elementName);
            if ((serializer == null)) {
                serializer = new DHV(elementName);
                FO.N(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlReader reader, NXT value) {
            if (this.LB(reader)) {
                this.GB(reader);
            }
            for (;;) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    this.baseSerializer.JB(reader, value);
                }
                if (this.YB) {
                    this.GB(reader);
                }
                if (!(this.FB(reader))) break;
            }
        }
    }
    
    /// <summary>
    /// Reads only FolderId into D of an XXT. There is no base serializer, so every other element or
    /// attribute is passed over by the loop without being read.
    /// </summary>
    internal class JHV : RO<XXT> {
        
        /// <summary>
        /// Holds only the TEV instance fetched most recently; it is fetched again from TEV.SB on
        /// each FolderId element rather than once in the constructor.
        /// </summary>
        private TEV folderIdSerializer;
        
        public JHV(string elementName) : 
                base(elementName) {
        }
        
        public static JHV SB(string elementName) {
            JHV serializer = FO.B<JHV>(elementName);
            if ((serializer == null)) {
                serializer = new JHV(elementName);
                FO.N(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlReader reader, XXT value) {
            if (this.LB(reader)) {
                this.GB(reader);
            }
            for (;;) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    // LocalName ignores the namespace prefix, so a FolderId element in any
                    // namespace matches.
                    if ((localName == "FolderId")) {
                        this.folderIdSerializer = TEV.SB("FolderId");
                        // ReadSubtree gives the TEV serializer a reader bounded to this one
                        // FolderId element, and its result replaces D. A second FolderId element
                        // would overwrite the first.
                        value.D = this.folderIdSerializer.JB(reader.ReadSubtree());
                        // QB is called on the outer reader with the same element name after the
                        // TEV call returns, before control goes back to the loop's YB, GB and FB
                        // steps.
                        this.QB(reader, "FolderId");
                    }
                }
                if (this.YB) {
                    this.GB(reader);
                }
                if (!(this.FB(reader))) break;
            }
        }
    }

    /// <summary>
    /// Reads an IXT whose Notification child is parsed by LHV into MT. Every other element or
    /// attribute goes to the ZO base serializer with the same value object.
    /// </summary>
    internal class YHV : RO<IXT> {
        
        private ZO baseSerializer;
        
        private LHV notificationSerializer;
        
        public YHV(string elementName) : 
                base(elementName) {
            this.baseSerializer = ZO.SB(null);
        }
        
        public static YHV SB(string elementName) {
            YHV serializer = FO.B<YHV>(elementName);
            if ((serializer == null)) {
                serializer = new YHV(elementName);
                FO.N(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlReader reader, IXT value) {
            bool hasMore;
            if (this.LB(reader)) {
                this.GB(reader);
            }
            hasMore = false;
            for (;;) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    if ((localName == "Notification")) {
                        this.notificationSerializer = LHV.SB("Notification");
                        // If several Notification elements appear, each LHV result overwrites MT,
                        // so only the last one is kept.
                        value.MT = this.notificationSerializer.JB(reader.ReadSubtree());
                        this.QB(reader, "Notification");
                    } else {
                        // Names other than Notification reach the base serializer here, so IXT
                        // must be accepted by ZO's JB for this call to compile.
                        this.baseSerializer.JB(reader, value);
                    }
                }
                if (this.YB) {
                    this.GB(reader);
                }
                hasMore = this.FB(reader);
                if (!(hasMore)) break;
            }
        }
    }
    
    /// <summary>
    /// Reads one notification into a UXT. SubscriptionId, PreviousWatermark and MoreEvents are read
    /// as text, and each event element is parsed into an object appended to Q, while its kind is
    /// appended to M at the same position. The results of all four event serializers must fit in a
    /// List of ZXT.
    /// </summary>
    internal class LHV : RO<UXT> {
        
        /// <summary>
        /// Like the other three event serializer fields, this keeps only the instance fetched most
        /// recently; the switch fetches one from SB for every event element.
        /// </summary>
        private HHV modifiedEventSerializer;
        
        private QHV movedEventSerializer;
        
        /// <summary>
        /// Shared by four event names: NewMailEvent, CreatedEvent, DeletedEvent and
        /// FreeBusyChangedEvent each fetch a CHV under their own element name into this one field.
        /// </summary>
        private CHV changedEventSerializer;
        
        private GHV statusEventSerializer;
        
        public LHV(string elementName) : 
                base(elementName) {
        }
        
        public static LHV SB(string elementName) {
            LHV serializer = FO.B<LHV>(elementName);
            if ((serializer == null)) {
                serializer = new LHV(elementName);
                FO.N(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlReader reader, UXT value) {
            if (this.LB(reader)) {
                this.GB(reader);
            }
            // Starting from a copy of any events already in Q means a second JB call on the same
            // UXT appends to the earlier events instead of discarding them. The array itself is
            // rebuilt only after the loop.
            System.Collections.Generic.List<ZXT> events;
            if ((value.Q == null)) {
                events = new System.Collections.Generic.List<ZXT>();
            } else {
                events = new System.Collections.Generic.List<ZXT>(value.Q);
            }
            // M is copied the same way as Q, so the two stay aligned by index as long as they had
            // equal length on entry. If each held 2 entries, the next event lands at index 2 in
            // both.
            System.Collections.Generic.List<ItemsChoiceType> eventKinds;
            if ((value.M == null)) {
                eventKinds = new System.Collections.Generic.List<ItemsChoiceType>();
            } else {
                eventKinds = new System.Collections.Generic.List<ItemsChoiceType>(value.M);
            }
            for (;;) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    // Names not listed, including any other event kind, match no case and are left
                    // to the loop's YB, GB and FB steps; LHV has no base serializer to fall back
                    // on.
                    switch (reader.LocalName) {
                        case "SubscriptionId":
                            // An empty SubscriptionId element reads nothing, and D keeps its
                            // previous value. Otherwise Read moves to the first child node and its
                            // Value is stored: the text for an element holding text, or an empty
                            // string when Read lands on the end tag of an element with nothing
                            // between its tags.
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            value.D = reader.Value;
                            break;
                        case "PreviousWatermark":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            value.J = reader.Value;
                            break;
                        case "MoreEvents":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            // Convert.ToBoolean accepts true or false in any letter case, with
                            // surrounding whitespace, so TRUE gives L = true. Other text such as 1
                            // throws FormatException and ends the read, and C is set to true only
                            // after a successful conversion.
                            value.L = System.Convert.ToBoolean(reader.Value);
                            value.C = true;
                            break;
                        // Each event case runs three steps in this order: parse the subtree, call
                        // QB on the outer reader, then record the kind. If the parse throws,
                        // neither list gets an entry, so they stay aligned.
                        case "ModifiedEvent":
                            this.modifiedEventSerializer = HHV.SB("ModifiedEvent");
                            events.Add(this.modifiedEventSerializer.JB(reader.ReadSubtree()));
                            this.QB(reader, "ModifiedEvent");
                            eventKinds.Add(ItemsChoiceType.ModifiedEvent);
                            break;
                        // MovedEvent and CopiedEvent are both read by QHV; they differ only in the
                        // element name given to SB and the kind recorded in M.
                        case "MovedEvent":
                            this.movedEventSerializer = QHV.SB("MovedEvent");
                            events.Add(this.movedEventSerializer.JB(reader.ReadSubtree()));
                            this.QB(reader, "MovedEvent");
                            eventKinds.Add(ItemsChoiceType.MovedEvent);
                            break;
                        // NewMailEvent, CreatedEvent, DeletedEvent and FreeBusyChangedEvent all go
                        // through CHV. Nothing set in this method tells them apart except the
                        // ItemsChoiceType entry in M.
                        case "NewMailEvent":
                            this.changedEventSerializer = CHV.SB("NewMailEvent");
                            events.Add(this.changedEventSerializer.JB(reader.ReadSubtree()));
                            this.QB(reader, "NewMailEvent");
                            eventKinds.Add(ItemsChoiceType.NewMailEvent);
                            break;
                        case "CreatedEvent":
                            this.changedEventSerializer = CHV.SB("CreatedEvent");
                            events.Add(this.changedEventSerializer.JB(reader.ReadSubtree()));
                            this.QB(reader, "CreatedEvent");
                            eventKinds.Add(ItemsChoiceType.CreatedEvent);
                            break;
                        case "CopiedEvent":
                            this.movedEventSerializer = QHV.SB("CopiedEvent");
                            events.Add(this.movedEventSerializer.JB(reader.ReadSubtree()));
                            this.QB(reader, "CopiedEvent");
                            eventKinds.Add(ItemsChoiceType.CopiedEvent);
                            break;
                        case "DeletedEvent":
                            this.changedEventSerializer = CHV.SB("DeletedEvent");
                            events.Add(this.changedEventSerializer.JB(reader.ReadSubtree()));
                            this.QB(reader, "DeletedEvent");
                            eventKinds.Add(ItemsChoiceType.DeletedEvent);
                            break;
                        case "FreeBusyChangedEvent":
                            this.changedEventSerializer = CHV.SB("FreeBusyChangedEvent");
                            events.Add(this.changedEventSerializer.JB(reader.ReadSubtree()));
                            this.QB(reader, "FreeBusyChangedEvent");
                            eventKinds.Add(ItemsChoiceType.FreeBusyChangedEvent);
                            break;
                        // StatusEvent is read by GHV directly, which takes only its Watermark. The
                        // other event kinds reach GHV through CHV's fallback.
                        case "StatusEvent":
                            this.statusEventSerializer = GHV.SB("StatusEvent");
                            events.Add(this.statusEventSerializer.JB(reader.ReadSubtree()));
                            this.QB(reader, "StatusEvent");
                            eventKinds.Add(ItemsChoiceType.StatusEvent);
                            break;
                    }
                }
                if (this.YB) {
                    this.GB(reader);
                }
                if (!(this.FB(reader))) break;
            }
            // Q and M are replaced with new arrays only after the loop ends, so an exception
            // part-way leaves the previous arrays in place. With Q empty, a notification carrying
            // CreatedEvent and then StatusEvent ends with Q of length 2 and M holding
            // CreatedEvent, StatusEvent.
            value.Q = events.ToArray();
            value.M = eventKinds.ToArray();
        }
    }

    /// <summary>
    /// Reads the Watermark text into D of a ZXT and skips every other element, having no base
    /// serializer. CHV relies on it for every name CHV does not handle itself.
    /// </summary>
    internal class GHV : RO<ZXT> {
        
        public GHV(string elementName) : 
                base(elementName) {
        }
        
        public static GHV SB(string elementName) {
            GHV serializer = FO.B<GHV>(elementName);
            if ((serializer == null)) {
                serializer = new GHV(elementName);
                FO.N(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlReader reader, ZXT value) {
            bool hasMore;
            if (this.LB(reader)) {
                this.GB(reader);
            }
            hasMore = false;
            for (;;) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    if ((localName == "Watermark")) {
                        // An empty Watermark element leaves D as it was; a non-empty one stores
                        // the value of the node that follows the start tag.
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            value.D = reader.Value;
                        }
                    }
                }
                if (this.YB) {
                    this.GB(reader);
                }
                hasMore = this.FB(reader);
                if (!(hasMore)) break;
            }
        }
    }

    /// <summary>
    /// Reads an AXT: TimeStamp as a DateTime into J, ItemId or FolderId into L, ParentFolderId into
    /// C, and every other name through GHV, which supplies the Watermark.
    /// </summary>
    internal class CHV : RO<AXT> {
        
        /// <summary>
        /// Fetched in the constructor with a null element name. Every name CHV does not match
        /// reaches this GHV with the same value object, which must therefore be accepted as a ZXT.
        /// </summary>
        private GHV baseSerializer;
        
        private TKV itemIdSerializer;
        
        private TEV folderIdSerializer;
        
        public CHV(string elementName) : 
                base(elementName) {
            this.baseSerializer = GHV.SB(null);
        }
        
        public static CHV SB(string elementName) {
            CHV serializer = FO.B<CHV>(elementName);
            if ((serializer == null)) {
                serializer = new CHV(elementName);
                FO.N(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlReader reader, AXT value) {
            if (this.LB(reader)) {
                this.GB(reader);
            }
            for (;;) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    if ((localName == "TimeStamp")) {
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            // Convert.ToDateTime parses the text with the current culture's rules,
                            // and text it cannot parse throws FormatException, leaving J
                            // unchanged.
                            value.J = System.Convert.ToDateTime(reader.Value);
                        }
                    } else if ((localName == "ItemId")) {
                        this.itemIdSerializer = TKV.SB("ItemId");
                        value.L = this.itemIdSerializer.JB(reader.ReadSubtree());
                        this.QB(reader, "ItemId");
                    } else if ((localName == "FolderId")) {
                        this.folderIdSerializer = TEV.SB("FolderId");
                        value.L = this.folderIdSerializer.JB(reader.ReadSubtree());
                        this.QB(reader, "FolderId");
                    } else if ((localName == "ParentFolderId")) {
                        // ParentFolderId reuses the TEV path under its own element name and writes
                        // C, so it never disturbs the L set by ItemId or FolderId.
                        this.folderIdSerializer = TEV.SB("ParentFolderId");
                        value.C = this.folderIdSerializer.JB(reader.ReadSubtree());
                        this.QB(reader, "ParentFolderId");
                    } else {
                        this.baseSerializer.JB(reader, value);
                    }
                }
                if (this.YB) {
                    this.GB(reader);
                }
                if (!(this.FB(reader))) break;
            }
        }
    }

    /// <summary>
    /// Reads an OXT: the old-location elements are matched first, and every other name falls to CHV
    /// and from there to GHV. A moved or copied event therefore also picks up TimeStamp, ItemId,
    /// FolderId, ParentFolderId and Watermark.
    /// </summary>
    internal class QHV : RO<OXT> {
        
        private CHV baseSerializer;
        
        private TEV folderIdSerializer;
        
        private TKV itemIdSerializer;
        
        public QHV(string elementName) : 
                base(elementName) {
            this.baseSerializer = CHV.SB(null);
        }
        
        public static QHV SB(string elementName) {
            QHV serializer = FO.B<QHV>(elementName);
            if ((serializer == null)) {
                serializer = new QHV(elementName);
                FO.N(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlReader reader, OXT value) {
            if (this.LB(reader)) {
                this.GB(reader);
            }
            for (;;) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    // OldFolderId and OldItemId both target Q, the way CHV handles L, so the later
                    // of the two in the XML is what remains.
                    if ((localName == "OldFolderId")) {
                        this.folderIdSerializer = TEV.SB("OldFolderId");
                        value.Q = this.folderIdSerializer.JB(reader.ReadSubtree());
                        this.QB(reader, "OldFolderId");
                    } else if ((localName == "OldItemId")) {
                        this.itemIdSerializer = TKV.SB("OldItemId");
                        value.Q = this.itemIdSerializer.JB(reader.ReadSubtree());
                        this.QB(reader, "OldItemId");
                    } else if ((localName == "OldParentFolderId")) {
                        // OldParentFolderId writes M through TEV, separate from the Q set by the
                        // two elements above.
                        this.folderIdSerializer = TEV.SB("OldParentFolderId");
                        value.M = this.folderIdSerializer.JB(reader.ReadSubtree());
                        this.QB(reader, "OldParentFolderId");
                    } else {
                        // Passing the OXT to the CHV serializer requires it to be accepted as an
                        // AXT, and fields CHV sets land on this same object.
                        this.baseSerializer.JB(reader, value);
                    }
                }
                if (this.YB) {
                    this.GB(reader);
                }
                if (!(this.FB(reader))) break;
            }
        }
    }

    /// <summary>
    /// Reads a KIT: UnreadCount as an Int32 into B with N set to true, and every other name through
    /// CHV and, beyond that, GHV.
    /// </summary>
    internal class HHV : RO<KIT> {
        
        private CHV baseSerializer;
        
        public HHV(string elementName) : 
                base(elementName) {
            this.baseSerializer = CHV.SB(null);
        }
        
        public static HHV SB(string elementName) {
            HHV serializer = FO.B<HHV>(elementName);
            if ((serializer == null)) {
                serializer = new HHV(elementName);
                FO.N(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlReader reader, KIT value) {
            bool hasMore;
            if (this.LB(reader)) {
                this.GB(reader);
            }
            hasMore = false;
            for (;;) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    if ((localName == "UnreadCount")) {
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            // Convert.ToInt32 parses decimal text with optional sign and
                            // whitespace, so 7 gives B = 7. Text outside the Int32 range throws
                            // OverflowException and non-numeric text throws FormatException;
                            // either way this read does not set N to true.
                            value.B = System.Convert.ToInt32(reader.Value);
                            value.N = true;
                        }
                    } else {
                        this.baseSerializer.JB(reader, value);
                    }
                }
                if (this.YB) {
                    this.GB(reader);
                }
                hasMore = this.FB(reader);
                if (!(hasMore)) break;
            }
        }
    }

    /// <summary>
    /// Reads a VIT with three recognised children: a Notifications list parsed item by item with
    /// LHV into BT, an ErrorSubscriptionIds list of SubscriptionId strings into ST, and
    /// ConnectionStatus passed to XVE.D into RT. Other names go to ZO.
    /// </summary>
    internal class FHV : RO<VIT> {
        
        private ZO baseSerializer;
        
        private LHV notificationSerializer;
        
        public FHV(string elementName) : 
                base(elementName) {
            this.baseSerializer = ZO.SB(null);
        }
        
        public static FHV SB(string elementName) {
            FHV serializer = FO.B<FHV>(elementName);
            if ((serializer == null)) {
                serializer = new FHV(elementName);
                FO.N(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlReader reader, VIT value) {
            bool hasMore;
            if (this.LB(reader)) {
                this.GB(reader);
            }
            hasMore = false;
            for (;;) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    if ((localName == "Notifications")) {
                        // Notifications are walked on a separate subtree reader: HB drives the
                        // inner loop, and GB is called on the inner reader after each node.
                        System.Xml.XmlReader notificationsReader = reader.ReadSubtree();
                        // A new list is started here rather than a copy of BT, so each
                        // Notifications element replaces BT entirely instead of appending the way
                        // LHV does with its events.
                        System.Collections.Generic.List<UXT> notifications = new System.Collections.Generic.List<UXT>();
                        while (this.HB(notificationsReader)) {
                            if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                if ((notificationsReader.LocalName == "Notification")) {
                                    this.notificationSerializer = LHV.SB("Notification");
                                    // Each Notification child gets its own nested subtree reader
                                    // from the inner reader, so LHV sees only that one
                                    // notification.
                                    notifications.Add(this.notificationSerializer.JB(notificationsReader.ReadSubtree()));
                                    this.QB(reader, "Notification");
                                }
                            }
                            this.GB(notificationsReader);
                        }
                        value.BT = notifications.ToArray();
                    } else if ((localName == "ErrorSubscriptionIds")) {
                        // ErrorSubscriptionIds is walked like Notifications, but each
                        // SubscriptionId child is read inline: Read advances past the start tag
                        // and that node's Value is collected. ST is then replaced by the collected
                        // strings in document order.
                        System.Xml.XmlReader idsReader = reader.ReadSubtree();
                        System.Collections.Generic.List<string> subscriptionIds = new System.Collections.Generic.List<string>();
                        while (this.HB(idsReader)) {
                            if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                if ((idsReader.LocalName == "SubscriptionId")) {
                                    idsReader.Read();
                                    subscriptionIds.Add(idsReader.Value);
                                }
                            }
                            this.GB(idsReader);
                        }
                        value.ST = subscriptionIds.ToArray();
                    } else if ((localName == "ConnectionStatus")) {
                        // An empty ConnectionStatus element leaves RT and PT untouched. Otherwise
                        // the text goes through XVE.D, and PT is set to true only after that call
                        // returns.
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            value.RT = XVE.D(reader.Value);
                            value.PT = true;
                        }
                    } else {
                        this.baseSerializer.JB(reader, value);
                    }
                }
                if (this.YB) {
                    this.GB(reader);
                }
                hasMore = this.FB(reader);
                if (!(hasMore)) break;
            }
        }
    }

    /// <summary>
    /// Reads an EIT the way YHV reads an IXT: a Notification child goes through LHV into MT, and
    /// every other name goes to ZO.
    /// </summary>
    internal class MHV : RO<EIT> {
        
        private ZO baseSerializer;
        
        private LHV notificationSerializer;
        
        public MHV(string elementName) : 
                base(elementName) {
            this.baseSerializer = ZO.SB(null);
        }
        
        public static MHV SB(string elementName) {
            MHV serializer = FO.B<MHV>(elementName);
            if ((serializer == null)) {
                serializer = new MHV(elementName);
                FO.N(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlReader reader, EIT value) {
            if (this.LB(reader)) {
                this.GB(reader);
            }
            for (;;) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    if ((localName == "Notification")) {
                        this.notificationSerializer = LHV.SB("Notification");
                        // Repeated Notification elements each overwrite MT, so the last one wins.
                        value.MT = this.notificationSerializer.JB(reader.ReadSubtree());
                        this.QB(reader, "Notification");
                    } else {
                        this.baseSerializer.JB(reader, value);
                    }
                }
                if (this.YB) {
                    this.GB(reader);
                }
                if (!(this.FB(reader))) break;
            }
        }
    }

    /// <summary>
    /// Reads a TIT: SubscriptionId text into NT, Watermark text into XT, other names to ZO. An
    /// empty element of either name leaves its field as it was.
    /// </summary>
    internal class BHV : RO<TIT> {
        
        private ZO baseSerializer;
        
        public BHV(string elementName) : 
                base(elementName) {
            this.baseSerializer = ZO.SB(null);
        }
        
        public static BHV SB(string elementName) {
            BHV serializer = FO.B<BHV>(elementName);
            if ((serializer == null)) {
                serializer = new BHV(elementName);
                FO.N(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlReader reader, TIT value) {
            bool hasMore;
            if (this.LB(reader)) {
                this.GB(reader);
            }
            hasMore = false;
            for (;;) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    if ((localName == "SubscriptionId")) {
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            value.NT = reader.Value;
                        }
                    } else if ((localName == "Watermark")) {
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            value.XT = reader.Value;
                        }
                    } else {
                        this.baseSerializer.JB(reader, value);
                    }
                }
                if (this.YB) {
                    this.GB(reader);
                }
                hasMore = this.FB(reader);
                if (!(hasMore)) break;
            }
        }
    }

    /// <summary>
    /// Reads a WIT whose TimeZoneDefinitions child is parsed by RHV into IT; other names go to ZO.
    /// </summary>
    internal class SHV : RO<WIT> {
        
        private ZO baseSerializer;
        
        private RHV timeZoneDefinitionsSerializer;
        
        public SHV(string elementName) : 
                base(elementName) {
            this.baseSerializer = ZO.SB(null);
        }
        
        public static SHV SB(string elementName) {
            SHV serializer = FO.B<SHV>(elementName);
            if ((serializer == null)) {
                serializer = new SHV(elementName);
                FO.N(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlReader reader, WIT value) {
            if (this.LB(reader)) {
                this.GB(reader);
            }
            for (;;) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    if ((localName == "TimeZoneDefinitions")) {
                        this.timeZoneDefinitionsSerializer = RHV.SB("TimeZoneDefinitions");
                        // RHV collects the TimeZoneDefinition children inside this wrapper, and
                        // whatever its JB returns replaces IT.
                        value.IT = this.timeZoneDefinitionsSerializer.JB(reader.ReadSubtree());
                        this.QB(reader, "TimeZoneDefinitions");
                    } else {
                        this.baseSerializer.JB(reader, value);
                    }
                }
                if (this.YB) {
                    this.GB(reader);
                }
                if (!(this.FB(reader))) break;
            }
        }
    }

    /// <summary>
    /// Collects every TimeZoneDefinition child, each read by AWV, into the D array of a DIT. There
    /// is no base serializer, so other names are skipped.
    /// </summary>
    internal class RHV : RO<DIT> {
        
        private AWV timeZoneDefinitionSerializer;
        
        public RHV(string elementName) : 
                base(elementName) {
        }
        
        public static RHV SB(string elementName) {
            RHV serializer = FO.B<RHV>(elementName);
            if ((serializer == null)) {
                serializer = new RHV(elementName);
                FO.N(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlReader reader, DIT value) {
            bool hasMore;
            if (this.LB(reader)) {
                this.GB(reader);
            }
            // Existing entries of D are copied first: reading into a DIT that already holds 1
            // definition and meeting 2 more leaves D with 3, in that order.
            System.Collections.Generic.List<QFT> definitions;
            if ((value.D == null)) {
                definitions = new System.Collections.Generic.List<QFT>();
            } else {
                definitions = new System.Collections.Generic.List<QFT>(value.D);
            }
            for (;;) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    if ((localName == "TimeZoneDefinition")) {
                        this.timeZoneDefinitionSerializer = AWV.SB("TimeZoneDefinition");
                        definitions.Add(this.timeZoneDefinitionSerializer.JB(reader.ReadSubtree()));
                        this.QB(reader, "TimeZoneDefinition");
                    }
                }
                if (this.YB) {
                    this.GB(reader);
                }
                hasMore = this.FB(reader);
                if (!(hasMore)) break;
            }
            // D is rewritten only once the loop has ended, so an exception part-way keeps the old
            // array.
            value.D = definitions.ToArray();
        }
    }

    /// <summary>
    /// Reads a JIT: DLExpansion through NHV into UT, five paging numbers read as typed content each
    /// with a boolean set beside it, and any other name through ZO.
    /// </summary>
    internal class PHV : RO<JIT> {
        
        private ZO baseSerializer;
        
        private NHV expansionSerializer;
        
        public PHV(string elementName) : 
                base(elementName) {
            this.baseSerializer = ZO.SB(null);
        }
        
        public static PHV SB(string elementName) {
            PHV serializer = FO.B<PHV>(elementName);
            if ((serializer == null)) {
                serializer = new PHV(elementName);
                FO.N(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlReader reader, JIT value) {
            bool hasMore;
            if (this.LB(reader)) {
                this.GB(reader);
            }
            hasMore = false;
            for (;;) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        case "DLExpansion":
                            this.expansionSerializer = NHV.SB("DLExpansion");
                            value.UT = this.expansionSerializer.JB(reader.ReadSubtree());
                            this.QB(reader, "DLExpansion");
                            break;
                        case "IndexedPagingOffset":
                            // ReadContentAsInt reads the content at the reader's current position
                            // as an Int32. The boolean beside each value is assigned only after
                            // the read returns, so a failed conversion leaves it as it was.
                            value.ZT = reader.ReadContentAsInt();
                            value.AT = true;
                            break;
                        case "NumeratorOffset":
                            value.OT = reader.ReadContentAsInt();
                            value.KW = true;
                            break;
                        case "AbsoluteDenominator":
                            value.VW = reader.ReadContentAsInt();
                            value.EW = true;
                            break;
                        case "IncludesLastItemInRange":
                            // ReadContentAsBoolean follows XML Schema boolean rules and accepts
                            // true, false, 1 and 0, unlike the Convert.ToBoolean used for
                            // MoreEvents in LHV.
                            value.GT = reader.ReadContentAsBoolean();
                            value.CT = true;
                            break;
                        case "TotalItemsInView":
                            value.TW = reader.ReadContentAsInt();
                            value.WW = true;
                            break;
                        default:
                            // Only names outside the six cases reach the base serializer, so a
                            // base-level element with the same name as a paging field would be
                            // taken by the case above instead.
                            this.baseSerializer.JB(reader, value);
                            break;
                    }
                }
                if (this.YB) {
                    this.GB(reader);
                }
                hasMore = this.FB(reader);
                if (!(hasMore)) break;
            }
        }
    }

    /// <summary>
    /// Reads a YIT: Mailbox entries through KEV, appended to a copy of D, plus the same five paging
    /// fields PHV reads, each with its own boolean. Unmatched names are skipped, since there is
    /// neither a default branch nor a base serializer.
    /// </summary>
    internal class NHV : RO<YIT> {
        
        private KEV mailboxSerializer;
        
        public NHV(string elementName) : 
                base(elementName) {
        }
        
        public static NHV SB(string elementName) {
            NHV serializer = FO.B<NHV>(elementName);
            if ((serializer == null)) {
                serializer = new NHV(elementName);
                FO.N(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlReader reader, YIT value) {
            bool hasMore;
            if (this.LB(reader)) {
                this.GB(reader);
            }
            // Existing D entries are kept, new Mailbox results are appended after them, and D is
            // rewritten after the loop.
            System.Collections.Generic.List<HCT> mailboxes;
            if ((value.D == null)) {
                mailboxes = new System.Collections.Generic.List<HCT>();
            } else {
                mailboxes = new System.Collections.Generic.List<HCT>(value.D);
            }
            for (;;) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        case "Mailbox":
                            this.mailboxSerializer = KEV.SB("Mailbox");
                            mailboxes.Add(this.mailboxSerializer.JB(reader.ReadSubtree()));
                            this.QB(reader, "Mailbox");
                            break;
                        case "IndexedPagingOffset":
                            // The paging cases match PHV's names but write the pairs J and L, C
                            // and Q, M and B, N and I, and U and O, with the value in the first
                            // member and true in the second.
                            value.J = reader.ReadContentAsInt();
                            value.L = true;
                            break;
                        case "NumeratorOffset":
                            value.C = reader.ReadContentAsInt();
                            value.Q = true;
                            break;
                        case "AbsoluteDenominator":
                            value.M = reader.ReadContentAsInt();
                            value.B = true;
                            break;
                        case "IncludesLastItemInRange":
                            value.N = reader.ReadContentAsBoolean();
                            value.I = true;
                            break;
                        case "TotalItemsInView":
                            value.U = reader.ReadContentAsInt();
                            value.O = true;
                            break;
                    }
                }
                if (this.YB) {
                    this.GB(reader);
                }
                hasMore = this.FB(reader);
                if (!(hasMore)) break;
            }
            // The array is built only after the loop, so Mailbox entries parsed before an
            // exception are not kept.
            value.D = mailboxes.ToArray();
        }
    }

    /// <summary>
    /// Reads an LIT whose AudioData text is decoded from Base64 into the DW byte array; other names
    /// go to ZO.
    /// </summary>
    internal class XHV : RO<LIT> {
        
        private ZO baseSerializer;
        
        public XHV(string elementName) : 
                base(elementName) {
            this.baseSerializer = ZO.SB(null);
        }
        
        public static XHV SB(string elementName) {
            XHV serializer = FO.B<XHV>(elementName);
            if ((serializer == null)) {
                serializer = new XHV(elementName);
                FO.N(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlReader reader, LIT value) {
            bool hasMore;
            if (this.LB(reader)) {
                this.GB(reader);
            }
            hasMore = false;
            for (;;) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    if ((localName == "AudioData")) {
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            // Convert.FromBase64String skips whitespace and throws FormatException
                            // for characters outside the Base64 alphabet or a bad length. Every 4
                            // characters yield up to 3 bytes, so 8 characters without padding give
                            // 6 bytes.
                            value.DW = System.Convert.FromBase64String(reader.Value);
                        }
                    } else {
                        this.baseSerializer.JB(reader, value);
                    }
                }
                if (this.YB) {
                    this.GB(reader);
                }
                hasMore = this.FB(reader);
                if (!(hasMore)) break;
            }
        }
    }

    /// <summary>
    /// Reads a GIT whose PromptNames child holds String elements; their text values become JW, and
    /// other names go to ZO.
    /// </summary>
    internal class IHV : RO<GIT> {
        
        private ZO baseSerializer;
        
        public IHV(string elementName) : 
                base(elementName) {
            this.baseSerializer = ZO.SB(null);
        }
        
        public static IHV SB(string elementName) {
            IHV serializer = FO.B<IHV>(elementName);
            if ((serializer == null)) {
                serializer = new IHV(elementName);
                FO.N(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlReader reader, GIT value) {
            bool hasMore;
            if (this.LB(reader)) {
                this.GB(reader);
            }
            hasMore = false;
            for (;;) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    if ((localName == "PromptNames")) {
                        // The prompt names are walked on their own subtree reader with HB and GB,
                        // like the lists in FHV. Each String child contributes the Value of the
                        // node after its start tag, in document order.
                        System.Xml.XmlReader namesReader = reader.ReadSubtree();
                        System.Collections.Generic.List<string> promptNames = new System.Collections.Generic.List<string>();
                        while (this.HB(namesReader)) {
                            if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                if ((namesReader.LocalName == "String")) {
                                    namesReader.Read();
                                    promptNames.Add(namesReader.Value);
                                }
                            }
                            this.GB(namesReader);
                        }
                        // JW is replaced by a new array on every PromptNames element rather than
                        // extended.
                        value.JW = promptNames.ToArray();
                    } else {
                        this.baseSerializer.JB(reader, value);
                    }
                }
                if (this.YB) {
                    this.GB(reader);
                }
                hasMore = this.FB(reader);
                if (!(hasMore)) break;
            }
        }
    }

    /// <summary>
    /// Reads a CIT by handing every element or attribute node to ZO, with no name matched here.
    /// </summary>
    internal class UHV : RO<CIT> {
        
        private ZO baseSerializer;
        
        public UHV(string elementName) : 
                base(elementName) {
            this.baseSerializer = ZO.SB(null);
        }
        
        public static UHV SB(string elementName) {
            UHV serializer = FO.B<UHV>(elementName);
            if ((serializer == null)) {
                serializer = new UHV(elementName);
                FO.N(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlReader reader, CIT value) {
            bool hasMore;
            if (this.LB(reader)) {
                this.GB(reader);
            }
            hasMore = false;
            for (;;) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    this.baseSerializer.JB(reader, value);
                }
                if (this.YB) {
                    this.GB(reader);
                }
                hasMore = this.FB(reader);
                if (!(hasMore)) break;
            }
        }
    }

    /// <summary>
    /// Reads a QIT by handing every element or attribute node to ZO, with no name matched here.
    /// </summary>
    internal class ZHV : RO<QIT> {
        
        private ZO baseSerializer;
        
        public ZHV(string elementName) : 
                base(elementName) {
            this.baseSerializer = ZO.SB(null);
        }
        
        public static ZHV SB(string elementName) {
            ZHV serializer = FO.B<ZHV>(elementName);
            if ((serializer == null)) {
                serializer = new ZHV(elementName);
                FO.N(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlReader reader, QIT value) {
            bool hasMore;
            if (this.LB(reader)) {
                this.GB(reader);
            }
            hasMore = false;
            for (;;) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    this.baseSerializer.JB(reader, value);
                }
                if (this.YB) {
                    this.GB(reader);
                }
                hasMore = this.FB(reader);
                if (!(hasMore)) break;
            }
        }
    }

    /// <summary>
    /// Reads a HIT by handing every element or attribute node to ZO, with no name matched here.
    /// </summary>
    internal class AHV : RO<HIT> {
        
        private ZO baseSerializer;
        
        public AHV(string elementName) : 
                base(elementName) {
            this.baseSerializer = ZO.SB(null);
        }
        
        public static AHV SB(string elementName) {
            AHV serializer = FO.B<AHV>(elementName);
            if ((serializer == null)) {
                serializer = new AHV(elementName);
                FO.N(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlReader reader, HIT value) {
            bool hasMore;
            if (this.LB(reader)) {
                this.GB(reader);
            }
            hasMore = false;
            for (;;) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    this.baseSerializer.JB(reader, value);
                }
                if (this.YB) {
                    this.GB(reader);
                }
                hasMore = this.FB(reader);
                if (!(hasMore)) break;
            }
        }
    }
}
