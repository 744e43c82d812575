/*
 * Writes event notification data, and three types built on DMY that carry it, as XML through an
 * XmlWriter, with one serializer class per data type. Each class gets its instance through its
 * static YT method, which asks CW.I for an object under the key namespace + "/" + element name
 * and, only when that yields null, constructs one and passes it to CW.W. A class that extends
 * another data type builds a base serializer with a null element name in its constructor, so the
 * base fields are written inline inside the derived element rather than in a wrapper of their own.
 * TDD walks the events of one notification and sends each one to MDD, ADD, EDD or QDD according to
 * its choice tag, and NDD and UDD place TDD output inside their own elements.
 */
namespace Rebex.Exchange {
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Serializes one RJP notification: SubscriptionId, PreviousWatermark, an optional MoreEvents,
    /// then a mixed list of event elements whose names come from a parallel tag array rather than
    /// from the objects themselves.
    /// </summary>
    internal class TDD : VTY<RJP> {
        
        /// <summary>
        /// Set by both the CopiedEvent and the MovedEvent branch, so it holds whichever EDD was
        /// fetched last; ZT reads it only right after setting it.
        /// </summary>
        private EDD movedCopiedEventSerializer;
        
        /// <summary>
        /// Shared by the CreatedEvent, DeletedEvent, FreeBusyChangedEvent and NewMailEvent
        /// branches, which write the same YKP shape under different element names.
        /// </summary>
        private ADD baseObjectChangedEventSerializer;
        
        private MDD statusEventSerializer;
        
        private QDD modifiedEventSerializer;
        
        public TDD(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        /// <summary>
        /// Returns the serializer for one element name and namespace, building and registering it
        /// only when CW.I gives null for the key; every YT method in these files follows this same
        /// pattern.
        /// </summary>
        public static TDD YT(string elementName, string xmlNamespace) {
            // A null elementName still gives a usable key, because C# string concatenation treats
            // null as empty: YT(null, ns) looks up ns followed by a trailing slash, which keeps
            // the inline base serializers apart from the named ones.
            TDD serializer = CW.I<TDD>(xmlNamespace + "/" + elementName);
            if ((serializer == null)) {
                serializer = new TDD(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// Children are written in a fixed order: SubscriptionId, PreviousWatermark, MoreEvents
        /// when flagged, then one element per event. When ElementName is null no outer element is
        /// opened, and the children go straight into whatever element the writer currently has
        /// open.
        /// </summary>
        public override void ZT(System.Xml.XmlWriter writer, RJP value) {
            if ((this.ElementName != null)) {
                writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            ValueWriter.D(writer, value.Z, "SubscriptionId", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            ValueWriter.D(writer, value.D, "PreviousWatermark", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            // value.C is the presence flag for value.J: when it is false, no MoreEvents element is
            // written at all.
            if (value.C) {
                ValueWriter.D(writer, value.J, "MoreEvents", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            }
            // value.I holds the events and value.W their ItemsChoiceType tags, index for index; a
            // null event array skips this block, so no event elements are written.
            if ((value.I != null)) {
                // The tag array decides each element name, so the two arrays must match in length;
                // three events with two tags throw here. By this point the opening element and the
                // first fields have already gone to the writer, so the output is left partly
                // written.
                if ((value.I.Length != value.W.Length)) {
                    throw new System.InvalidOperationException("Element and its metadata element have different lengths.");
                }
                for (int index = 0; (index < value.I.Length); index = (index + 1)) {
                    // The tag, not the runtime type, chooses the branch. Each branch then tests
                    // that the object has the type its serializer takes and throws if it does not,
                    // so a plain YKP tagged MovedEvent fails instead of being written in the wrong
                    // shape.
                    switch (value.W[index]) {
                        case ItemsChoiceType.CopiedEvent:
                            if ((value.I[index] is DKP) != true) {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            // Copied and moved events share the DKP shape and the EDD class; only
                            // the element name passed to YT differs.
                            this.movedCopiedEventSerializer = EDD.YT("CopiedEvent", "http://schemas.microsoft.com/exchange/services/2006/types");
                            this.movedCopiedEventSerializer.ZT(writer, ((DKP)(value.I[index])));
                            continue;
                        case ItemsChoiceType.CreatedEvent:
                            if ((value.I[index] is YKP) != true) {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            // Created, deleted, free/busy-changed and new-mail events all use ADD,
                            // with the element name taken from the tag.
                            this.baseObjectChangedEventSerializer = ADD.YT("CreatedEvent", "http://schemas.microsoft.com/exchange/services/2006/types");
                            this.baseObjectChangedEventSerializer.ZT(writer, ((YKP)(value.I[index])));
                            continue;
                        case ItemsChoiceType.DeletedEvent:
                            if ((value.I[index] is YKP) != true) {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            this.baseObjectChangedEventSerializer = ADD.YT("DeletedEvent", "http://schemas.microsoft.com/exchange/services/2006/types");
                            this.baseObjectChangedEventSerializer.ZT(writer, ((YKP)(value.I[index])));
                            continue;
                        case ItemsChoiceType.FreeBusyChangedEvent:
                            if ((value.I[index] is YKP) != true) {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            this.baseObjectChangedEventSerializer = ADD.YT("FreeBusyChangedEvent", "http://schemas.microsoft.com/exchange/services/2006/types");
                            this.baseObjectChangedEventSerializer.ZT(writer, ((YKP)(value.I[index])));
                            continue;
                        case ItemsChoiceType.ModifiedEvent:
                            if ((value.I[index] is PKP) != true) {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            // Modified events use QDD, which writes everything ADD writes and then
                            // an optional UnreadCount.
                            this.modifiedEventSerializer = QDD.YT("ModifiedEvent", "http://schemas.microsoft.com/exchange/services/2006/types");
                            this.modifiedEventSerializer.ZT(writer, ((PKP)(value.I[index])));
                            continue;
                        case ItemsChoiceType.MovedEvent:
                            if ((value.I[index] is DKP) != true) {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            this.movedCopiedEventSerializer = EDD.YT("MovedEvent", "http://schemas.microsoft.com/exchange/services/2006/types");
                            this.movedCopiedEventSerializer.ZT(writer, ((DKP)(value.I[index])));
                            continue;
                        case ItemsChoiceType.NewMailEvent:
                            if ((value.I[index] is YKP) != true) {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            this.baseObjectChangedEventSerializer = ADD.YT("NewMailEvent", "http://schemas.microsoft.com/exchange/services/2006/types");
                            this.baseObjectChangedEventSerializer.ZT(writer, ((YKP)(value.I[index])));
                            continue;
                        case ItemsChoiceType.StatusEvent:
                            // No type test is made here: the array element is passed to MDD
                            // without a cast, so its static type already fits, and only null is
                            // rejected, with the same message as a type mismatch.
                            if ((value.I[index] != null)) {
                                this.statusEventSerializer = MDD.YT("StatusEvent", "http://schemas.microsoft.com/exchange/services/2006/types");
                                this.statusEventSerializer.ZT(writer, value.I[index]);
                            }
                            else {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            continue;
                        // A tag outside the listed cases writes nothing and raises no error, so
                        // the event at that index is left out of the output.
                        default:
                            continue;
                    }
                }
            }
            // Closes the element only when this call opened it, keeping start and end calls paired
            // for both named and inline use.
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes the ZKP shape, which here is only a Watermark. TDD uses it on its own for
    /// StatusEvent, and ADD uses it with a null name as its inline base.
    /// </summary>
    internal class MDD : VTY<ZKP> {
        
        public MDD(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public static MDD YT(string elementName, string xmlNamespace) {
            MDD serializer = CW.I<MDD>(xmlNamespace + "/" + elementName);
            if ((serializer == null)) {
                serializer = new MDD(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        
        public override void ZT(System.Xml.XmlWriter writer, ZKP value) {
            if ((this.ElementName != null)) {
                writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            ValueWriter.D(writer, value.Z, "Watermark", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializes the YKP shape: the ZKP base fields, then TimeStamp, an item or folder id, and an
    /// optional parent folder id.
    /// </summary>
    internal class ADD : VTY<YKP> {
        
        private MDD baseSerializer;
        
        private HMY itemIdSerializer;
        
        private HEY folderIdSerializer;
        
        public ADD(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            // The base serializer has a null element name, so Watermark is written inside this
            // element, ahead of TimeStamp, instead of in an element of its own.
            this.baseSerializer = MDD.YT(null, xmlNamespace);
        }
        
        public static ADD YT(string elementName, string xmlNamespace) {
            ADD serializer = CW.I<ADD>(xmlNamespace + "/" + elementName);
            if ((serializer == null)) {
                serializer = new ADD(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// Order of output: Watermark from the base serializer, TimeStamp, then ItemId or FolderId,
        /// then ParentFolderId.
        /// </summary>
        public override void ZT(System.Xml.XmlWriter writer, YKP value) {
            if ((this.ElementName != null)) {
                writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            this.baseSerializer.ZT(writer, ((ZKP)(value)));
            ValueWriter.D(writer, value.D, "TimeStamp", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            if ((value.J != null)) {
                // The match is on the exact runtime type: value.J is written as ItemId when it is
                // an END and as FolderId when it is an EVD. Any other type, a subclass of either
                // included, writes nothing for this field.
                if ((value.J.GetType() == typeof(END))) {
                    this.itemIdSerializer = HMY.YT("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.itemIdSerializer.ZT(writer, ((END)(value.J)));
                }
                if ((value.J.GetType() == typeof(EVD))) {
                    this.folderIdSerializer = HEY.YT("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.folderIdSerializer.ZT(writer, ((EVD)(value.J)));
                }
            }
            // The parent folder id goes through the same field as FolderId, fetched again under
            // the ParentFolderId name, so after this call the field holds the ParentFolderId
            // serializer.
            if ((value.C != null)) {
                this.folderIdSerializer = HEY.YT("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.folderIdSerializer.ZT(writer, value.C);
            }
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializes the DKP shape used for moved and copied events: everything ADD writes, then the
    /// old id and the old parent folder id. A MovedEvent element holds, in order, Watermark,
    /// TimeStamp, ItemId or FolderId, ParentFolderId, OldItemId or OldFolderId, and
    /// OldParentFolderId.
    /// </summary>
    internal class EDD : VTY<DKP> {
        
        private ADD baseSerializer;
        
        private HMY itemIdSerializer;
        
        private HEY folderIdSerializer;
        
        public EDD(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            // When CW.I gives nothing for this key, ADD's own constructor runs and fetches
            // MDD.YT(null, ns), so building an EDD sets up a three-level chain in which every
            // level writes inline.
            this.baseSerializer = ADD.YT(null, xmlNamespace);
        }
        
        public static EDD YT(string elementName, string xmlNamespace) {
            EDD serializer = CW.I<EDD>(xmlNamespace + "/" + elementName);
            if ((serializer == null)) {
                serializer = new EDD(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        
        public override void ZT(System.Xml.XmlWriter writer, DKP value) {
            if ((this.ElementName != null)) {
                writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            this.baseSerializer.ZT(writer, ((YKP)(value)));
            if ((value.I != null)) {
                // Uses the same exact-type rule as ADD's id field: only END writes OldItemId and
                // only EVD writes OldFolderId.
                if ((value.I.GetType() == typeof(END))) {
                    this.itemIdSerializer = HMY.YT("OldItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.itemIdSerializer.ZT(writer, ((END)(value.I)));
                }
                if ((value.I.GetType() == typeof(EVD))) {
                    this.folderIdSerializer = HEY.YT("OldFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.folderIdSerializer.ZT(writer, ((EVD)(value.I)));
                }
            }
            if ((value.W != null)) {
                this.folderIdSerializer = HEY.YT("OldParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.folderIdSerializer.ZT(writer, value.W);
            }
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializes the PKP shape for modified events: the full YKP content from ADD, followed by an
    /// optional UnreadCount.
    /// </summary>
    internal class QDD : VTY<PKP> {
        
        private ADD baseSerializer;
        
        public QDD(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            this.baseSerializer = ADD.YT(null, xmlNamespace);
        }
        
        public static QDD YT(string elementName, string xmlNamespace) {
            QDD serializer = CW.I<QDD>(xmlNamespace + "/" + elementName);
            if ((serializer == null)) {
                serializer = new QDD(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        
        public override void ZT(System.Xml.XmlWriter writer, PKP value) {
            if ((this.ElementName != null)) {
                writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            this.baseSerializer.ZT(writer, ((YKP)(value)));
            // value.B is the presence flag for value.L; when it is false, UnreadCount is left out.
            if (value.B) {
                ValueWriter.D(writer, value.L, "UnreadCount", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            }
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializes an XKP: the DMY base fields inline, then a Notifications list, an
    /// ErrorSubscriptionIds list and an optional ConnectionStatus, in that order.
    /// </summary>
    internal class NDD : VTY<XKP> {
        
        private DMY baseSerializer;
        
        private TDD notificationSerializer;
        
        public NDD(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            this.baseSerializer = DMY.YT(null, xmlNamespace);
        }
        
        public static NDD YT(string elementName, string xmlNamespace) {
            NDD serializer = CW.I<NDD>(xmlNamespace + "/" + elementName);
            if ((serializer == null)) {
                serializer = new NDD(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        
        public override void ZT(System.Xml.XmlWriter writer, XKP value) {
            if ((this.ElementName != null)) {
                writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            this.baseSerializer.ZT(writer, ((GND)(value)));
            // A null array leaves out the Notifications wrapper entirely. An empty array still
            // writes an empty wrapper, because the start and end calls sit outside the loop.
            if ((value.CP != null)) {
                // The wrapper is written with a fixed "m" prefix in the messages namespace, while
                // each Notification inside it is fetched for the types namespace.
                writer.WriteStartElement("m", "Notifications", "http://schemas.microsoft.com/exchange/services/2006/messages");
                for (int index = 0; (index < value.CP.Length); index = (index + 1)) {
                    this.notificationSerializer = TDD.YT("Notification", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.notificationSerializer.ZT(writer, value.CP[index]);
                }
                writer.WriteEndElement();
            }
            if ((value.IP != null)) {
                // Each id becomes its own SubscriptionId element in the types namespace; null and
                // empty arrays behave as they do for Notifications above.
                writer.WriteStartElement("m", "ErrorSubscriptionIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                for (int index = 0; (index < value.IP.Length); index = (index + 1)) {
                    ValueWriter.D(writer, value.IP[index], "SubscriptionId", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
                }
                writer.WriteEndElement();
            }
            // value.GP is the presence flag for value.WP. The cast to System.Enum decides which
            // ValueWriter.D overload the call binds to.
            if (value.GP) {
                ValueWriter.D(writer, ((System.Enum)(value.WP)), "ConnectionStatus", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.Z);
            }
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializes an FKP: the DMY base fields inline, then at most one Notification element instead
    /// of a list.
    /// </summary>
    internal class UDD : VTY<FKP> {
        
        private DMY baseSerializer;
        
        private TDD notificationSerializer;
        
        public UDD(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            this.baseSerializer = DMY.YT(null, xmlNamespace);
        }
        
        public static UDD YT(string elementName, string xmlNamespace) {
            UDD serializer = CW.I<UDD>(xmlNamespace + "/" + elementName);
            if ((serializer == null)) {
                serializer = new UDD(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        
        public override void ZT(System.Xml.XmlWriter writer, FKP value) {
            if ((this.ElementName != null)) {
                writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            this.baseSerializer.ZT(writer, ((GND)(value)));
            if ((value.HP != null)) {
                // Here the Notification serializer is fetched for the messages namespace, so its
                // key and the namespace of its element differ from the one NDD fetches.
                this.notificationSerializer = TDD.YT("Notification", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.notificationSerializer.ZT(writer, value.HP);
            }
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializes a JKP: the DMY base fields inline, then SubscriptionId and Watermark in the
    /// messages namespace, both written without any flag or null test.
    /// </summary>
    internal class VDD : VTY<JKP> {
        
        private DMY baseSerializer;
        
        public VDD(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            this.baseSerializer = DMY.YT(null, xmlNamespace);
        }
        
        public static VDD YT(string elementName, string xmlNamespace) {
            VDD serializer = CW.I<VDD>(xmlNamespace + "/" + elementName);
            if ((serializer == null)) {
                serializer = new VDD(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        
        public override void ZT(System.Xml.XmlWriter writer, JKP value) {
            if ((this.ElementName != null)) {
                writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            this.baseSerializer.ZT(writer, ((GND)(value)));
            ValueWriter.D(writer, value.LP, "SubscriptionId", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.Z);
            ValueWriter.D(writer, value.BP, "Watermark", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.Z);
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
