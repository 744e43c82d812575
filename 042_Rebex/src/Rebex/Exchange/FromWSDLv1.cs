/*
 * Serializes a family of object graphs to XML through System.Xml.XmlWriter, with one serializer
 * class per value type, each deriving from UTE<T> and overriding JB(writer, value). Every class
 * gets its instances through a static YB factory, which asks HO.Q for an entry keyed by namespace,
 * slash and element name, and on a miss constructs one and passes it to HO.M before returning it.
 * JB writes a start/end pair only when ElementName is non-null, then emits children in a fixed
 * order. Nested values go to other serializers fetched through their YB factories and held in
 * instance fields just before use. Several serializers first run a base serializer created with a
 * null element name, so its content lands inside the current element.
 */
namespace Rebex.Exchange {
    /// <summary>
    /// Serializes a YRT as two children: value.D is passed to ValueWriter.J under the name Name and
    /// value.J under the name Value, both in the types namespace with ZTE.D.
    /// </summary>
    internal class VFE : UTE<YRT> {
        
        /// <summary>
        /// Only forwards the element name and namespace to UTE; VFE has no child serializers to
        /// prepare, unlike the classes that build a base serializer here.
        /// </summary>
        public VFE(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        /// <summary>
        /// Lookup-or-create factory. The key joins namespace, a slash and element name, so
        /// YB("Item", "urn:x") uses "urn:x/Item". C# concatenates a null string as empty, so a null
        /// name and "" both give the key "urn:x/". Either branch returns a non-null VFE: the HO.Q
        /// result when it is non-null, otherwise a fresh instance that is handed to HO.M first.
        /// </summary>
        public static VFE YB(string elementName, string xmlNamespace) {
            VFE serializer = ((VFE)(HO.Q<VFE>(((xmlNamespace + "/") 
                            + elementName))));
            if ((serializer == null)) {
                serializer = new VFE(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// The start tag takes the prefix that OTE.KV returns for XmlNamespace. The same
        /// ElementName test guards both the start and the end call, so the two stay balanced. With
        /// a null name only the two children are emitted, straight into the caller's open element.
        /// Name is emitted before Value, and swapping the calls swaps their order in the output.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, YRT value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            ValueWriter.J(writer, value.D, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            ValueWriter.J(writer, value.J, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes an LRT by walking its value.D array and writing each qualifying entry as a
    /// TrackingPropertyType element in the types namespace.
    /// </summary>
    internal class EFE : UTE<LRT> {
        
        /// <summary>
        /// Scratch holder for the property serializer. It is reassigned immediately before each use
        /// inside JB, so it carries no meaning between calls.
        /// </summary>
        private VFE propertySerializer;
        
        public EFE(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public static EFE YB(string elementName, string xmlNamespace) {
            EFE serializer = ((EFE)(HO.Q<EFE>(((xmlNamespace + "/") 
                            + elementName))));
            if ((serializer == null)) {
                serializer = new EFE(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// Emits only the optional wrapper plus the filtered entries; LRT has no scalar children
        /// here.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, LRT value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // A null array writes nothing inside the wrapper, and an empty array has the same
            // result, because the loop body never runs.
            if (value.D != null) {
                for (int i = 0; (i < value.D.Length); i = (i + 1)) {
                    // Compares the exact runtime type with typeof rather than using is. Entries
                    // whose type derives from YRT are therefore skipped without output, and a null
                    // entry makes GetType throw NullReferenceException.
                    if ((value.D[i].GetType() == typeof(YRT))) {
                        // Fetches the serializer again on every pass. After the first pass, each
                        // later one goes through the same lookup key
                        // "…/types/TrackingPropertyType".
                        propertySerializer = VFE.YB("TrackingPropertyType", "http://schemas.microsoft.com/exchange/services/2006/types");
                        propertySerializer.JB(writer, value.D[i]);
                    }
                }
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes a GRT. It first writes the base part through an EWE, then the optional
    /// Diagnostics, MessageTrackingSearchResults, ExecutedSearchScope, Errors and Properties
    /// children, in that order.
    /// </summary>
    internal class TFE : UTE<GRT> {
        
        /// <summary>
        /// Created once per TFE in the constructor, with a null element name, so the base content
        /// goes inside this element rather than into a wrapper of its own.
        /// </summary>
        private EWE baseSerializer;
        
        private WFE searchResultSerializer;
        
        private EFE errorSerializer;
        
        private VFE propertySerializer;
        
        public TFE(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            // Runs while the TFE is being built, which is inside TFE.YB before HO.M receives the
            // new instance, so EWE.YB is consulted first.
            baseSerializer = EWE.YB(null, xmlNamespace);
        }
        
        public static TFE YB(string elementName, string xmlNamespace) {
            TFE serializer = ((TFE)(HO.Q<TFE>(((xmlNamespace + "/") 
                            + elementName))));
            if ((serializer == null)) {
                serializer = new TFE(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// The order of the blocks below fixes the order of child elements in the output;
        /// reordering them changes the XML document produced.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, GRT value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // The base part is written before any GRT-specific child, so the base elements precede
            // Diagnostics and the rest inside the same parent.
            baseSerializer.JB(writer, value);
            // The Diagnostics wrapper is written with the literal prefix m in the messages
            // namespace only when HE is non-null. For example, HE = {"a", "b"} yields one
            // Diagnostics element whose two String children come from the two ValueWriter.J calls.
            // An empty array still yields an empty Diagnostics element.
            if (value.HE != null) {
                writer.WriteStartElement("m", "Diagnostics", "http://schemas.microsoft.com/exchange/services/2006/messages");
                for (int i = 0; (i < value.HE.Length); i = (i + 1)) {
                    ValueWriter.J(writer, value.HE[i], "String", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                writer.WriteEndElement();
            }
            if (value.BE != null) {
                // Each search result goes to WFE under the element name
                // MessageTrackingSearchResult in the types namespace, while the surrounding
                // wrapper itself is in the messages namespace.
                writer.WriteStartElement("m", "MessageTrackingSearchResults", "http://schemas.microsoft.com/exchange/services/2006/messages");
                for (int i = 0; (i < value.BE.Length); i = (i + 1)) {
                    searchResultSerializer = WFE.YB("MessageTrackingSearchResult", "http://schemas.microsoft.com/exchange/services/2006/types");
                    searchResultSerializer.JB(writer, value.BE[i]);
                }
                writer.WriteEndElement();
            }
            // Unlike the array blocks, SE has no null test here and is always handed to
            // ValueWriter.J.
            ValueWriter.J(writer, value.SE, "ExecutedSearchScope", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            // The Errors wrapper follows the same null/empty rule as Diagnostics, with each entry
            // going through EFE.
            if (value.FE != null) {
                writer.WriteStartElement("m", "Errors", "http://schemas.microsoft.com/exchange/services/2006/messages");
                for (int i = 0; (i < value.FE.Length); i = (i + 1)) {
                    errorSerializer = EFE.YB("", "http://schemas.microsoft.com/exchange/services/2006/types");
                    errorSerializer.JB(writer, value.FE[i]);
                }
                writer.WriteEndElement();
            }
            // Properties here uses the m prefix and the messages namespace, while its entries
            // still come from VFE in the types namespace.
            if (value.ME != null) {
                writer.WriteStartElement("m", "Properties", "http://schemas.microsoft.com/exchange/services/2006/messages");
                for (int i = 0; (i < value.ME.Length); i = (i + 1)) {
                    // Each property is written under a TrackingPropertyType element, the same name
                    // EFE uses for its items.
                    propertySerializer = VFE.YB("TrackingPropertyType",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    propertySerializer.JB(writer, value.ME[i]);
                }
                writer.WriteEndElement();
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes a CRT: Subject, optional Sender and PurportedSender, a Recipients list, four
    /// scalar fields, and a Properties list.
    /// </summary>
    internal class WFE : UTE<CRT> {
        
        /// <summary>
        /// Shared by the Sender, PurportedSender and Recipients steps. Each step reassigns it with
        /// its own element name before calling JB, so whatever an earlier step left in it does not
        /// matter.
        /// </summary>
        private DJE mailboxSerializer;
        
        private VFE propertySerializer;
        
        public WFE(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public static WFE YB(string elementName, string xmlNamespace) {
            WFE serializer = ((WFE)(HO.Q<WFE>(((xmlNamespace + "/") 
                            + elementName))));
            if ((serializer == null)) {
                serializer = new WFE(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlWriter writer, CRT value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // Subject has no null test and is passed to ValueWriter.J even when value.D is null.
            ValueWriter.J(writer, value.D, "Subject", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            // Sender and PurportedSender are each written only when their value is non-null, so
            // either can be absent independently of the other.
            if ((value.J != null)) {
                mailboxSerializer = DJE.YB("Sender", "http://schemas.microsoft.com/exchange/services/2006/types");
                mailboxSerializer.JB(writer, value.J);
            }
            if ((value.L != null)) {
                mailboxSerializer = DJE.YB("PurportedSender", "http://schemas.microsoft.com/exchange/services/2006/types");
                mailboxSerializer.JB(writer, value.L);
            }
            // Recipients uses the t prefix in the types namespace. Every entry is written as a
            // Mailbox element, and a null C omits the wrapper entirely.
            if (value.C != null) {
                writer.WriteStartElement("t", "Recipients", "http://schemas.microsoft.com/exchange/services/2006/types");
                for (int i = 0; (i < value.C.Length); i = (i + 1)) {
                    mailboxSerializer = DJE.YB("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                    mailboxSerializer.JB(writer, value.C[i]);
                }
                writer.WriteEndElement();
            }
            // These four children are passed unconditionally, in this order: SubmittedTime,
            // MessageTrackingReportId, PreviousHopServer, FirstHopServer.
            ValueWriter.J(writer, value.Q, "SubmittedTime", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            ValueWriter.J(writer, value.M, "MessageTrackingReportId", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            ValueWriter.J(writer, value.B, "PreviousHopServer", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            ValueWriter.J(writer, value.N, "FirstHopServer", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            // This Properties wrapper is in the types namespace with the t prefix, in contrast to
            // the messages-namespace Properties that TFE writes.
            if (value.I != null) {
                writer.WriteStartElement("t", "Properties", "http://schemas.microsoft.com/exchange/services/2006/types");
                for (int i = 0; (i < value.I.Length); i = (i + 1)) {
                    propertySerializer = VFE.YB("TrackingPropertyType",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    propertySerializer.JB(writer, value.I[i]);
                }
                writer.WriteEndElement();
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes a QRT: the base part through EWE, then up to four configuration children, each
    /// written only when its value is non-null.
    /// </summary>
    internal class DFE : UTE<QRT> {
        
        private EWE baseSerializer;
        
        private YFE mailTipsSerializer;
        
        private RFE unifiedMessagingSerializer;
        
        private GFE protectionRulesSerializer;
        
        private PFE policyNudgeRulesSerializer;
        
        public DFE(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            // As in TFE, the base serializer is built with a null element name and the same
            // namespace as this serializer.
            baseSerializer = EWE.YB(null, xmlNamespace);
        }
        
        public static DFE YB(string elementName, string xmlNamespace) {
            DFE serializer = ((DFE)(HO.Q<DFE>(((xmlNamespace + "/") 
                            + elementName))));
            if ((serializer == null)) {
                serializer = new DFE(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// The four configuration children are independent. A null value drops just that element,
        /// and the remaining ones keep their relative order.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, QRT value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // Written before any configuration child, so the base elements come first inside the
            // parent.
            baseSerializer.JB(writer, value);
            if ((value.RE != null)) {
                // The configuration children use element names in the messages namespace, while
                // their own contents, as written by YFE, RFE, GFE and PFE, use the types
                // namespace.
                mailTipsSerializer = YFE.YB("MailTipsConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages");
                mailTipsSerializer.JB(writer, value.RE);
            }
            if ((value.PE != null)) {
                unifiedMessagingSerializer = RFE.YB("UnifiedMessagingConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages");
                unifiedMessagingSerializer.JB(writer, value.PE);
            }
            if ((value.NE != null)) {
                protectionRulesSerializer = GFE.YB("ProtectionRulesConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages");
                protectionRulesSerializer.JB(writer, value.NE);
            }
            if ((value.XE != null)) {
                policyNudgeRulesSerializer = PFE.YB("PolicyNudgeRulesConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages");
                policyNudgeRulesSerializer.JB(writer, value.XE);
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes an HRT as nothing but the optional wrapper; JB writes no children.
    /// </summary>
    internal class JFE : UTE<HRT> {
        
        public JFE(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public static JFE YB(string elementName, string xmlNamespace) {
            JFE serializer = ((JFE)(HO.Q<JFE>(((xmlNamespace + "/") 
                            + elementName))));
            if ((serializer == null)) {
                serializer = new JFE(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// With a null ElementName this method emits no XML at all. That is how YFE, GFE and RFE
        /// construct their base serializer.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, HRT value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes an FRT: first the JFE base part, then the MailTips scalar fields and an optional
    /// InternalDomains list.
    /// </summary>
    internal class YFE : UTE<FRT> {
        
        /// <summary>
        /// Built with a null element name, so its JB call produces no output (see JFE.JB). Because
        /// it is called with an FRT where an HRT is expected, FRT must convert to HRT.
        /// </summary>
        private JFE baseSerializer;
        
        private LFE domainSerializer;
        
        public YFE(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            baseSerializer = JFE.YB(null, xmlNamespace);
        }
        
        public static YFE YB(string elementName, string xmlNamespace) {
            YFE serializer = ((YFE)(HO.Q<YFE>(((xmlNamespace + "/") 
                            + elementName))));
            if ((serializer == null)) {
                serializer = new YFE(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// The scalar fields are written in a fixed sequence, with the InternalDomains list placed
        /// between ShowExternalRecipientCount and PolicyTipsEnabled.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, FRT value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.JB(writer, value);
            // These five calls have no null tests; each value is handed to ValueWriter.J under its
            // element name.
            ValueWriter.J(writer, value.D, "MailTipsEnabled", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            ValueWriter.J(writer, value.J, "MaxRecipientsPerGetMailTipsRequest", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            ValueWriter.J(writer, value.L, "MaxMessageSize", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            ValueWriter.J(writer, value.C, "LargeAudienceThreshold", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            ValueWriter.J(writer, value.Q, "ShowExternalRecipientCount", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            // Each domain becomes a Domain element written by LFE. A null M omits the
            // InternalDomains wrapper, and an empty M leaves it empty.
            if (value.M != null) {
                writer.WriteStartElement("t", "InternalDomains", "http://schemas.microsoft.com/exchange/services/2006/types");
                for (int i = 0; (i < value.M.Length); i = (i + 1)) {
                    domainSerializer = LFE.YB("Domain", "http://schemas.microsoft.com/exchange/services/2006/types");
                    domainSerializer.JB(writer, value.M[i]);
                }
                writer.WriteEndElement();
            }
            // PolicyTipsEnabled and LargeAudienceCap come after the domain list, so they follow
            // InternalDomains in the output.
            ValueWriter.J(writer, value.B, "PolicyTipsEnabled", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            ValueWriter.J(writer, value.N, "LargeAudienceCap", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes an MRT as a Name child and an optional IncludeSubdomains child, both passed with
    /// ZTE.J rather than the ZTE.D used by most other serializers here.
    /// </summary>
    internal class LFE : UTE<MRT> {
        
        public LFE(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public static LFE YB(string elementName, string xmlNamespace) {
            LFE serializer = ((LFE)(HO.Q<LFE>(((xmlNamespace + "/") 
                            + elementName))));
            if ((serializer == null)) {
                serializer = new LFE(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlWriter writer, MRT value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            ValueWriter.J(writer, value.D, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
            // IncludeSubdomains is passed only when value.L is true. With L false the element is
            // left out whatever value.J holds.
            if (value.L) {
                ValueWriter.J(writer, value.J, "IncludeSubdomains", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes a BRT: the JFE base part, which outputs nothing, then RefreshInterval, a Rules
    /// list and an InternalDomains list.
    /// </summary>
    internal class GFE : UTE<BRT> {
        
        private JFE baseSerializer;
        
        private CFE ruleSerializer;
        
        /// <summary>
        /// Writes domains through LFE exactly as YFE does, so both configurations produce the same
        /// Domain element shape.
        /// </summary>
        private LFE domainSerializer;
        
        public GFE(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            baseSerializer = JFE.YB(null, xmlNamespace);
        }
        
        public static GFE YB(string elementName, string xmlNamespace) {
            GFE serializer = ((GFE)(HO.Q<GFE>(((xmlNamespace + "/") 
                            + elementName))));
            if ((serializer == null)) {
                serializer = new GFE(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// RefreshInterval is always passed, with ZTE.J. The two lists follow in the order Rules,
        /// then InternalDomains, and each appears only when its array is non-null.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, BRT value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.JB(writer, value);
            ValueWriter.J(writer, value.U, "RefreshInterval", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
            if (value.I != null) {
                // Every rule is written as a Rule element by CFE, in array order.
                writer.WriteStartElement("t", "Rules", "http://schemas.microsoft.com/exchange/services/2006/types");
                for (int i = 0; (i < value.I.Length); i = (i + 1)) {
                    ruleSerializer = CFE.YB("Rule", "http://schemas.microsoft.com/exchange/services/2006/types");
                    ruleSerializer.JB(writer, value.I[i]);
                }
                writer.WriteEndElement();
            }
            if (value.M != null) {
                writer.WriteStartElement("t", "InternalDomains", "http://schemas.microsoft.com/exchange/services/2006/types");
                for (int i = 0; (i < value.M.Length); i = (i + 1)) {
                    domainSerializer = LFE.YB("Domain", "http://schemas.microsoft.com/exchange/services/2006/types");
                    domainSerializer.JB(writer, value.M[i]);
                }
                writer.WriteEndElement();
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes an SRT: three scalars passed with ZTE.J, then an optional Condition written by
    /// QFE and an optional Action written by BFE.
    /// </summary>
    internal class CFE : UTE<SRT> {
        
        private QFE conditionSerializer;
        
        private BFE actionSerializer;
        
        public CFE(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public static CFE YB(string elementName, string xmlNamespace) {
            CFE serializer = ((CFE)(HO.Q<CFE>(((xmlNamespace + "/") 
                            + elementName))));
            if ((serializer == null)) {
                serializer = new CFE(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// Name, UserOverridable and Priority are passed unconditionally in that order, before the
        /// two optional nested elements.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, SRT value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            ValueWriter.J(writer, value.L, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
            ValueWriter.J(writer, value.C, "UserOverridable", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
            ValueWriter.J(writer, value.Q, "Priority", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
            // Condition and Action are each written only when non-null, so a rule can carry
            // either, both or neither.
            if ((value.D != null)) {
                conditionSerializer = QFE.YB("Condition", "http://schemas.microsoft.com/exchange/services/2006/types");
                conditionSerializer.JB(writer, value.D);
            }
            if ((value.J != null)) {
                actionSerializer = BFE.YB("Action", "http://schemas.microsoft.com/exchange/services/2006/types");
                actionSerializer.JB(writer, value.J);
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes an RRT, which carries a single choice. value.D holds the content, and value.J, an
    /// ItemChoiceType, selects the element name and the type the content must have.
    /// </summary>
    internal class QFE : UTE<RRT> {
        
        private FFE recipientIsSerializer;
        
        private MFE senderDepartmentsSerializer;
        
        private HFE andSerializer;
        
        public QFE(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public static QFE YB(string elementName, string xmlNamespace) {
            QFE serializer = ((QFE)(HO.Q<QFE>(((xmlNamespace + "/") 
                            + elementName))));
            if ((serializer == null)) {
                serializer = new QFE(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// Writes at most one child, chosen by value.J.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, RRT value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // A null D writes no child, only the optional wrapper.
            if ((value.D != null)) {
                // Each case checks that D has the type its element needs before writing it. For
                // example, J = RecipientIs with D an NRT sends D to FFE as a RecipientIs element,
                // while J = RecipientIs with D a string throws InvalidOperationException. A J
                // value outside the five cases writes nothing and raises no error.
                switch (value.J) {
                    case ItemChoiceType.AllInternal:
                        // AllInternal and True both take their content as a string and pass it
                        // straight to ValueWriter.J, with no nested serializer involved.
                        if ((value.D is string)) {
                            ValueWriter.J(writer, ((string)(value.D)), "AllInternal", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                        }
                        else {
                            throw new System.InvalidOperationException("Element name does not match its type.");
                        }
                        break;
                    case ItemChoiceType.And:
                        // The And case hands the PRT to HFE, which can hold several conditions and
                        // nest further And groups.
                        if ((value.D is PRT)) {
                            andSerializer = HFE.YB("And", "http://schemas.microsoft.com/exchange/services/2006/types");
                            andSerializer.JB(writer, ((PRT)(value.D)));
                        }
                        else {
                            throw new System.InvalidOperationException("Element name does not match its type.");
                        }
                        break;
                    case ItemChoiceType.RecipientIs:
                        if ((value.D is NRT)) {
                            recipientIsSerializer = FFE.YB("RecipientIs", "http://schemas.microsoft.com/exchange/services/2006/types");
                            recipientIsSerializer.JB(writer, ((NRT)(value.D)));
                        }
                        else {
                            throw new System.InvalidOperationException("Element name does not match its type.");
                        }
                        break;
                    case ItemChoiceType.SenderDepartments:
                        if ((value.D is XRT)) {
                            senderDepartmentsSerializer = MFE.YB("SenderDepartments", "http://schemas.microsoft.com/exchange/services/2006/types");
                            senderDepartmentsSerializer.JB(writer, ((XRT)(value.D)));
                        }
                        else {
                            throw new System.InvalidOperationException("Element name does not match its type.");
                        }
                        break;
                    case ItemChoiceType.True:
                        if ((value.D is string)) {
                            ValueWriter.J(writer, ((string)(value.D)), "True", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                        }
                        else {
                            throw new System.InvalidOperationException("Element name does not match its type.");
                        }
                        break;
                }
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes a PRT, a list of choices. value.D holds the items and value.J holds a parallel
    /// ItemsChoiceType3 array, where J[i] selects the element name and required type of D[i].
    /// </summary>
    internal class HFE : UTE<PRT> {
        
        /// <summary>
        /// HFE holds a field of its own type because And items nest; see the recursive call in JB.
        /// </summary>
        private HFE andSerializer;
        
        private MFE senderDepartmentsSerializer;
        
        private FFE recipientIsSerializer;
        
        public HFE(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public static HFE YB(string elementName, string xmlNamespace) {
            HFE serializer = ((HFE)(HO.Q<HFE>(((xmlNamespace + "/") 
                            + elementName))));
            if ((serializer == null)) {
                serializer = new HFE(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// Mirrors QFE.JB, but loops over several items instead of handling one choice.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, PRT value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            if ((value.D != null)) {
                // The two arrays must line up index for index, and a mismatch throws before any
                // child is written. The wrapper start tag, if there is one, has already been
                // issued at that point.
                if ((value.D.Length != value.J.Length)) {
                    throw new System.InvalidOperationException("Element and its metadata element have different lengths.");
                }
                for (int i = 0; (i < value.D.Length); i = (i + 1)) {
                    // Items are written in array order. For example, D = {"x", nrt} with J =
                    // {True, RecipientIs} produces True then RecipientIs. A J entry outside the
                    // five cases skips its item silently.
                    switch (value.J[i]) {
                        case ItemsChoiceType3.AllInternal:
                            if ((value.D[i] is string)) {
                                ValueWriter.J(writer, ((string)(value.D[i])), "AllInternal", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                            }
                            else {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            break;
                        case ItemsChoiceType3.And:
                            if ((value.D[i] is PRT)) {
                                // Calls its own static YB, so a nested PRT is written recursively
                                // by HFE, with depth following the nesting of the data. If the
                                // factory returns this same instance, the nested JB overwrites
                                // these fields. The outer loop is unaffected because each field is
                                // set again right before its next use.
                                andSerializer = YB("And", "http://schemas.microsoft.com/exchange/services/2006/types");
                                andSerializer.JB(writer, ((PRT)(value.D[i])));
                            }
                            else {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            break;
                        case ItemsChoiceType3.RecipientIs:
                            if ((value.D[i] is NRT)) {
                                recipientIsSerializer = FFE.YB("RecipientIs", "http://schemas.microsoft.com/exchange/services/2006/types");
                                recipientIsSerializer.JB(writer, ((NRT)(value.D[i])));
                            }
                            else {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            break;
                        case ItemsChoiceType3.SenderDepartments:
                            if ((value.D[i] is XRT)) {
                                senderDepartmentsSerializer = MFE.YB("SenderDepartments", "http://schemas.microsoft.com/exchange/services/2006/types");
                                senderDepartmentsSerializer.JB(writer, ((XRT)(value.D[i])));
                            }
                            else {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            break;
                        case ItemsChoiceType3.True:
                            if ((value.D[i] is string)) {
                                ValueWriter.J(writer, ((string)(value.D[i])), "True", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                            }
                            else {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            break;
                    }
                }
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes an NRT as a sequence of Value children, one per entry of value.D.
    /// </summary>
    internal class FFE : UTE<NRT> {
        
        public FFE(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public static FFE YB(string elementName, string xmlNamespace) {
            FFE serializer = ((FFE)(HO.Q<FFE>(((xmlNamespace + "/") 
                            + elementName))));
            if ((serializer == null)) {
                serializer = new FFE(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// Used by QFE and HFE for the RecipientIs choice.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, NRT value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            if (value.D != null) {
                for (int i = 0; (i < value.D.Length); i = (i + 1)) {
                    // string is sealed, so the exact-type test passes for every non-null entry. A
                    // null entry throws NullReferenceException from GetType.
                    if ((value.D[i].GetType() == typeof(string))) {
                        ValueWriter.J(writer, value.D[i], "Value", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                    }
                }
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes an XRT the same way FFE serializes an NRT, as Value children. QFE and HFE use it
    /// for the SenderDepartments choice.
    /// </summary>
    internal class MFE : UTE<XRT> {
        
        public MFE(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public static MFE YB(string elementName, string xmlNamespace) {
            MFE serializer = ((MFE)(HO.Q<MFE>(((xmlNamespace + "/") 
                            + elementName))));
            if ((serializer == null)) {
                serializer = new MFE(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlWriter writer, XRT value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            if (value.D != null) {
                for (int i = 0; (i < value.D.Length); i = (i + 1)) {
                    // The same sealed-string test as in FFE: non-null entries always pass and a
                    // null entry throws.
                    if ((value.D[i].GetType() == typeof(string))) {
                        ValueWriter.J(writer, value.D[i], "Value", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                    }
                }
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes an IRT as a Name child passed with ZTE.J, followed by Argument children written
    /// by SFE.
    /// </summary>
    internal class BFE : UTE<IRT> {
        
        private SFE argumentSerializer;
        
        public BFE(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public static BFE YB(string elementName, string xmlNamespace) {
            BFE serializer = ((BFE)(HO.Q<BFE>(((xmlNamespace + "/") 
                            + elementName))));
            if ((serializer == null)) {
                serializer = new BFE(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlWriter writer, IRT value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            ValueWriter.J(writer, value.J, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
            // Only entries whose runtime type is exactly URT are written. Derived types are
            // skipped and a null entry throws, as in EFE.
            if ((value.D != null)) {
                for (int i = 0; (i < value.D.Length); i = (i + 1)) {
                    if ((value.D[i].GetType() == typeof(URT))) {
                        argumentSerializer = SFE.YB("Argument", "http://schemas.microsoft.com/exchange/services/2006/types");
                        argumentSerializer.JB(writer, value.D[i]);
                    }
                }
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes a URT as a single Value child passed with ZTE.J.
    /// </summary>
    internal class SFE : UTE<URT> {
        
        public SFE(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public static SFE YB(string elementName, string xmlNamespace) {
            SFE serializer = ((SFE)(HO.Q<SFE>(((xmlNamespace + "/") 
                            + elementName))));
            if ((serializer == null)) {
                serializer = new SFE(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlWriter writer, URT value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            ValueWriter.J(writer, value.D, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes a ZRT: the JFE base part, which outputs nothing, then UmEnabled,
    /// PlayOnPhoneDialString and PlayOnPhoneEnabled, in that order.
    /// </summary>
    internal class RFE : UTE<ZRT> {
        
        private JFE baseSerializer;
        
        public RFE(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            // Built with a null name, like the base serializers of YFE and GFE.
            baseSerializer = JFE.YB(null, xmlNamespace);
        }
        
        public static RFE YB(string elementName, string xmlNamespace) {
            RFE serializer = ((RFE)(HO.Q<RFE>(((xmlNamespace + "/") 
                            + elementName))));
            if ((serializer == null)) {
                serializer = new RFE(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlWriter writer, ZRT value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.JB(writer, value);
            // The three values have no null tests; each is handed to ValueWriter.J under its
            // element name.
            ValueWriter.J(writer, value.O, "UmEnabled", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            ValueWriter.J(writer, value.KV, "PlayOnPhoneDialString", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            ValueWriter.J(writer, value.VV, "PlayOnPhoneEnabled", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes an ART as nothing but the optional wrapper, like JFE. DFE uses it for
    /// PolicyNudgeRulesConfiguration.
    /// </summary>
    internal class PFE : UTE<ART> {
        
        public PFE(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public static PFE YB(string elementName, string xmlNamespace) {
            PFE serializer = ((PFE)(HO.Q<PFE>(((xmlNamespace + "/") 
                            + elementName))));
            if ((serializer == null)) {
                serializer = new PFE(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlWriter writer, ART value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes an ORT: the EWE base part, then an optional ResponseMessages list whose entries
    /// are written by DFE in the messages namespace.
    /// </summary>
    internal class NFE : UTE<ORT> {
        
        private EWE baseSerializer;
        
        private DFE responseMessageSerializer;
        
        public NFE(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            baseSerializer = EWE.YB(null, xmlNamespace);
        }
        
        public static NFE YB(string elementName, string xmlNamespace) {
            NFE serializer = ((NFE)(HO.Q<NFE>(((xmlNamespace + "/") 
                            + elementName))));
            if ((serializer == null)) {
                serializer = new NFE(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// The base part comes first, then the response list; a null IE leaves out the
        /// ResponseMessages wrapper.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, ORT value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.JB(writer, value);
            if (value.IE != null) {
                writer.WriteStartElement("m", "ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
                for (int i = 0; (i < value.IE.Length); i = (i + 1)) {
                    // Each response is serialized by DFE, which in turn writes its own base part
                    // and the configuration children.
                    responseMessageSerializer = DFE.YB("", "http://schemas.microsoft.com/exchange/services/2006/messages");
                    responseMessageSerializer.JB(writer, value.IE[i]);
                }
                writer.WriteEndElement();
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes a KPT: the EWE base part, then an optional UpdatedItemIds list with each id
    /// written by LWE as ItemId.
    /// </summary>
    internal class XFE : UTE<KPT> {
        
        private EWE baseSerializer;
        
        private LWE itemIdSerializer;
        
        public XFE(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            baseSerializer = EWE.YB(null, xmlNamespace);
        }
        
        public static XFE YB(string elementName, string xmlNamespace) {
            XFE serializer = ((XFE)(HO.Q<XFE>(((xmlNamespace + "/") 
                            + elementName))));
            if ((serializer == null)) {
                serializer = new XFE(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlWriter writer, KPT value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.JB(writer, value);
            if (value.UE != null) {
                // The wrapper is in the messages namespace with the m prefix, and the ItemId
                // children come from the types namespace.
                writer.WriteStartElement("m", "UpdatedItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                for (int i = 0; (i < value.UE.Length); i = (i + 1)) {
                    itemIdSerializer = LWE.YB("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    itemIdSerializer.JB(writer, value.UE[i]);
                }
                writer.WriteEndElement();
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes a VPT: the EWE base part, then an optional Reminders list with each entry written
    /// by UFE as a Reminder element.
    /// </summary>
    internal class IFE : UTE<VPT> {
        
        private EWE baseSerializer;
        
        private UFE reminderSerializer;
        
        public IFE(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            baseSerializer = EWE.YB(null, xmlNamespace);
        }
        
        public static IFE YB(string elementName, string xmlNamespace) {
            IFE serializer = ((IFE)(HO.Q<IFE>(((xmlNamespace + "/") 
                            + elementName))));
            if ((serializer == null)) {
                serializer = new IFE(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlWriter writer, VPT value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.JB(writer, value);
            if (value.ZE != null) {
                writer.WriteStartElement("m", "Reminders", "http://schemas.microsoft.com/exchange/services/2006/messages");
                for (int i = 0; (i < value.ZE.Length); i = (i + 1)) {
                    reminderSerializer = UFE.YB("Reminder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    reminderSerializer.JB(writer, value.ZE[i]);
                }
                writer.WriteEndElement();
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes an EPT: five scalar fields, two optional item ids, an optional ReminderGroup, and
    /// UID.
    /// </summary>
    internal class UFE : UTE<EPT> {
        
        /// <summary>
        /// Shared by the ItemId and RecurringMasterItemId steps, and reassigned with the matching
        /// element name before each use.
        /// </summary>
        private LWE itemIdSerializer;
        
        public UFE(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public static UFE YB(string elementName, string xmlNamespace) {
            UFE serializer = ((UFE)(HO.Q<UFE>(((xmlNamespace + "/") 
                            + elementName))));
            if ((serializer == null)) {
                serializer = new UFE(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlWriter writer, EPT value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // Subject, Location, ReminderTime, StartDate and EndDate are passed unconditionally in
            // this order.
            ValueWriter.J(writer, value.D, "Subject", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            ValueWriter.J(writer, value.J, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            ValueWriter.J(writer, value.L, "ReminderTime", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            ValueWriter.J(writer, value.C, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            ValueWriter.J(writer, value.Q, "EndDate", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            // ItemId and RecurringMasterItemId are each written only when non-null, through the
            // same LWE type under different element names.
            if ((value.M != null)) {
                itemIdSerializer = LWE.YB("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                itemIdSerializer.JB(writer, value.M);
            }
            if ((value.B != null)) {
                itemIdSerializer = LWE.YB("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                itemIdSerializer.JB(writer, value.B);
            }
            if (value.I) {
                ValueWriter.J(writer, value.N, "ReminderGroup", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            }
            // UID comes last and has no null test.
            ValueWriter.J(writer, value.U, "UID", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes a TPT: the EWE base part, then an optional Rooms list with each entry written by
    /// OFE as a Room element in the types namespace.
    /// </summary>
    internal class ZFE : UTE<TPT> {
        
        private EWE baseSerializer;
        
        private OFE roomSerializer;
        
        public ZFE(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            baseSerializer = EWE.YB(null, xmlNamespace);
        }
        
        public static ZFE YB(string elementName, string xmlNamespace) {
            ZFE serializer = ((ZFE)(HO.Q<ZFE>(((xmlNamespace + "/") 
                            + elementName))));
            if ((serializer == null)) {
                serializer = new ZFE(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlWriter writer, TPT value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.JB(writer, value);
            if (value.AE != null) {
                writer.WriteStartElement("m", "Rooms", "http://schemas.microsoft.com/exchange/services/2006/messages");
                for (int i = 0; (i < value.AE.Length); i = (i + 1)) {
                    roomSerializer = OFE.YB("Room", "http://schemas.microsoft.com/exchange/services/2006/types");
                    roomSerializer.JB(writer, value.AE[i]);
                }
                writer.WriteEndElement();
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes a WPT as an optional Id child written by DJE, inside the optional wrapper.
    /// </summary>
    internal class AFE : UTE<WPT> {
        
        private DJE mailboxSerializer;
        
        public AFE(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public static AFE YB(string elementName, string xmlNamespace) {
            AFE serializer = ((AFE)(HO.Q<AFE>(((xmlNamespace + "/") 
                            + elementName))));
            if ((serializer == null)) {
                serializer = new AFE(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }
        
        public override void JB(System.Xml.XmlWriter writer, WPT value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // A null D leaves only the wrapper, or no output at all when ElementName is also null.
            if ((value.D != null)) {
                mailboxSerializer = DJE.YB("Id", "http://schemas.microsoft.com/exchange/services/2006/types");
                mailboxSerializer.JB(writer, value.D);
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
