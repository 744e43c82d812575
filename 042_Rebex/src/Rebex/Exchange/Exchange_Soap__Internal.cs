/*
 * Turns Exchange Web Services request objects into XML through an XmlWriter, with one serializer
 * class per object type, each deriving from XPR<T> and overriding DH. Each class is reached
 * through its static CH. CH asks NA.Z for an instance under the key namespace + "/" + element
 * name, and when that returns null it builds a new one and hands it to NA.T. DH opens an element
 * named ElementName when that name is set. It then lets a base serializer created with a null name
 * write the shared content into the same element, writes its own children in a fixed order, and
 * closes the element. Members that can hold several types go, by exact runtime type, to the
 * serializer for the matching element name.
 */
using System.Xml;

namespace Rebex.Exchange {
    /// <summary>
    /// Writes a BMJ and adds no children of its own. Apart from the optional wrapper, all output
    /// comes from an FTK created with a null name, so that content lands directly inside this
    /// element, or inside whatever element the caller has open when ElementName is null. ZTK, TTK
    /// and NTK use an unnamed YTK in the same way to emit the part they share.
    /// </summary>
    internal class YTK : XPR<BMJ> {
        /// <summary>
        /// Unnamed FTK fetched once in the constructor and reused for every DH call. Because its
        /// name is null, it writes no wrapper of its own.
        /// </summary>
        private FTK baseSerializer;

        /// <summary>
        /// elementName may be null. The base constructor keeps both values, and DH checks
        /// ElementName before writing any wrapper.
        /// </summary>
        public YTK(string elementName, string xmlNamespace)
          : base(elementName, xmlNamespace) {
            baseSerializer = FTK.CH(null, xmlNamespace);
        }

        /// <summary>
        /// A new YTK is constructed and passed to NA.T only when NA.Z yields null for the key;
        /// otherwise whatever NA.Z returned is used as is.
        /// </summary>
        public static YTK CH(string elementName, string xmlNamespace) {
            // The key joins namespace and name with a slash: the types namespace and "Folder" give
            // the namespace followed by "/Folder". A null elementName concatenates as an empty
            // string, so the unnamed instances that derived serializers request use just namespace
            // + "/".
            YTK serializer = NA.Z<YTK> (xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new YTK(elementName, xmlNamespace);
                NA.T(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Emits the optional wrapper, hands the whole body to the unnamed FTK, then closes the
        /// wrapper. The start call and the end call share the same ElementName test, which keeps
        /// them balanced; changing only one of them would leave the writer's element nesting
        /// unbalanced.
        /// </summary>
        public override void DH(XmlWriter writer, BMJ value) {
            if (ElementName != null) {
                // The prefix argument comes from WBR.O for this serializer's own namespace. Child
                // elements written later by other serializers pass their own namespaces.
                writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.DH(writer, value);
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an OMJ. It first writes the content shared through an unnamed YTK, then at most one
    /// typed folder element chosen by the exact runtime type of value.J. HTK uses this class for
    /// update entries named AppendToFolderField.
    /// </summary>
    internal class ZTK : XPR<OMJ> {
        private YTK baseSerializer;

        /// <summary>
        /// The five folder serializer fields are only written and read inside DH, and each is
        /// reassigned from CH just before use. They hold the last instance fetched, not state that
        /// matters between calls.
        /// </summary>
        private GKK tasksFolderSerializer;

        private OKK folderSerializer;

        private UKK searchFolderSerializer;

        private TKK calendarFolderSerializer;

        private PKK contactsFolderSerializer;

        public ZTK(string elementName, string xmlNamespace)
          : base(elementName, xmlNamespace) {
            // Unnamed YTK, so the base content, and through it FTK's content, goes straight into
            // this element. It is built once for each ZTK instance.
            baseSerializer = YTK.CH(null, xmlNamespace);
        }

        /// <summary>
        /// Same lookup-or-create pattern as YTK.CH. Here the key uses the element name the caller
        /// asks for, such as "AppendToFolderField" from HTK.
        /// </summary>
        public static ZTK CH(string elementName, string xmlNamespace) {
            ZTK serializer = NA.Z<ZTK> (xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new ZTK(elementName, xmlNamespace);
                NA.T(serializer);
            }
            return serializer;
        }

        public override void DH(XmlWriter writer, OMJ value) {
            if (ElementName != null) {
                writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
            }
            // Base content is written before the typed folder, so in the output the shared
            // children come before the folder element.
            baseSerializer.DH(writer, value);
            // A null value.J writes nothing between the base content and the closing tag.
            if (value.J != null) {
                // The tests use GetType() == typeof rather than is, so only these exact five types
                // are written. A subclass of any of them, or any other type, matches no branch and
                // produces no folder element. Because the types are distinct, at most one branch
                // runs even though the ifs are not chained with else.
                if (value.J.GetType() == typeof(JCJ)) {
                    // The name passed to CH sets the tag that is written: a JCJ becomes a
                    // TasksFolder element in the Exchange types namespace.
                    tasksFolderSerializer = GKK.CH("TasksFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    tasksFolderSerializer.DH(writer, (JCJ)value.J);
                }
                if (value.J.GetType() == typeof(KCJ)) {
                    this.folderSerializer = OKK.CH("Folder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.folderSerializer.DH(writer, (KCJ)value.J);
                }
                if (value.J.GetType() == typeof(SCJ)) {
                    searchFolderSerializer = UKK.CH("SearchFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    searchFolderSerializer.DH(writer, (SCJ)value.J);
                }
                if (value.J.GetType() == typeof(UDJ)) {
                    calendarFolderSerializer = TKK.CH("CalendarFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    calendarFolderSerializer.DH(writer, (UDJ)value.J);
                }
                if (value.J.GetType() == typeof(WCJ)) {
                    contactsFolderSerializer = PKK.CH("ContactsFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    contactsFolderSerializer.DH(writer, (WCJ)value.J);
                }
            }
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a GMJ with no children of its own; everything between its tags comes from the unnamed
    /// YTK. HTK uses it for entries named DeleteFolderField.
    /// </summary>
    internal class TTK : XPR<GMJ> {
        private YTK baseSerializer;

        public TTK(string elementName, string xmlNamespace)
          : base(elementName, xmlNamespace) {
            baseSerializer = YTK.CH(null, xmlNamespace);
        }

        public static TTK CH(string elementName, string xmlNamespace) {
            TTK serializer = NA.Z<TTK> (xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new TTK(elementName, xmlNamespace);
                NA.T(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// The value is passed where a BMJ is expected, so YTK, and FTK behind it, write the shared
        /// part.
        /// </summary>
        public override void DH(XmlWriter writer, GMJ value) {
            if (ElementName != null) {
                writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.DH(writer, value);
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a UMJ, which HTK uses for SetFolderField entries. It matches ZTK except that the five
    /// folder types are tested in a different order. This does not change the output, since at most
    /// one exact type can match.
    /// </summary>
    internal class NTK : XPR<UMJ> {
        private YTK baseSerializer;

        private OKK folderSerializer;

        private GKK tasksFolderSerializer;

        private TKK calendarFolderSerializer;

        private PKK contactsFolderSerializer;

        private UKK searchFolderSerializer;

        public NTK(string elementName, string xmlNamespace)
          : base(elementName, xmlNamespace) {
            baseSerializer = YTK.CH(null, xmlNamespace);
        }

        public static NTK CH(string elementName, string xmlNamespace) {
            NTK serializer = NA.Z<NTK> (xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new NTK(elementName, xmlNamespace);
                NA.T(serializer);
            }
            return serializer;
        }

        public override void DH(XmlWriter writer, UMJ value) {
            if (ElementName != null) {
                writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.DH(writer, value);
            // As in ZTK, a null value.J yields only the base content, and an instance of a type
            // not listed here yields no folder element.
            if (value.J != null) {
                if (value.J.GetType() == typeof(KCJ)) {
                    this.folderSerializer = OKK.CH("Folder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.folderSerializer.DH(writer, (KCJ)value.J);
                }
                if (value.J.GetType() == typeof(JCJ)) {
                    tasksFolderSerializer = GKK.CH("TasksFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    tasksFolderSerializer.DH(writer, (JCJ)value.J);
                }
                if (value.J.GetType() == typeof(UDJ)) {
                    calendarFolderSerializer = TKK.CH("CalendarFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    calendarFolderSerializer.DH(writer, (UDJ)value.J);
                }
                if (value.J.GetType() == typeof(WCJ)) {
                    contactsFolderSerializer = PKK.CH("ContactsFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    contactsFolderSerializer.DH(writer, (WCJ)value.J);
                }
                if (value.J.GetType() == typeof(SCJ)) {
                    searchFolderSerializer = UKK.CH("SearchFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    searchFolderSerializer.DH(writer, (SCJ)value.J);
                }
            }
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an IMJ whose body comes entirely from an unnamed DTK. It adds nothing but the
    /// optional wrapper element.
    /// </summary>
    internal class ATK : XPR<IMJ> {
        private DTK baseSerializer;

        public ATK(string elementName, string xmlNamespace)
          : base(elementName, xmlNamespace) {
            // DTK is also the base of LTK, so ATK and LTK write the same shared content before
            // anything LTK adds.
            baseSerializer = DTK.CH(null, xmlNamespace);
        }

        public static ATK CH(string elementName, string xmlNamespace) {
            ATK serializer = NA.Z<ATK> (xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new ATK(elementName, xmlNamespace);
                NA.T(serializer);
            }
            return serializer;
        }

        public override void DH(XmlWriter writer, IMJ value) {
            if (ElementName != null) {
                writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.DH(writer, value);
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a VMJ: the DTK base content, then one item element chosen by the exact runtime type
    /// of value.J. There are eleven candidates, each with its own serializer and element name, such
    /// as Message, CalendarItem or Task.
    /// </summary>
    internal class LTK : XPR<VMJ> {
        private DTK baseSerializer;

        /// <summary>
        /// The eleven item serializer fields are assigned from CH only when their branch runs. None
        /// is set in the constructor, so each stays null until a value of its type has been written
        /// once.
        /// </summary>
        private BUR messageSerializer;

        private YIR calendarItemSerializer;

        private BVR contactSerializer;

        private NQR distributionListSerializer;

        private PUR itemSerializer;

        private QVR meetingCancellationSerializer;

        private XVR meetingMessageSerializer;

        private WXR meetingRequestSerializer;

        private EVR meetingResponseSerializer;

        private KXR postItemSerializer;

        private JXR taskSerializer;

        public LTK(string elementName, string xmlNamespace)
          : base(elementName, xmlNamespace) {
            baseSerializer = DTK.CH(null, xmlNamespace);
        }

        public static LTK CH(string elementName, string xmlNamespace) {
            LTK serializer = NA.Z<LTK> (xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new LTK(elementName, xmlNamespace);
                NA.T(serializer);
            }
            return serializer;
        }

        public override void DH(XmlWriter writer, VMJ value) {
            if (ElementName != null) {
                writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
            }
            // Base content first, so every item element follows the shared children.
            baseSerializer.DH(writer, value);
            // Because the type comparison is exact, a value.J whose type is a subclass of one of
            // these, or any unlisted type, produces no item element. With no match, nothing is
            // written after the base content.
            if (value.J != null) {
                if (value.J.GetType() == typeof(REK)) {
                    messageSerializer = BUR.CH("Message", "http://schemas.microsoft.com/exchange/services/2006/types");
                    messageSerializer.DH(writer, (REK)value.J);
                }
                if (value.J.GetType() == typeof(OEK)) {
                    calendarItemSerializer = YIR.CH("CalendarItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                    calendarItemSerializer.DH(writer, (OEK)value.J);
                }
                if (value.J.GetType() == typeof(RRJ)) {
                    contactSerializer = BVR.CH("Contact", "http://schemas.microsoft.com/exchange/services/2006/types");
                    contactSerializer.DH(writer, (RRJ)value.J);
                }
                if (value.J.GetType() == typeof(IKJ)) {
                    distributionListSerializer = NQR.CH("DistributionList", "http://schemas.microsoft.com/exchange/services/2006/types");
                    distributionListSerializer.DH(writer, (IKJ)value.J);
                }
                // Item is not a fallback. It is written only when the runtime type is exactly WEK,
                // and other unlisted types still write nothing.
                if (value.J.GetType() == typeof(WEK)) {
                    itemSerializer = PUR.CH("Item", "http://schemas.microsoft.com/exchange/services/2006/types");
                    itemSerializer.DH(writer, value.J);
                }
                if (value.J.GetType() == typeof(YRJ)) {
                    meetingCancellationSerializer = QVR.CH("MeetingCancellation", "http://schemas.microsoft.com/exchange/services/2006/types");
                    meetingCancellationSerializer.DH(writer, (YRJ)value.J);
                }
                if (value.J.GetType() == typeof(CRJ)) {
                    meetingMessageSerializer = XVR.CH("MeetingMessage", "http://schemas.microsoft.com/exchange/services/2006/types");
                    meetingMessageSerializer.DH(writer, (CRJ)value.J);
                }
                if (value.J.GetType() == typeof(TRJ)) {
                    meetingRequestSerializer = WXR.CH("MeetingRequest", "http://schemas.microsoft.com/exchange/services/2006/types");
                    meetingRequestSerializer.DH(writer, (TRJ)value.J);
                }
                if (value.J.GetType() == typeof(ZRJ)) {
                    meetingResponseSerializer = EVR.CH("MeetingResponse", "http://schemas.microsoft.com/exchange/services/2006/types");
                    meetingResponseSerializer.DH(writer, (ZRJ)value.J);
                }
                if (value.J.GetType() == typeof(ARJ)) {
                    postItemSerializer = KXR.CH("PostItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                    postItemSerializer.DH(writer, (ARJ)value.J);
                }
                if (value.J.GetType() == typeof(LRJ)) {
                    taskSerializer = JXR.CH("Task", "http://schemas.microsoft.com/exchange/services/2006/types");
                    taskSerializer.DH(writer, (LRJ)value.J);
                }
            }
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an XMJ shape element: BaseShape, a series of optional settings each gated by its own
    /// boolean in value, InlineImageUrlTemplate, and an optional AdditionalProperties list of field
    /// references. It has no base serializer.
    /// </summary>
    internal class MTK : XPR<XMJ> {
        private XOR pathSerializer;

        private QOR extendedFieldUriSerializer;

        private RGR fieldUriSerializer;

        private WGR indexedFieldUriSerializer;

        public MTK(string elementName, string xmlNamespace)
          : base(elementName, xmlNamespace) {
        }

        public static MTK CH(string elementName, string xmlNamespace) {
            MTK serializer = NA.Z<MTK> (xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new MTK(elementName, xmlNamespace);
                NA.T(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// The order of these calls fixes the child order. BaseShape comes first, then the gated
        /// settings, with InlineImageUrlTemplate between ConvertHtmlCodePageToUTF8 and
        /// BlockExternalImages, and AdditionalProperties last. Moving a write moves the element in
        /// the output.
        /// </summary>
        public override void DH(XmlWriter writer, XMJ value) {
            if (ElementName != null) {
                writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
            }
            // BaseShape is written on every call with no flag check, unlike most of the settings
            // below.
            ValueWriter.J(writer, value.R, "BaseShape", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            // Each optional setting is paired with a boolean in value that decides whether it is
            // written at all. A false flag omits the element whatever the paired value holds: D
            // false skips IncludeMimeContent regardless of J.
            if (value.D) {
                ValueWriter.J(writer, value.J, "IncludeMimeContent", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            }
            if (value.Z) {
                ValueWriter.J(writer, value.C, "BodyType", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            }
            if (value.N) {
                ValueWriter.J(writer, value.T, "UniqueBodyType", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            }
            if (value.L) {
                ValueWriter.J(writer, value.A, "NormalizedBodyType", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            }
            if (value.B) {
                ValueWriter.J(writer, value.M, "FilterHtmlContent", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            }
            if (value.U) {
                ValueWriter.J(writer, value.O, "ConvertHtmlCodePageToUTF8", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            }
            // InlineImageUrlTemplate has no flag and goes through ValueWriter.J on every call. How
            // a null value is handled is left to that call.
            ValueWriter.J(writer, value.I, "InlineImageUrlTemplate", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            if (value.Q) {
                ValueWriter.J(writer, value.V, "BlockExternalImages", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            }
            if (value.RR) {
                ValueWriter.J(writer, value.WR, "AddBlankTargetToLinks", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            }
            if (value.JR) {
                ValueWriter.J(writer, value.KR, "MaximumBodySize", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            }
            // A null list writes no AdditionalProperties element, while an empty list writes an
            // empty one.
            if (value.SR != null) {
                // The prefix t is fixed here rather than taken from WBR.O, and the namespace is
                // always the types namespace, whatever this serializer's own XmlNamespace is.
                writer.WriteStartElement("t", "AdditionalProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
                // Entries are tested by exact runtime type against four field reference types. An
                // entry of any other type, including a subclass, is skipped without output. A null
                // entry throws at GetType().
                foreach (object property in value.SR) {
                    if (property.GetType() == typeof(CXK)) {
                        pathSerializer = XOR.CH("Path", "http://schemas.microsoft.com/exchange/services/2006/types");
                        pathSerializer.DH(writer, (CXK)property);
                    }
                    if (property.GetType() == typeof(YXK)) {
                        extendedFieldUriSerializer = QOR.CH("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                        extendedFieldUriSerializer.DH(writer, (YXK)property);
                    }
                    if (property.GetType() == typeof(NXK)) {
                        fieldUriSerializer = RGR.CH("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                        fieldUriSerializer.DH(writer, (NXK)property);
                    }
                    if (property.GetType() == typeof(TXK)) {
                        indexedFieldUriSerializer = WGR.CH("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                        indexedFieldUriSerializer.DH(writer, (TXK)property);
                    }
                }
                // Closes AdditionalProperties before the outer wrapper is closed, so the nesting
                // stays correct.
                writer.WriteEndElement();
            }
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a QMJ folder update. First comes a folder identifier chosen by the exact type of
    /// value.R, then an Updates element holding one DeleteFolderField, AppendToFolderField or
    /// SetFolderField child for each entry in value.J, in list order.
    /// </summary>
    internal class HTK : XPR<QMJ> {
        private TGR folderIdSerializer;

        private AGR distinguishedFolderIdSerializer;

        private TTK deleteFolderFieldSerializer;

        private ZTK appendToFolderFieldSerializer;

        private NTK setFolderFieldSerializer;

        public HTK(string elementName, string xmlNamespace)
          : base(elementName, xmlNamespace) {
        }

        public static HTK CH(string elementName, string xmlNamespace) {
            HTK serializer = NA.Z<HTK> (xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new HTK(elementName, xmlNamespace);
                NA.T(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// The identifier is written before Updates; swapping these two blocks would swap the
        /// children in the output.
        /// </summary>
        public override void DH(XmlWriter writer, QMJ value) {
            if (ElementName != null) {
                writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
            }
            // value.R may be null, in which case no identifier is written. An identifier of any
            // type other than exactly UXK or VXK is skipped as well.
            if (value.R != null) {
                if (value.R.GetType() == typeof(UXK)) {
                    folderIdSerializer = TGR.CH("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    folderIdSerializer.DH(writer, (UXK)value.R);
                }
                if (value.R.GetType() == typeof(VXK)) {
                    distinguishedFolderIdSerializer = AGR.CH("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    distinguishedFolderIdSerializer.DH(writer, (VXK)value.R);
                }
            }
            // A null value.J omits Updates entirely; an empty collection writes an empty Updates
            // element.
            if (value.J != null) {
                writer.WriteStartElement("t", "Updates", "http://schemas.microsoft.com/exchange/services/2006/types");
                // Children appear in the same order as the collection. A null entry throws at
                // update.GetType().
                foreach (BMJ update in value.J) {
                    // Exact type checks route GMJ to TTK, OMJ to ZTK and UMJ to NTK. Each of those
                    // writes its shared part through an unnamed YTK that accepts a BMJ. An entry
                    // whose type is exactly BMJ, or any other type, writes nothing.
                    if (update.GetType() == typeof(GMJ)) {
                        // The name handed to CH becomes the tag that TTK, ZTK or NTK writes,
                        // because each wraps its output in ElementName when that is not null.
                        this.deleteFolderFieldSerializer = TTK.CH("DeleteFolderField", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.deleteFolderFieldSerializer.DH(writer, (GMJ)update);
                    }
                    if (update.GetType() == typeof(OMJ)) {
                        this.appendToFolderFieldSerializer = ZTK.CH("AppendToFolderField", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.appendToFolderFieldSerializer.DH(writer, (OMJ)update);
                    }
                    if (update.GetType() == typeof(UMJ)) {
                        this.setFolderFieldSerializer = NTK.CH("SetFolderField", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.setFolderFieldSerializer.DH(writer, (UMJ)update);
                    }
                }
                writer.WriteEndElement();
            }
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a WHJ: content from an unnamed PTK followed by InitialName and FinalName. BTK, OTK,
    /// GTK, UTK and ITK all use PTK as their base and differ only in the children they add after
    /// it.
    /// </summary>
    internal class BTK : XPR<WHJ> {
        private PTK baseSerializer;

        public BTK(string elementName, string xmlNamespace)
          : base(elementName, xmlNamespace) {
            baseSerializer = PTK.CH(null, xmlNamespace);
        }

        public static BTK CH(string elementName, string xmlNamespace) {
            BTK serializer = NA.Z<BTK> (xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new BTK(elementName, xmlNamespace);
                NA.T(serializer);
            }
            return serializer;
        }

        public override void DH(XmlWriter writer, WHJ value) {
            if (ElementName != null) {
                writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.DH(writer, value);
            // Both names are written on every call, InitialName first; the order follows these two
            // calls.
            ValueWriter.J(writer, value.D, "InitialName", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.J);
            ValueWriter.J(writer, value.C, "FinalName", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.J);
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an RHJ: the PTK base content, then StartDate and EndDate, both written on every call.
    /// </summary>
    internal class OTK : XPR<RHJ> {
        private PTK baseSerializer;

        public OTK(string elementName, string xmlNamespace)
          : base(elementName, xmlNamespace) {
            baseSerializer = PTK.CH(null, xmlNamespace);
        }

        public static OTK CH(string elementName, string xmlNamespace) {
            OTK serializer = NA.Z<OTK> (xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new OTK(elementName, xmlNamespace);
                NA.T(serializer);
            }
            return serializer;
        }

        public override void DH(XmlWriter writer, RHJ value) {
            if (ElementName != null) {
                writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.DH(writer, value);
            ValueWriter.J(writer, value.Z, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.J);
            ValueWriter.J(writer, value.T, "EndDate", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.J);
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a KHJ: PTK base content, BasePoint, then an optional Condition element.
    /// </summary>
    internal class GTK : XPR<KHJ> {
        private PTK baseSerializer;

        private VKK conditionSerializer;

        public GTK(string elementName, string xmlNamespace)
          : base(elementName, xmlNamespace) {
            baseSerializer = PTK.CH(null, xmlNamespace);
        }

        public static GTK CH(string elementName, string xmlNamespace) {
            GTK serializer = NA.Z<GTK> (xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new GTK(elementName, xmlNamespace);
                NA.T(serializer);
            }
            return serializer;
        }

        public override void DH(XmlWriter writer, KHJ value) {
            if (ElementName != null) {
                writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
            }
            // Shared PTK content comes before BasePoint, so BasePoint is the first child GTK adds.
            baseSerializer.DH(writer, value);
            ValueWriter.J(writer, value.A, "BasePoint", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.J);
            // Condition is written only when value.N is non-null. The VKK serializer is fetched
            // under the name Condition in the types namespace on each such call.
            if (value.N != null) {
                conditionSerializer = VKK.CH("Condition", "http://schemas.microsoft.com/exchange/services/2006/types");
                conditionSerializer.DH(writer, value.N);
            }
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a JHJ: PTK base content followed by Numerator and then Denominator, both always
    /// written.
    /// </summary>
    internal class UTK : XPR<JHJ> {
        private PTK baseSerializer;

        public UTK(string elementName, string xmlNamespace)
          : base(elementName, xmlNamespace) {
            baseSerializer = PTK.CH(null, xmlNamespace);
        }

        public static UTK CH(string elementName, string xmlNamespace) {
            UTK serializer = NA.Z<UTK> (xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new UTK(elementName, xmlNamespace);
                NA.T(serializer);
            }
            return serializer;
        }

        public override void DH(XmlWriter writer, JHJ value) {
            if (ElementName != null) {
                writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.DH(writer, value);
            ValueWriter.J(writer, value.L, "Numerator", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.J);
            ValueWriter.J(writer, value.M, "Denominator", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.J);
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an SHJ: PTK base content, then Offset and BasePoint. BasePoint comes after Offset
    /// here, whereas GTK writes BasePoint directly after the base content.
    /// </summary>
    internal class ITK : XPR<SHJ> {
        private PTK baseSerializer;

        public ITK(string elementName, string xmlNamespace)
          : base(elementName, xmlNamespace) {
            baseSerializer = PTK.CH(null, xmlNamespace);
        }

        public static ITK CH(string elementName, string xmlNamespace) {
            ITK serializer = NA.Z<ITK> (xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new ITK(elementName, xmlNamespace);
                NA.T(serializer);
            }
            return serializer;
        }

        public override void DH(XmlWriter writer, SHJ value) {
            if (ElementName != null) {
                writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.DH(writer, value);
            ValueWriter.J(writer, value.B, "Offset", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.J);
            ValueWriter.J(writer, value.A, "BasePoint", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.J);
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an FHJ without a base serializer: CreateAction, an optional IsAssociated, optional
    /// ParentFolderId and ItemId elements, and Data last.
    /// </summary>
    internal class VTK : XPR<FHJ> {
        private TGR parentFolderIdSerializer;

        private ZBR itemIdSerializer;

        public VTK(string elementName, string xmlNamespace)
          : base(elementName, xmlNamespace) {
        }

        public static VTK CH(string elementName, string xmlNamespace) {
            VTK serializer = NA.Z<VTK> (xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new VTK(elementName, xmlNamespace);
                NA.T(serializer);
            }
            return serializer;
        }

        public override void DH(XmlWriter writer, FHJ value) {
            if (ElementName != null) {
                writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
            }
            // CreateAction is written on every call and is always the first child.
            ValueWriter.J(writer, value.C, "CreateAction", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.J);
            // IsAssociated is gated by the boolean value.T, so a false flag omits it whatever
            // value.Z holds.
            if (value.T) {
                ValueWriter.J(writer, value.Z, "IsAssociated", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.J);
            }
            // ParentFolderId and ItemId are each skipped when null. Both can be written in one
            // call, with ParentFolderId first.
            if (value.R != null) {
                parentFolderIdSerializer = TGR.CH("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                parentFolderIdSerializer.DH(writer, value.R);
            }
            if (value.J != null) {
                this.itemIdSerializer = ZBR.CH("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.itemIdSerializer.DH(writer, value.J);
            }
            // Data goes last on every call, after whichever optional identifiers were written.
            ValueWriter.J(writer, value.D, "Data", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a DHJ shape: BaseShape, then an optional AdditionalProperties list. It handles
    /// AdditionalProperties as MTK does, with the four field reference types tested in a different
    /// order and without MTK's optional body settings.
    /// </summary>
    internal class XTK : XPR<DHJ> {
        private WGR indexedFieldUriSerializer;

        private XOR pathSerializer;

        private QOR extendedFieldUriSerializer;

        private RGR fieldUriSerializer;

        public XTK(string elementName, string xmlNamespace)
          : base(elementName, xmlNamespace) {
        }

        public static XTK CH(string elementName, string xmlNamespace) {
            XTK serializer = NA.Z<XTK> (xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new XTK(elementName, xmlNamespace);
                NA.T(serializer);
            }
            return serializer;
        }

        public override void DH(XmlWriter writer, DHJ value) {
            if (ElementName != null) {
                writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
            }
            // BaseShape is written on every call, before any additional properties.
            ValueWriter.J(writer, value.R, "BaseShape", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            // A null list omits AdditionalProperties, and an empty one writes the element with no
            // children. The fixed prefix t and the types namespace are used regardless of
            // XmlNamespace.
            if (value.J != null) {
                writer.WriteStartElement("t", "AdditionalProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (object property in value.J) {
                    // Entries whose type is not exactly TXK, CXK, YXK or NXK produce nothing, and
                    // a null entry throws at GetType(). Output order follows the collection order.
                    if (property.GetType() == typeof(TXK)) {
                        indexedFieldUriSerializer = WGR.CH("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                        indexedFieldUriSerializer.DH(writer, (TXK)property);
                    }
                    if (property.GetType() == typeof(CXK)) {
                        pathSerializer = XOR.CH("Path", "http://schemas.microsoft.com/exchange/services/2006/types");
                        pathSerializer.DH(writer, (CXK)property);
                    }
                    if (property.GetType() == typeof(YXK)) {
                        extendedFieldUriSerializer = QOR.CH("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                        extendedFieldUriSerializer.DH(writer, (YXK)property);
                    }
                    if (property.GetType() == typeof(NXK)) {
                        fieldUriSerializer = RGR.CH("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                        fieldUriSerializer.DH(writer, (NXK)property);
                    }
                }
                writer.WriteEndElement();
            }
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a YHJ: content from an unnamed QTK, then Timeout. Timeout, like every child added by
    /// the QTK-based serializers below, is written in the messages namespace rather than the types
    /// namespace used above.
    /// </summary>
    internal class ETK : XPR<YHJ> {
        private QTK baseSerializer;

        public ETK(string elementName, string xmlNamespace)
          : base(elementName, xmlNamespace) {
            baseSerializer = QTK.CH(null, xmlNamespace);
        }

        public static ETK CH(string elementName, string xmlNamespace) {
            ETK serializer = NA.Z<ETK> (xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new ETK(elementName, xmlNamespace);
                NA.T(serializer);
            }
            return serializer;
        }

        public override void DH(XmlWriter writer, YHJ value) {
            if (ElementName != null) {
                writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.DH(writer, value);
            ValueWriter.J(writer, value.R, "Timeout", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a ZHJ: QTK base content, GlobalObjectId on every call, then a StateDefinition element
    /// when value.D is non-null.
    /// </summary>
    internal class WNK : XPR<ZHJ> {
        private QTK baseSerializer;

        private IYK stateDefinitionSerializer;

        public WNK(string elementName, string xmlNamespace)
          : base(elementName, xmlNamespace) {
            baseSerializer = QTK.CH(null, xmlNamespace);
        }

        public static WNK CH(string elementName, string xmlNamespace) {
            WNK serializer = NA.Z<WNK> (xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new WNK(elementName, xmlNamespace);
                NA.T(serializer);
            }
            return serializer;
        }

        public override void DH(XmlWriter writer, ZHJ value) {
            if (ElementName != null) {
                writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.DH(writer, value);
            ValueWriter.J(writer, value.J, "GlobalObjectId", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
            // A null value.D omits StateDefinition; GlobalObjectId before it is written either
            // way.
            if (value.D != null) {
                this.stateDefinitionSerializer = IYK.CH("StateDefinition", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.stateDefinitionSerializer.DH(writer, value.D);
            }
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a THJ whose body comes entirely from the unnamed QTK; it adds only the optional
    /// wrapper.
    /// </summary>
    internal class RNK : XPR<THJ> {
        private QTK baseSerializer;

        public RNK(string elementName, string xmlNamespace)
          : base(elementName, xmlNamespace) {
            baseSerializer = QTK.CH(null, xmlNamespace);
        }

        public static RNK CH(string elementName, string xmlNamespace) {
            RNK serializer = NA.Z<RNK> (xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new RNK(elementName, xmlNamespace);
                NA.T(serializer);
            }
            return serializer;
        }

        public override void DH(XmlWriter writer, THJ value) {
            if (ElementName != null) {
                writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.DH(writer, value);
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an NHJ: QTK base content, an optional PinInfo element, and then
    /// UserUMMailboxPolicyGuid. JNK writes an AHJ with the same steps.
    /// </summary>
    internal class KNK : XPR<NHJ> {
        private QTK baseSerializer;

        private OBR pinInfoSerializer;

        public KNK(string elementName, string xmlNamespace)
          : base(elementName, xmlNamespace) {
            baseSerializer = QTK.CH(null, xmlNamespace);
        }

        public static KNK CH(string elementName, string xmlNamespace) {
            KNK serializer = NA.Z<KNK> (xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new KNK(elementName, xmlNamespace);
                NA.T(serializer);
            }
            return serializer;
        }

        public override void DH(XmlWriter writer, NHJ value) {
            if (ElementName != null) {
                writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.DH(writer, value);
            // PinInfo is omitted when value.C is null; UserUMMailboxPolicyGuid after it is written
            // either way.
            if (value.C != null) {
                pinInfoSerializer = OBR.CH("PinInfo", "http://schemas.microsoft.com/exchange/services/2006/messages");
                pinInfoSerializer.DH(writer, value.C);
            }
            ValueWriter.J(writer, value.Z, "UserUMMailboxPolicyGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an AHJ with the same layout as KNK: QTK base content, optional PinInfo, then
    /// UserUMMailboxPolicyGuid.
    /// </summary>
    internal class JNK : XPR<AHJ> {
        private QTK baseSerializer;

        private OBR pinInfoSerializer;

        public JNK(string elementName, string xmlNamespace)
          : base(elementName, xmlNamespace) {
            baseSerializer = QTK.CH(null, xmlNamespace);
        }

        public static JNK CH(string elementName, string xmlNamespace) {
            JNK serializer = NA.Z<JNK> (xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new JNK(elementName, xmlNamespace);
                NA.T(serializer);
            }
            return serializer;
        }

        public override void DH(XmlWriter writer, AHJ value) {
            if (ElementName != null) {
                writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.DH(writer, value);
            // Same null rule as KNK: without value.C only the GUID element follows the base
            // content.
            if (value.C != null) {
                pinInfoSerializer = OBR.CH("PinInfo", "http://schemas.microsoft.com/exchange/services/2006/messages");
                pinInfoSerializer.DH(writer, value.C);
            }
            ValueWriter.J(writer, value.Z, "UserUMMailboxPolicyGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an LHJ: QTK base content followed by KeepProperties, which is written on every call.
    /// </summary>
    internal class SNK : XPR<LHJ> {
        private QTK baseSerializer;

        public SNK(string elementName, string xmlNamespace)
          : base(elementName, xmlNamespace) {
            baseSerializer = QTK.CH(null, xmlNamespace);
        }

        public static SNK CH(string elementName, string xmlNamespace) {
            SNK serializer = NA.Z<SNK> (xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new SNK(elementName, xmlNamespace);
                NA.T(serializer);
            }
            return serializer;
        }

        public override void DH(XmlWriter writer, LHJ value) {
            if (ElementName != null) {
                writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.DH(writer, value);
            ValueWriter.J(writer, value.T, "KeepProperties", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an MHJ whose body comes entirely from the unnamed QTK, as RNK does for THJ.
    /// </summary>
    internal class FNK : XPR<MHJ> {
        private QTK baseSerializer;

        public FNK(string elementName, string xmlNamespace)
          : base(elementName, xmlNamespace) {
            baseSerializer = QTK.CH(null, xmlNamespace);
        }

        public static FNK CH(string elementName, string xmlNamespace) {
            FNK serializer = NA.Z<FNK> (xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new FNK(elementName, xmlNamespace);
                NA.T(serializer);
            }
            return serializer;
        }

        public override void DH(XmlWriter writer, MHJ value) {
            if (ElementName != null) {
                writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.DH(writer, value);
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
