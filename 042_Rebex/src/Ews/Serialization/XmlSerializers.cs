/*
 * Reads response XML with an XmlReader into the object types for phone calls, mail tips, name
 * resolution, access tokens and item searches, with one reader class per element type, each
 * deriving from XmlTypeSerializer<T>. Each class has a static GetSerializer that looks up an
 * instance for an element name in SerializerCache and builds and registers one on a miss. Each
 * Deserialize walks the element's nodes in a do-while loop and switches on the local name. Nested
 * elements go to a child serializer through a ReadSubtree reader, followed by ReadEndTagName on
 * the outer reader. Response classes pass every name they do not handle, with the same target, to
 * a shared ResponseMessageSerializer. Scalar values are read either from the text node after
 * reader.Read() or with ReadContentAs*, and value-type fields get a matching Specified flag set
 * after a successful parse.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;
    
    
    /// <summary>
    ///Reads a response element that holds only the common response message content.
    /// </summary>
    internal class EmptyResponseSerializer : XmlTypeSerializer<EmptyResponse> {
        
        /// <summary>
        /// Reader for the common response message content, obtained in the constructor with a null
        /// element name. Since this class handles no element name of its own, every element or
        /// attribute it meets is passed here.
        /// </summary>
        private ResponseMessageSerializer responseSerializer;
        
        /// <summary>
        ///Gets the cached serializer for the given element, creating it when needed.
        /// </summary>
        public static EmptyResponseSerializer GetSerializer(string elementName) {
            // Looks up an instance for this element name first. On a miss, a new one is built and
            // registered with SerializerCache.Add, so a later call with the same name can get that
            // instance back from Find instead of building another.
            EmptyResponseSerializer serializer = SerializerCache.Find<EmptyResponseSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new EmptyResponseSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        ///Creates a serializer for the given element name.
        /// </summary>
        public EmptyResponseSerializer(string elementName) : 
                base(elementName) {
            // Fetched once per instance here. The child serializers in the other classes are
            // instead fetched when their element appears.
            this.responseSerializer = ResponseMessageSerializer.GetSerializer(null);
        }
        
        /// <summary>
        ///Reads the element content into the target object.
        /// </summary>
        public override void Deserialize(XmlReader reader, EmptyResponse target) {
            // When IsStartTag reports a start tag, ReadStartTag runs once before the loop.
            // Otherwise the loop works from wherever the caller left the reader.
            if (this.IsStartTag(reader)) {
                this.ReadStartTag(reader);
            }
            // This is a do-while, so the body runs at least once even if nothing remains to read.
            // It repeats while IsNextElement returns true.
            do {
                // Only element and attribute nodes are handled. Text, whitespace and end nodes go
                // straight to the end-tag check below.
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    // Every element or attribute goes to the common reader with this same target,
                    // whatever its name.
                    this.responseSerializer.Deserialize(reader, target);
                }
                // IsEndTag takes no reader argument, so its answer rests on state kept by the base
                // class. When it is true, ReadStartTag is called before the loop condition is
                // tested.
                if (this.IsEndTag) {
                    this.ReadStartTag(reader);
                }
            }
            while (this.IsNextElement(reader));
        }
    }
    
    /// <summary>
    ///Reads a response element that carries PhoneCallInformation.
    /// </summary>
    internal class PhoneCallInformationResponseSerializer : XmlTypeSerializer<PhoneCallInformationResponse> {
        
        /// <summary>
        /// Shared common-content reader. It receives every local name that is not
        /// PhoneCallInformation.
        /// </summary>
        private ResponseMessageSerializer responseSerializer;
        
        /// <summary>
        /// Stays null until a PhoneCallInformation element is met. After that it holds the instance
        /// most recently taken from the cache.
        /// </summary>
        private PhoneCallInformationSerializer phoneCallInformationSerializer;
        
        /// <summary>
        ///Gets the cached serializer for the given element, creating it when needed.
        /// </summary>
        public static PhoneCallInformationResponseSerializer GetSerializer(string elementName) {
            // Same lookup-then-register pattern as every GetSerializer in this file. The instance
            // returned may already carry a child serializer fetched during an earlier call.
            PhoneCallInformationResponseSerializer serializer = SerializerCache.Find<PhoneCallInformationResponseSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new PhoneCallInformationResponseSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        ///Creates a serializer for the given element name.
        /// </summary>
        public PhoneCallInformationResponseSerializer(string elementName) : 
                base(elementName) {
            // Only the common reader is set at construction. The PhoneCallInformation reader is
            // fetched lazily in Deserialize.
            this.responseSerializer = ResponseMessageSerializer.GetSerializer(null);
        }
        
        /// <summary>
        ///Reads the element content into the target object.
        /// </summary>
        public override void Deserialize(XmlReader reader, PhoneCallInformationResponse target) {
            if (this.IsStartTag(reader)) {
                this.ReadStartTag(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    string localName = reader.LocalName;
                    // Cases match on LocalName only, so the element's prefix or namespace does not
                    // change which branch runs.
                    switch (localName) {
                        case "PhoneCallInformation":
                            // The child reader is looked up by the fixed name PhoneCallInformation
                            // each time this element appears, not taken from the constructor.
                            this.phoneCallInformationSerializer = PhoneCallInformationSerializer.GetSerializer("PhoneCallInformation");
                            // ReadSubtree hands the child a reader limited to this element and its
                            // descendants, so the child cannot read past the element's end. The
                            // child's return value replaces any earlier PhoneCallInformation on
                            // the target.
                            target.PhoneCallInformation = this.phoneCallInformationSerializer.Deserialize(reader.ReadSubtree());
                            // Called on the outer reader with the same name once the subtree has
                            // been read, before the end-tag check and the next loop test.
                            ReadEndTagName(reader, "PhoneCallInformation");
                            break;
                        default:
                            // Any other name is handed to the shared response reader, which writes
                            // into this same target object.
                            this.responseSerializer.Deserialize(reader, target);
                            break;
                    }
                }
                if (this.IsEndTag) {
                    this.ReadStartTag(reader);
                }
            }
            while (this.IsNextElement(reader));
        }
    }
    
    /// <summary>
    ///Reads a PhoneCallInformation element.
    /// </summary>
    internal class PhoneCallInformationSerializer : XmlTypeSerializer<PhoneCallInformation> {
        
        /// <summary>
        ///Gets the cached serializer for the given element, creating it when needed.
        /// </summary>
        public static PhoneCallInformationSerializer GetSerializer(string elementName) {
            // This class declares no fields, so a cached instance carries no state from one
            // Deserialize call to the next.
            PhoneCallInformationSerializer serializer = SerializerCache.Find<PhoneCallInformationSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new PhoneCallInformationSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        ///Creates a serializer for the given element name.
        /// </summary>
        public PhoneCallInformationSerializer(string elementName) : 
                base(elementName) {
        }
        
        /// <summary>
        ///Reads the element content into the target object.
        /// </summary>
        public override void Deserialize(XmlReader reader, PhoneCallInformation target) {
            if (this.IsStartTag(reader)) {
                this.ReadStartTag(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    // These locals hold each child's raw text before conversion. Each one is
                    // assigned only inside its own case.
                    string phoneCallState;
                    string connectionFailureCause;
                    string sipResponseText;
                    string sipResponseCode;
                    string localName = reader.LocalName;
                    // Names not listed here are skipped without reading their content; there is no
                    // default branch.
                    switch (localName) {
                        case "PhoneCallState":
                            // A self-closing element has no text node. The property keeps its
                            // prior value and the converter is not called.
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            // Read moves from the start tag to the first child node, whose Value
                            // is the element's text.
                            reader.Read();
                            phoneCallState = reader.Value;
                            // The raw text is handed to PhoneCallStateConverter.Parse. Its
                            // handling of unexpected text is decided there.
                            target.PhoneCallState = PhoneCallStateConverter.Parse(phoneCallState);
                            break;
                        case "ConnectionFailureCause":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            connectionFailureCause = reader.Value;
                            // Converted the same way through ConnectionFailureCauseConverter, with
                            // no flag recording whether the element was present.
                            target.ConnectionFailureCause = ConnectionFailureCauseConverter.Parse(connectionFailureCause);
                            break;
                        case "SIPResponseText":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            sipResponseText = reader.Value;
                            // Stored exactly as read, with no trimming or conversion.
                            target.SipResponseText = sipResponseText;
                            break;
                        case "SIPResponseCode":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            // For example, <SIPResponseCode>486</SIPResponseCode> gives the text
                            // 486 here.
                            sipResponseCode = reader.Value;
#pragma warning disable 612, 618
                            // Convert.ToInt32 parses with the current culture, so the text 486
                            // becomes 486. Non-numeric text throws FormatException. Text beyond
                            // the Int32 range, such as 2147483648, throws OverflowException. In
                            // both failing cases the flag below is never set.
                            target.SipResponseCode = System.Convert.ToInt32(sipResponseCode);
#pragma warning restore 612, 618
                            // Set only after a successful parse. A caller can then tell a code
                            // that was sent from the default 0 left by an absent or self-closing
                            // element.
                            target.SipResponseCodeSpecified = true;
                            break;
                    }
                }
                if (this.IsEndTag) {
                    this.ReadStartTag(reader);
                }
            }
            while (this.IsNextElement(reader));
        }
    }
    
    /// <summary>
    ///Reads a response element that carries a PhoneCallId.
    /// </summary>
    internal class PhoneCallIdResponseSerializer : XmlTypeSerializer<PhoneCallIdResponse> {
        
        /// <summary>
        /// Shared common-content reader for every name except PhoneCallId.
        /// </summary>
        private ResponseMessageSerializer responseSerializer;
        
        /// <summary>
        /// Fetched lazily under the name PhoneCallId when that element appears.
        /// </summary>
        private PhoneCallIdSerializer phoneCallIdSerializer;
        
        /// <summary>
        ///Gets the cached serializer for the given element, creating it when needed.
        /// </summary>
        public static PhoneCallIdResponseSerializer GetSerializer(string elementName) {
            PhoneCallIdResponseSerializer serializer = SerializerCache.Find<PhoneCallIdResponseSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new PhoneCallIdResponseSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        ///Creates a serializer for the given element name.
        /// </summary>
        public PhoneCallIdResponseSerializer(string elementName) : 
                base(elementName) {
            // Same constructor shape as the other response readers: only the common reader is
            // fetched here.
            this.responseSerializer = ResponseMessageSerializer.GetSerializer(null);
        }
        
        /// <summary>
        ///Reads the element content into the target object.
        /// </summary>
        public override void Deserialize(XmlReader reader, PhoneCallIdResponse target) {
            if (this.IsStartTag(reader)) {
                this.ReadStartTag(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "PhoneCallId":
                            // Same subtree pattern as PhoneCallInformation: fetch from the cache,
                            // read the subtree, then call ReadEndTagName on the outer reader.
                            this.phoneCallIdSerializer = PhoneCallIdSerializer.GetSerializer("PhoneCallId");
                            target.PhoneCallId = this.phoneCallIdSerializer.Deserialize(reader.ReadSubtree());
                            ReadEndTagName(reader, "PhoneCallId");
                            break;
                        default:
                            // Everything else, including names this class has no case for, fills
                            // the shared response fields on this target.
                            this.responseSerializer.Deserialize(reader, target);
                            break;
                    }
                }
                if (this.IsEndTag) {
                    this.ReadStartTag(reader);
                }
            }
            while (this.IsNextElement(reader));
        }
    }
    
    /// <summary>
    ///Reads a PhoneCallId element.
    /// </summary>
    internal class PhoneCallIdSerializer : XmlTypeSerializer<PhoneCallId> {
        
        /// <summary>
        ///Gets the cached serializer for the given element, creating it when needed.
        /// </summary>
        public static PhoneCallIdSerializer GetSerializer(string elementName) {
            // This instance has no fields of its own, so sharing it through the cache carries no
            // state between calls.
            PhoneCallIdSerializer serializer = SerializerCache.Find<PhoneCallIdSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new PhoneCallIdSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        ///Creates a serializer for the given element name.
        /// </summary>
        public PhoneCallIdSerializer(string elementName) : 
                base(elementName) {
        }
        
        /// <summary>
        ///Reads the element content into the target object.
        /// </summary>
        public override void Deserialize(XmlReader reader, PhoneCallId target) {
            if (this.IsStartTag(reader)) {
                this.ReadStartTag(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    string localName = reader.LocalName;
                    // Only the name Id is acted on. Any other element or attribute is passed over
                    // without its value being read.
                    switch (localName) {
                        case "Id":
                            // ReadContentAsString returns the value of the node the reader is on.
                            // That fits an attribute node, which the loop accepts alongside
                            // elements. The value goes into Id unchanged.
                            target.Id = reader.ReadContentAsString();
                            break;
                    }
                }
                if (this.IsEndTag) {
                    this.ReadStartTag(reader);
                }
            }
            while (this.IsNextElement(reader));
        }
    }
    
    /// <summary>
    ///Reads a MailTipsResponseMessageType element.
    /// </summary>
    internal class MailTipsResponseMessageSerializer : XmlTypeSerializer<MailTipsResponseMessage> {
        
        /// <summary>
        /// Shared common-content reader for every name except MailTips.
        /// </summary>
        private ResponseMessageSerializer responseSerializer;
        
        /// <summary>
        /// Fetched when a MailTips element appears. It holds the instance last taken from the
        /// cache.
        /// </summary>
        private MailTipsSerializer mailTipsSerializer;
        
        /// <summary>
        ///Gets the cached serializer for the given element, creating it when needed.
        /// </summary>
        public static MailTipsResponseMessageSerializer GetSerializer(string elementName) {
            MailTipsResponseMessageSerializer serializer = SerializerCache.Find<MailTipsResponseMessageSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new MailTipsResponseMessageSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        ///Creates a serializer for the given element name.
        /// </summary>
        public MailTipsResponseMessageSerializer(string elementName) : 
                base(elementName) {
            // Only the common reader is set here; the MailTips reader is fetched in Deserialize.
            this.responseSerializer = ResponseMessageSerializer.GetSerializer(null);
        }
        
        /// <summary>
        ///Reads the element content into the target object.
        /// </summary>
        public override void Deserialize(XmlReader reader, MailTipsResponseMessage target) {
            if (this.IsStartTag(reader)) {
                this.ReadStartTag(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "MailTips":
                            // Fetched by the fixed name MailTips each time, so the cached
                            // MailTipsSerializer is reused across messages.
                            this.mailTipsSerializer = MailTipsSerializer.GetSerializer("MailTips");
                            // The nested reader ends at this element's end, so fields of the
                            // response message are not consumed by the MailTips reader.
                            target.MailTips = this.mailTipsSerializer.Deserialize(reader.ReadSubtree());
                            ReadEndTagName(reader, "MailTips");
                            break;
                        default:
                            // Names other than MailTips fill the common response fields on this
                            // target.
                            this.responseSerializer.Deserialize(reader, target);
                            break;
                    }
                }
                if (this.IsEndTag) {
                    this.ReadStartTag(reader);
                }
            }
            while (this.IsNextElement(reader));
        }
    }
    
    /// <summary>
    ///Reads a MailTips element.
    /// </summary>
    internal class MailTipsSerializer : XmlTypeSerializer<MailTips> {
        
        /// <summary>
        /// Fetched by the name RecipientAddress when that child appears. The Resolution reader
        /// fetches the same type under the name Mailbox.
        /// </summary>
        private RecipientAddressSerializer recipientAddressSerializer;
        
        /// <summary>
        /// Fetched when an OutOfOffice child appears. It reads the reply body and duration through
        /// further nested subtrees.
        /// </summary>
        private OutOfOfficeSerializer outOfOfficeSerializer;
        
        /// <summary>
        ///Gets the cached serializer for the given element, creating it when needed.
        /// </summary>
        public static MailTipsSerializer GetSerializer(string elementName) {
            // The cached instance keeps its two child-serializer fields between calls. They are
            // reassigned from the cache whenever their element appears.
            MailTipsSerializer serializer = SerializerCache.Find<MailTipsSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new MailTipsSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        ///Creates a serializer for the given element name.
        /// </summary>
        public MailTipsSerializer(string elementName) : 
                base(elementName) {
        }
        
        /// <summary>
        ///Reads the element content into the target object.
        /// </summary>
        public override void Deserialize(XmlReader reader, MailTips target) {
            if (this.IsStartTag(reader)) {
                this.ReadStartTag(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    // Raw-text holders for the scalar children, each assigned only in its own case
                    // before conversion.
                    string pendingMailTips;
                    string mailboxFull;
                    string localName;
                    string customMailTip;
                    string totalMemberCount;
                    string externalMemberCount;
                    string maxMessageSize;
                    string deliveryRestricted;
                    string isModerated;
                    localName = reader.LocalName;
                    switch (localName) {
                        case "RecipientAddress":
                            this.recipientAddressSerializer = RecipientAddressSerializer.GetSerializer("RecipientAddress");
                            // The address is read from its own subtree, then ReadEndTagName is run
                            // on the outer reader for RecipientAddress.
                            target.RecipientAddress = this.recipientAddressSerializer.Deserialize(reader.ReadSubtree());
                            ReadEndTagName(reader, "RecipientAddress");
                            break;
                        case "PendingMailTips":
                            // A self-closing PendingMailTips leaves the property as it was, since
                            // there is no text to convert.
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            pendingMailTips = reader.Value;
                            // Converted from text by PendingMailTipsConverter. No presence flag is
                            // set for this field.
                            target.PendingMailTips = PendingMailTipsConverter.Parse(pendingMailTips);
                            break;
                        case "OutOfOffice":
                            this.outOfOfficeSerializer = OutOfOfficeSerializer.GetSerializer("OutOfOffice");
                            // Replaces any earlier OutOfOffice on the target with the one read
                            // from this subtree.
                            target.OutOfOffice = this.outOfOfficeSerializer.Deserialize(reader.ReadSubtree());
                            ReadEndTagName(reader, "OutOfOffice");
                            break;
                        case "MailboxFull":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            mailboxFull = reader.Value;
#pragma warning disable 612, 618
                            // Convert.ToBoolean accepts true or false in any letter case, ignoring
                            // surrounding whitespace. Any other text, including 1 or 0, throws
                            // FormatException, and MailboxFullSpecified then stays false.
                            target.MailboxFull = System.Convert.ToBoolean(mailboxFull);
#pragma warning restore 612, 618
                            // The flag records that a value was parsed, because false is also the
                            // default of an unset bool.
                            target.MailboxFullSpecified = true;
                            break;
                        case "CustomMailTip":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            customMailTip = reader.Value;
                            // Kept as raw text with no conversion.
                            target.CustomMailTip = customMailTip;
                            break;
                        case "TotalMemberCount":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            totalMemberCount = reader.Value;
#pragma warning disable 612, 618
                            // Example: <TotalMemberCount>25</TotalMemberCount> sets the count to
                            // 25 and its flag to true. A self-closing element leaves both the
                            // count and the flag unchanged.
                            target.TotalMemberCount = System.Convert.ToInt32(totalMemberCount);
#pragma warning restore 612, 618
                            target.TotalMemberCountSpecified = true;
                            break;
                        case "ExternalMemberCount":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            externalMemberCount = reader.Value;
#pragma warning disable 612, 618
                            // Parsed with the same Convert.ToInt32 rules as TotalMemberCount:
                            // FormatException on non-numeric text, OverflowException past the
                            // Int32 range.
                            target.ExternalMemberCount = System.Convert.ToInt32(externalMemberCount);
#pragma warning restore 612, 618
                            target.ExternalMemberCountSpecified = true;
                            break;
                        case "MaxMessageSize":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            maxMessageSize = reader.Value;
#pragma warning disable 612, 618
                            // Any size above 2147483647 throws OverflowException before
                            // MaxMessageSizeSpecified is set.
                            target.MaxMessageSize = System.Convert.ToInt32(maxMessageSize);
#pragma warning restore 612, 618
                            target.MaxMessageSizeSpecified = true;
                            break;
                        case "DeliveryRestricted":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            deliveryRestricted = reader.Value;
#pragma warning disable 612, 618
                            // Same Convert.ToBoolean rules as MailboxFull: only true or false text
                            // in any case is accepted.
                            target.DeliveryRestricted = System.Convert.ToBoolean(deliveryRestricted);
#pragma warning restore 612, 618
                            target.DeliveryRestrictedSpecified = true;
                            break;
                        case "IsModerated":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            isModerated = reader.Value;
#pragma warning disable 612, 618
                            // A parse failure here propagates out of Deserialize, so later
                            // children of this MailTips element are not read.
                            target.IsModerated = System.Convert.ToBoolean(isModerated);
#pragma warning restore 612, 618
                            target.IsModeratedSpecified = true;
                            break;
                        case "InvalidRecipient":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            // Declared inside the case, unlike the raw-text locals above the
                            // switch. Its scope is the switch section.
                            string invalidRecipient = reader.Value;
#pragma warning disable 612, 618
                            // Same boolean rules; the flag below is set only when parsing
                            // succeeds.
                            target.InvalidRecipient = System.Convert.ToBoolean(invalidRecipient);
#pragma warning restore 612, 618
                            target.InvalidRecipientSpecified = true;
                            break;
                        case "Scope":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            // Like InvalidRecipient, the raw text local is declared within the
                            // case.
                            string scope = reader.Value;
#pragma warning disable 612, 618
                            // The text is parsed to an integer with Convert.ToInt32. The meaning
                            // of each number is not decided here.
                            target.Scope = System.Convert.ToInt32(scope);
#pragma warning restore 612, 618
                            target.ScopeSpecified = true;
                            break;
                    }
                }
                if (this.IsEndTag) {
                    this.ReadStartTag(reader);
                }
            }
            while (this.IsNextElement(reader));
        }
    }
    
    /// <summary>
    ///Reads an OutOfOffice element.
    /// </summary>
    internal class OutOfOfficeSerializer : XmlTypeSerializer<OutOfOffice> {
        
        /// <summary>
        /// Fetched by the name ReplyBody when that child appears.
        /// </summary>
        private ReplyBodySerializer replyBodySerializer;
        
        /// <summary>
        /// A ReplyDurationSerializer fetched under the name Duration.
        /// </summary>
        private ReplyDurationSerializer durationSerializer;
        
        /// <summary>
        ///Gets the cached serializer for the given element, creating it when needed.
        /// </summary>
        public static OutOfOfficeSerializer GetSerializer(string elementName) {
            // This instance keeps two child-serializer fields. They are refilled from the cache
            // each time their element appears.
            OutOfOfficeSerializer serializer = SerializerCache.Find<OutOfOfficeSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new OutOfOfficeSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        ///Creates a serializer for the given element name.
        /// </summary>
        public OutOfOfficeSerializer(string elementName) : 
                base(elementName) {
        }
        
        /// <summary>
        ///Reads the element content into the target object.
        /// </summary>
        public override void Deserialize(XmlReader reader, OutOfOffice target) {
            if (this.IsStartTag(reader)) {
                this.ReadStartTag(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    string localName = reader.LocalName;
                    // Only ReplyBody and Duration are read. Any other child or attribute of
                    // OutOfOffice is skipped.
                    switch (localName) {
                        case "ReplyBody":
                            this.replyBodySerializer = ReplyBodySerializer.GetSerializer("ReplyBody");
                            // The reply body gets its own scoped reader, so its Message and
                            // language are read without leaving this element.
                            target.ReplyBody = this.replyBodySerializer.Deserialize(reader.ReadSubtree());
                            ReadEndTagName(reader, "ReplyBody");
                            break;
                        case "Duration":
                            this.durationSerializer = ReplyDurationSerializer.GetSerializer("Duration");
                            // Replaces any earlier Duration on the target with the one read from
                            // this subtree.
                            target.Duration = this.durationSerializer.Deserialize(reader.ReadSubtree());
                            ReadEndTagName(reader, "Duration");
                            break;
                    }
                }
                if (this.IsEndTag) {
                    this.ReadStartTag(reader);
                }
            }
            while (this.IsNextElement(reader));
        }
    }
    
    /// <summary>
    ///Reads a ReplyBody element.
    /// </summary>
    internal class ReplyBodySerializer : XmlTypeSerializer<ReplyBody> {
        
        /// <summary>
        ///Gets the cached serializer for the given element, creating it when needed.
        /// </summary>
        public static ReplyBodySerializer GetSerializer(string elementName) {
            // No fields are declared here, so the cached instance carries no state between calls.
            ReplyBodySerializer serializer = SerializerCache.Find<ReplyBodySerializer>(elementName);
            if ((serializer == null)) {
                serializer = new ReplyBodySerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        ///Creates a serializer for the given element name.
        /// </summary>
        public ReplyBodySerializer(string elementName) : 
                base(elementName) {
        }
        
        /// <summary>
        ///Reads the element content into the target object.
        /// </summary>
        public override void Deserialize(XmlReader reader, ReplyBody target) {
            if (this.IsStartTag(reader)) {
                this.ReadStartTag(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    string message;
                    string language;
                    string localName = reader.LocalName;
                    // Message is element text. lang is matched by local name only, so an xml:lang
                    // attribute on the element reaches this switch.
                    switch (localName) {
                        case "Message":
                            // A self-closing Message leaves the earlier value in place.
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            message = reader.Value;
                            target.Message = message;
                            break;
                        case "lang":
                            // ReadContentAsString returns the value of the node the reader is on.
                            // For an attribute, that is the language tag as written.
                            language = reader.ReadContentAsString();
                            target.Language = language;
                            break;
                    }
                }
                if (this.IsEndTag) {
                    this.ReadStartTag(reader);
                }
            }
            while (this.IsNextElement(reader));
        }
    }
    
    /// <summary>
    ///Reads a Duration element of an out-of-office reply.
    /// </summary>
    internal class ReplyDurationSerializer : XmlTypeSerializer<ReplyDuration> {
        
        /// <summary>
        ///Gets the cached serializer for the given element, creating it when needed.
        /// </summary>
        public static ReplyDurationSerializer GetSerializer(string elementName) {
            // No fields are declared here, so the cached instance carries no state between calls.
            ReplyDurationSerializer serializer = SerializerCache.Find<ReplyDurationSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new ReplyDurationSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        ///Creates a serializer for the given element name.
        /// </summary>
        public ReplyDurationSerializer(string elementName) : 
                base(elementName) {
        }
        
        /// <summary>
        ///Reads the element content into the target object.
        /// </summary>
        public override void Deserialize(XmlReader reader, ReplyDuration target) {
            if (this.IsStartTag(reader)) {
                this.ReadStartTag(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    string startTime;
                    string endTime;
                    // StartTime and EndTime are each set only when their element has text. No
                    // presence flag is set for either.
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "StartTime":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            startTime = reader.Value;
                            // Convert.ToDateTime parses with the current culture's rules. Text
                            // ending in Z or carrying an offset is converted to local time. This
                            // differs from the round-trip XmlConvert parsing used for
                            // PasswordExpirationDate. Unparseable text throws FormatException.
                            target.StartTime = System.Convert.ToDateTime(startTime);
                            break;
                        case "EndTime":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            endTime = reader.Value;
                            // Parsed under the same culture-dependent rules as StartTime. There is
                            // no check that it falls after the start.
                            target.EndTime = System.Convert.ToDateTime(endTime);
                            break;
                    }
                }
                if (this.IsEndTag) {
                    this.ReadStartTag(reader);
                }
            }
            while (this.IsNextElement(reader));
        }
    }
    
    /// <summary>
    ///Reads a GetMailTips response with its list of MailTipsResponseMessageType elements.
    /// </summary>
    internal class GetMailTipsResponseSerializer : XmlTypeSerializer<GetMailTipsResponse> {
        
        /// <summary>
        /// Shared common-content reader for every name except ResponseMessages.
        /// </summary>
        private ResponseMessageSerializer responseSerializer;
        
        /// <summary>
        /// Fetched when a MailTipsResponseMessageType child is met inside ResponseMessages.
        /// </summary>
        private MailTipsResponseMessageSerializer mailTipsResponseMessageSerializer;
        
        /// <summary>
        ///Gets the cached serializer for the given element, creating it when needed.
        /// </summary>
        public static GetMailTipsResponseSerializer GetSerializer(string elementName) {
            GetMailTipsResponseSerializer serializer = SerializerCache.Find<GetMailTipsResponseSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new GetMailTipsResponseSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        ///Creates a serializer for the given element name.
        /// </summary>
        public GetMailTipsResponseSerializer(string elementName) : 
                base(elementName) {
            // Only the common reader is fetched at construction.
            this.responseSerializer = ResponseMessageSerializer.GetSerializer(null);
        }
        
        /// <summary>
        ///Reads the element content into the target object.
        /// </summary>
        public override void Deserialize(XmlReader reader, GetMailTipsResponse target) {
            if (this.IsStartTag(reader)) {
                this.ReadStartTag(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "ResponseMessages":
                            // The scoped reader covers ResponseMessages and its children. A new
                            // list is made on each visit, so a second ResponseMessages element
                            // replaces the earlier array instead of adding to it.
                            XmlReader messagesReader = reader.ReadSubtree();
                            System.Collections.Generic.List<MailTipsResponseMessage> messages = new System.Collections.Generic.List<MailTipsResponseMessage>();
                            // MoveToNextElement drives the walk over the scoped reader. The loop
                            // ends when it returns false.
                            while (this.MoveToNextElement(messagesReader)) {
                                if ((reader.NodeType == XmlNodeType.Element)) {
                                    string messageName = messagesReader.LocalName;
                                    switch (messageName) {
                                        // Only children named MailTipsResponseMessageType are
                                        // collected. Others are passed over without being read.
                                        case "MailTipsResponseMessageType":
                                            this.mailTipsResponseMessageSerializer = MailTipsResponseMessageSerializer.GetSerializer("MailTipsResponseMessageType");
                                            // Each message is read through its own nested subtree
                                            // and appended in document order.
                                            messages.Add(this.mailTipsResponseMessageSerializer.Deserialize(messagesReader.ReadSubtree()));
                                            ReadEndTagName(reader, "MailTipsResponseMessageType");
                                            break;
                                    }
                                }
                                // Called on the scoped reader after every child, matched or not,
                                // before the next MoveToNextElement.
                                this.ReadStartTag(messagesReader);
                            }
                            // With no matching children the target still gets an empty array, not
                            // null.
                            target.ResponseMessages = messages.ToArray();
                            break;
                        default:
                            // Other names fill the common response fields on this target.
                            this.responseSerializer.Deserialize(reader, target);
                            break;
                    }
                }
                if (this.IsEndTag) {
                    this.ReadStartTag(reader);
                }
            }
            while (this.IsNextElement(reader));
        }
    }
    
    /// <summary>
    ///Reads a response element that carries a PasswordExpirationDate.
    /// </summary>
    internal class PasswordExpirationDateResponseSerializer : XmlTypeSerializer<PasswordExpirationDateResponse> {
        
        /// <summary>
        /// Shared common-content reader for every name except PasswordExpirationDate.
        /// </summary>
        private ResponseMessageSerializer responseSerializer;
        
        /// <summary>
        ///Gets the cached serializer for the given element, creating it when needed.
        /// </summary>
        public static PasswordExpirationDateResponseSerializer GetSerializer(string elementName) {
            PasswordExpirationDateResponseSerializer serializer = SerializerCache.Find<PasswordExpirationDateResponseSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new PasswordExpirationDateResponseSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        ///Creates a serializer for the given element name.
        /// </summary>
        public PasswordExpirationDateResponseSerializer(string elementName) : 
                base(elementName) {
            // Only the common reader is needed, since the date is read inline in Deserialize.
            this.responseSerializer = ResponseMessageSerializer.GetSerializer(null);
        }
        
        /// <summary>
        ///Reads the element content into the target object.
        /// </summary>
        public override void Deserialize(XmlReader reader, PasswordExpirationDateResponse target) {
            if (this.IsStartTag(reader)) {
                this.ReadStartTag(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    string localName = reader.LocalName;
                    string passwordExpirationDate;
                    switch (localName) {
                        case "PasswordExpirationDate":
                            // A self-closing PasswordExpirationDate leaves the property at its
                            // prior value.
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            // Text with an offset such as +02:00 is converted to local time with
                            // Kind Local. Text with no zone gets Kind Unspecified. Text that is
                            // not a valid xs:dateTime throws FormatException. No presence flag is
                            // set for this field.
                            reader.Read();
                            passwordExpirationDate = reader.Value;
#pragma warning disable 612, 618
                            // The date is parsed in the XML schema form; a UTC (Z) time stays UTC.
                            target.PasswordExpirationDate = XmlConvert.ToDateTime(
                                passwordExpirationDate, XmlDateTimeSerializationMode.RoundtripKind);
#pragma warning restore 612, 618
                            break;
                        default:
                            // Other names fill the common response fields on this target.
                            this.responseSerializer.Deserialize(reader, target);
                            break;
                    }
                }
                if (this.IsEndTag) {
                    this.ReadStartTag(reader);
                }
            }
            while (this.IsNextElement(reader));
        }
    }
    
    /// <summary>
    ///Reads a response element that carries a ResolutionSet.
    /// </summary>
    internal class ResolveNamesResponseSerializer : XmlTypeSerializer<ResolveNamesResponse> {
        
        /// <summary>
        /// Shared common-content reader for every name except ResolutionSet.
        /// </summary>
        private ResponseMessageSerializer responseSerializer;
        
        /// <summary>
        /// Fetched when a ResolutionSet element appears.
        /// </summary>
        private ResolutionSetSerializer resolutionSetSerializer;
        
        /// <summary>
        ///Gets the cached serializer for the given element, creating it when needed.
        /// </summary>
        public static ResolveNamesResponseSerializer GetSerializer(string elementName) {
            ResolveNamesResponseSerializer serializer = SerializerCache.Find<ResolveNamesResponseSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new ResolveNamesResponseSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        ///Creates a serializer for the given element name.
        /// </summary>
        public ResolveNamesResponseSerializer(string elementName) : 
                base(elementName) {
            // Only the common reader is fetched at construction.
            this.responseSerializer = ResponseMessageSerializer.GetSerializer(null);
        }
        
        /// <summary>
        ///Reads the element content into the target object.
        /// </summary>
        public override void Deserialize(XmlReader reader, ResolveNamesResponse target) {
            if (this.IsStartTag(reader)) {
                this.ReadStartTag(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "ResolutionSet":
                            this.resolutionSetSerializer = ResolutionSetSerializer.GetSerializer("ResolutionSet");
                            // Replaces any earlier ResolutionSet on the target with the one read
                            // from this subtree.
                            target.ResolutionSet = this.resolutionSetSerializer.Deserialize(reader.ReadSubtree());
                            ReadEndTagName(reader, "ResolutionSet");
                            break;
                        default:
                            // Other names fill the common response fields on this target.
                            this.responseSerializer.Deserialize(reader, target);
                            break;
                    }
                }
                if (this.IsEndTag) {
                    this.ReadStartTag(reader);
                }
            }
            while (this.IsNextElement(reader));
        }
    }
    
    /// <summary>
    ///Reads a ResolutionSet element with its paging values and Resolution entries.
    /// </summary>
    internal class ResolutionSetSerializer : XmlTypeSerializer<ResolutionSet> {
        
        /// <summary>
        /// Fetched by the name Resolution for each entry, so one cached reader serves every
        /// Resolution in the set.
        /// </summary>
        private ResolutionSerializer resolutionSerializer;
        
        /// <summary>
        ///Gets the cached serializer for the given element, creating it when needed.
        /// </summary>
        public static ResolutionSetSerializer GetSerializer(string elementName) {
            // The cached instance keeps its Resolution reader field between calls.
            ResolutionSetSerializer serializer = SerializerCache.Find<ResolutionSetSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new ResolutionSetSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        ///Creates a serializer for the given element name.
        /// </summary>
        public ResolutionSetSerializer(string elementName) : 
                base(elementName) {
        }
        
        /// <summary>
        ///Reads the element content into the target object.
        /// </summary>
        public override void Deserialize(XmlReader reader, ResolutionSet target) {
            if (this.IsStartTag(reader)) {
                this.ReadStartTag(reader);
            }
            // The list starts from any Resolutions already on the target, so new entries are
            // appended after them. With 2 already present and 3 Resolution elements read, the
            // final array holds 5.
            System.Collections.Generic.List<Resolution> resolutions;
            if ((null == target.Resolutions)) {
                resolutions = new System.Collections.Generic.List<Resolution>();
            }
            else {
                resolutions = new System.Collections.Generic.List<Resolution>(target.Resolutions);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "Resolution":
                            this.resolutionSerializer = ResolutionSerializer.GetSerializer("Resolution");
                            // Each Resolution is read from its own subtree and appended in
                            // document order.
                            resolutions.Add(this.resolutionSerializer.Deserialize(reader.ReadSubtree()));
                            ReadEndTagName(reader, "Resolution");
                            break;
                        // The paging values use ReadContentAsInt on the current node, which fits
                        // an attribute. XML schema rules apply: text 10 gives 10, and non-integer
                        // text throws. Each Specified flag is set only after its value is read.
                        case "IndexedPagingOffset":
                            target.IndexedPagingOffset = reader.ReadContentAsInt();
                            target.IndexedPagingOffsetSpecified = true;
                            break;
                        case "NumeratorOffset":
                            target.NumeratorOffset = reader.ReadContentAsInt();
                            target.NumeratorOffsetSpecified = true;
                            break;
                        case "AbsoluteDenominator":
                            target.AbsoluteDenominator = reader.ReadContentAsInt();
                            target.AbsoluteDenominatorSpecified = true;
                            break;
                        case "IncludesLastItemInRange":
                            // ReadContentAsBoolean follows XML schema rules and accepts true,
                            // false, 1 and 0. This differs from the Convert.ToBoolean used for the
                            // MailTips flags.
                            target.IncludesLastItemInRange = reader.ReadContentAsBoolean();
                            target.IncludesLastItemInRangeSpecified = true;
                            break;
                        case "TotalItemsInView":
                            // Same integer reading as the other paging values.
                            // TotalItemsInViewSpecified marks that it was present.
                            target.TotalItemsInView = reader.ReadContentAsInt();
                            target.TotalItemsInViewSpecified = true;
                            break;
                    }
                }
                if (this.IsEndTag) {
                    this.ReadStartTag(reader);
                }
            }
            while (this.IsNextElement(reader));
            // Written back after the loop even when no Resolution appeared, giving an empty array
            // rather than null.
            target.Resolutions = resolutions.ToArray();
        }
    }
    
    /// <summary>
    ///Reads a Resolution element with its Mailbox and Contact.
    /// </summary>
    internal class ResolutionSerializer : XmlTypeSerializer<Resolution> {
        
        /// <summary>
        /// A RecipientAddressSerializer fetched under the name Mailbox rather than
        /// RecipientAddress.
        /// </summary>
        private RecipientAddressSerializer mailboxSerializer;
        
        /// <summary>
        /// Fetched when a Contact child appears.
        /// </summary>
        private ContactSerializer contactSerializer;
        
        /// <summary>
        ///Gets the cached serializer for the given element, creating it when needed.
        /// </summary>
        public static ResolutionSerializer GetSerializer(string elementName) {
            ResolutionSerializer serializer = SerializerCache.Find<ResolutionSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new ResolutionSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        ///Creates a serializer for the given element name.
        /// </summary>
        public ResolutionSerializer(string elementName) : 
                base(elementName) {
        }
        
        /// <summary>
        ///Reads the element content into the target object.
        /// </summary>
        public override void Deserialize(XmlReader reader, Resolution target) {
            if (this.IsStartTag(reader)) {
                this.ReadStartTag(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "Mailbox":
                            // The mailbox is read with the same type that reads MailTips'
                            // RecipientAddress, only looked up under this element's name.
                            this.mailboxSerializer = RecipientAddressSerializer.GetSerializer("Mailbox");
                            target.Mailbox = this.mailboxSerializer.Deserialize(reader.ReadSubtree());
                            ReadEndTagName(reader, "Mailbox");
                            break;
                        case "Contact":
                            this.contactSerializer = ContactSerializer.GetSerializer("Contact");
                            // Replaces any earlier Contact on the target. Names other than Mailbox
                            // and Contact are ignored.
                            target.Contact = this.contactSerializer.Deserialize(reader.ReadSubtree());
                            ReadEndTagName(reader, "Contact");
                            break;
                    }
                }
                if (this.IsEndTag) {
                    this.ReadStartTag(reader);
                }
            }
            while (this.IsNextElement(reader));
        }
    }
    
    /// <summary>
    ///Reads a response element that carries a client access Token.
    /// </summary>
    internal class ClientAccessTokenResponseSerializer : XmlTypeSerializer<ClientAccessTokenResponse> {
        
        /// <summary>
        /// Shared common-content reader for every name except Token.
        /// </summary>
        private ResponseMessageSerializer responseSerializer;
        
        /// <summary>
        /// Fetched by the name Token when that element appears.
        /// </summary>
        private TokenInformationSerializer tokenSerializer;
        
        /// <summary>
        ///Gets the cached serializer for the given element, creating it when needed.
        /// </summary>
        public static ClientAccessTokenResponseSerializer GetSerializer(string elementName) {
            ClientAccessTokenResponseSerializer serializer = SerializerCache.Find<ClientAccessTokenResponseSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new ClientAccessTokenResponseSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        ///Creates a serializer for the given element name.
        /// </summary>
        public ClientAccessTokenResponseSerializer(string elementName) : 
                base(elementName) {
            // Only the common reader is fetched at construction.
            this.responseSerializer = ResponseMessageSerializer.GetSerializer(null);
        }
        
        /// <summary>
        ///Reads the element content into the target object.
        /// </summary>
        public override void Deserialize(XmlReader reader, ClientAccessTokenResponse target) {
            if (this.IsStartTag(reader)) {
                this.ReadStartTag(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "Token":
                            this.tokenSerializer = TokenInformationSerializer.GetSerializer("Token");
                            // The token is read from its own scoped reader and replaces any
                            // earlier Token on the target.
                            target.Token = this.tokenSerializer.Deserialize(reader.ReadSubtree());
                            ReadEndTagName(reader, "Token");
                            break;
                        default:
                            // Other names fill the common response fields on this target.
                            this.responseSerializer.Deserialize(reader, target);
                            break;
                    }
                }
                if (this.IsEndTag) {
                    this.ReadStartTag(reader);
                }
            }
            while (this.IsNextElement(reader));
        }
    }
    
    /// <summary>
    ///Reads a token element with its Id, TokenType, TokenValue and TTL.
    /// </summary>
    internal class TokenInformationSerializer : XmlTypeSerializer<TokenInformation> {
        
        /// <summary>
        ///Gets the cached serializer for the given element, creating it when needed.
        /// </summary>
        public static TokenInformationSerializer GetSerializer(string elementName) {
            // No fields are declared here, so the cached instance carries no state between calls.
            TokenInformationSerializer serializer = SerializerCache.Find<TokenInformationSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new TokenInformationSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        ///Creates a serializer for the given element name.
        /// </summary>
        public TokenInformationSerializer(string elementName) : 
                base(elementName) {
        }
        
        /// <summary>
        ///Reads the element content into the target object.
        /// </summary>
        public override void Deserialize(XmlReader reader, TokenInformation target) {
            if (this.IsStartTag(reader)) {
                this.ReadStartTag(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    string id;
                    string tokenType;
                    string tokenValue;
                    string ttl;
                    string localName = reader.LocalName;
                    switch (localName) {
                        // Here Id is element text read after Read, unlike PhoneCallId, where Id is
                        // read with ReadContentAsString.
                        case "Id":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            id = reader.Value;
                            target.Id = id;
                            break;
                        case "TokenType":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            tokenType = reader.Value;
                            // TokenTypeConverter turns the raw text into the token type. No
                            // presence flag is set.
                            target.TokenType = TokenTypeConverter.Parse(tokenType);
                            break;
                        case "TokenValue":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            tokenValue = reader.Value;
                            // Stored as raw text with no decoding.
                            target.TokenValue = tokenValue;
                            break;
                        case "TTL":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            ttl = reader.Value;
                            // TTL is kept as raw text; no number or duration parsing is done.
                            target.Ttl = ttl;
                            break;
                    }
                }
                if (this.IsEndTag) {
                    this.ReadStartTag(reader);
                }
            }
            while (this.IsNextElement(reader));
        }
    }
    
    /// <summary>
    ///Reads a response element that carries a RootFolder and HighlightTerms.
    /// </summary>
    internal class FindItemResponseSerializer : XmlTypeSerializer<FindItemResponse> {
        
        /// <summary>
        /// Shared common-content reader for every name except RootFolder and HighlightTerms.
        /// </summary>
        private ResponseMessageSerializer responseSerializer;
        
        /// <summary>
        /// Fetched when a RootFolder element appears.
        /// </summary>
        private RootFolderSerializer rootFolderSerializer;
        
        /// <summary>
        /// Fetched for each Term inside HighlightTerms.
        /// </summary>
        private HighlightTermSerializer highlightTermSerializer;
        
        /// <summary>
        ///Gets the cached serializer for the given element, creating it when needed.
        /// </summary>
        public static FindItemResponseSerializer GetSerializer(string elementName) {
            FindItemResponseSerializer serializer = SerializerCache.Find<FindItemResponseSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new FindItemResponseSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        ///Creates a serializer for the given element name.
        /// </summary>
        public FindItemResponseSerializer(string elementName) : 
                base(elementName) {
            // Only the common reader is fetched at construction.
            this.responseSerializer = ResponseMessageSerializer.GetSerializer(null);
        }
        
        /// <summary>
        ///Reads the element content into the target object.
        /// </summary>
        public override void Deserialize(XmlReader reader, FindItemResponse target) {
            if (this.IsStartTag(reader)) {
                this.ReadStartTag(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "RootFolder":
                            this.rootFolderSerializer = RootFolderSerializer.GetSerializer("RootFolder");
                            // Replaces any earlier RootFolder on the target with the one read from
                            // this subtree.
                            target.RootFolder = this.rootFolderSerializer.Deserialize(reader.ReadSubtree());
                            ReadEndTagName(reader, "RootFolder");
                            break;
                        case "HighlightTerms":
                            XmlReader termsReader;
                            // A reader scoped to HighlightTerms. A fresh list is built on each
                            // visit, so a repeated HighlightTerms element replaces the earlier
                            // array.
                            termsReader = reader.ReadSubtree();
                            System.Collections.Generic.List<HighlightTerm> terms;
                            terms = new System.Collections.Generic.List<HighlightTerm>();
                            // The inner walk runs over the scoped reader until MoveToNextElement
                            // returns false.
                            while (this.MoveToNextElement(termsReader)) {
                                if ((reader.NodeType == XmlNodeType.Element)) {
                                    string termName = termsReader.LocalName;
                                    switch (termName) {
                                        // Only Term children are collected, in document order,
                                        // each from its own nested subtree.
                                        case "Term":
                                            this.highlightTermSerializer = HighlightTermSerializer.GetSerializer("Term");
                                            terms.Add(this.highlightTermSerializer.Deserialize(termsReader.ReadSubtree()));
                                            ReadEndTagName(reader, "Term");
                                            break;
                                    }
                                }
                                // Called on the scoped reader after every child before the next
                                // MoveToNextElement.
                                this.ReadStartTag(termsReader);
                            }
                            // With no Term children the target still gets an empty array, not
                            // null.
                            target.HighlightTerms = terms.ToArray();
                            break;
                        default:
                            // Other names fill the common response fields on this target.
                            this.responseSerializer.Deserialize(reader, target);
                            break;
                    }
                }
                if (this.IsEndTag) {
                    this.ReadStartTag(reader);
                }
            }
            while (this.IsNextElement(reader));
        }
    }
    
    /// <summary>
    ///Reads a RootFolder element with its paging values and its Groups or Items.
    /// </summary>
    internal class RootFolderSerializer : XmlTypeSerializer<RootFolder> {
        
        /// <summary>
        /// Fetched when a Groups child appears.
        /// </summary>
        private GroupsSerializer groupsSerializer;
        
        /// <summary>
        /// Fetched when an Items child appears.
        /// </summary>
        private ItemsSerializer itemsSerializer;
        
        /// <summary>
        ///Gets the cached serializer for the given element, creating it when needed.
        /// </summary>
        public static RootFolderSerializer GetSerializer(string elementName) {
            // The cached instance keeps both child-serializer fields between calls.
            RootFolderSerializer serializer = SerializerCache.Find<RootFolderSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new RootFolderSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        ///Creates a serializer for the given element name.
        /// </summary>
        public RootFolderSerializer(string elementName) : 
                base(elementName) {
        }
        
        /// <summary>
        ///Reads the element content into the target object.
        /// </summary>
        public override void Deserialize(XmlReader reader, RootFolder target) {
            if (this.IsStartTag(reader)) {
                this.ReadStartTag(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "Groups":
                            // Groups and Items both write ItemsOrGroups. If both appear, the one
                            // read last is kept.
                            this.groupsSerializer = GroupsSerializer.GetSerializer("Groups");
                            target.ItemsOrGroups = this.groupsSerializer.Deserialize(reader.ReadSubtree());
                            ReadEndTagName(reader, "Groups");
                            break;
                        case "Items":
                            this.itemsSerializer = ItemsSerializer.GetSerializer("Items");
                            // An Items result takes the same property as Groups, replacing
                            // whatever was there.
                            target.ItemsOrGroups = this.itemsSerializer.Deserialize(reader.ReadSubtree());
                            ReadEndTagName(reader, "Items");
                            break;
                        case "IndexedPagingOffset":
#pragma warning disable 612, 618
                            // Read with ReadContentAsInt from the current node, which fits an
                            // attribute. XML schema integer rules apply, and non-integer text
                            // throws before the flag is set.
                            target.IndexedPagingOffset = reader.ReadContentAsInt();
#pragma warning restore 612, 618
                            target.IndexedPagingOffsetSpecified = true;
                            break;
                        case "NumeratorOffset":
#pragma warning disable 612, 618
                            // Same integer reading as IndexedPagingOffset, with its own Specified
                            // flag.
                            target.NumeratorOffset = reader.ReadContentAsInt();
#pragma warning restore 612, 618
                            target.NumeratorOffsetSpecified = true;
                            break;
                        case "AbsoluteDenominator":
#pragma warning disable 612, 618
                            // Same integer reading, with AbsoluteDenominatorSpecified recording
                            // its presence.
                            target.AbsoluteDenominator = reader.ReadContentAsInt();
#pragma warning restore 612, 618
                            target.AbsoluteDenominatorSpecified = true;
                            break;
                        case "IncludesLastItemInRange":
#pragma warning disable 612, 618
                            // Accepts true, false, 1 or 0 under XML schema rules. Other text
                            // throws before the flag is set.
                            target.IncludesLastItemInRange = reader.ReadContentAsBoolean();
#pragma warning restore 612, 618
                            target.IncludesLastItemInRangeSpecified = true;
                            break;
                        case "TotalItemsInView":
#pragma warning disable 612, 618
                            // Same integer reading, with TotalItemsInViewSpecified recording its
                            // presence.
                            target.TotalItemsInView = reader.ReadContentAsInt();
#pragma warning restore 612, 618
                            target.TotalItemsInViewSpecified = true;
                            break;
                    }
                }
                if (this.IsEndTag) {
                    this.ReadStartTag(reader);
                }
            }
            while (this.IsNextElement(reader));
        }
    }
    
    /// <summary>
    ///Reads a Groups element with its GroupedItems entries.
    /// </summary>
    internal class GroupsSerializer : XmlTypeSerializer<Groups> {
        
        /// <summary>
        /// Fetched by the name GroupedItems for each entry in the Groups element.
        /// </summary>
        private GroupedItemsSerializer groupedItemsSerializer;
        
        /// <summary>
        ///Gets the cached serializer for the given element, creating it when needed.
        /// </summary>
        public static GroupsSerializer GetSerializer(string elementName) {
            // The cached instance keeps its GroupedItems reader field between calls.
            GroupsSerializer serializer = SerializerCache.Find<GroupsSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new GroupsSerializer(elementName);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        ///Creates a serializer for the given element name.
        /// </summary>
        public GroupsSerializer(string elementName) : 
                base(elementName) {
        }
        
        /// <summary>
        ///Reads the element content into the target object.
        /// </summary>
        public override void Deserialize(XmlReader reader, Groups target) {
            if (this.IsStartTag(reader)) {
                this.ReadStartTag(reader);
            }
            // The list starts from any GroupedItems already on the target, so new entries are
            // appended. With 1 existing entry and 2 GroupedItems elements read, the result holds
            // 3.
            System.Collections.Generic.List<GroupedItems> groupedItems;
            if ((null == target.GroupedItems)) {
                groupedItems = new System.Collections.Generic.List<GroupedItems>();
            }
            else {
                groupedItems = new System.Collections.Generic.List<GroupedItems>(target.GroupedItems);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "GroupedItems":
                            this.groupedItemsSerializer = GroupedItemsSerializer.GetSerializer("GroupedItems");
                            // Each GroupedItems entry is read from its own subtree and added in
                            // document order. Other names are ignored.
                            groupedItems.Add(this.groupedItemsSerializer.Deserialize(reader.ReadSubtree()));
                            ReadEndTagName(reader, "GroupedItems");
                            break;
                    }
                }
                if (this.IsEndTag) {
                    this.ReadStartTag(reader);
                }
            }
            while (this.IsNextElement(reader));
            // Written back after the loop even when nothing was read, giving an empty array rather
            // than null.
            target.GroupedItems = groupedItems.ToArray();
        }
    }
}
