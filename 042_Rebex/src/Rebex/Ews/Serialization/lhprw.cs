/*
 * Turns Exchange Web Services object graphs into XML, one serializer class per data type, each
 * writing its fields in a fixed order through a shared XmlWriter. Every class gets its instances
 * from a static Get that looks in SerializerCache first and only builds and registers a new one on
 * a miss, so a given name and namespace pair is normally built once. A serializer whose
 * ElementName is null writes no wrapper element and emits its fields straight into whatever
 * element is open. Derived types use this by holding a base serializer fetched with a null name
 * and calling it first, so base content and derived fields share one element. Nested values go
 * through child serializers fetched from the cache during Write, and optional values are skipped
 * when null or when their Specified flag is false.
 */
namespace Rebex.Ews.Serialization {
    using System;
    using System.Xml;
    /// <summary>
    /// Writes a body-content value together with its list of attribution ids, nesting the body
    /// content under a Value element and the ids under an Attributions wrapper.
    /// </summary>
    internal class BodyContentAttributedValueSerializer : ElementSerializer<BodyContentAttributedValue> {
        /// <summary>
        /// Child serializer for the Value member; it is filled from the cache inside Write and
        /// replaced by the same lookup on every call that has a non-null Value.
        /// </summary>
        private BodyContentTypeSerializer valueSerializer;
        /// <summary>
        /// p0 is the element name and p1 the namespace URI; the cache key puts the namespace first,
        /// so Get("Value", ns) searches under ns + "/Value". A null p0 becomes an empty string in
        /// the concatenation, so Get(null, ns) searches under ns + "/".
        /// </summary>
        public static BodyContentAttributedValueSerializer Get(string p0, string p1) {
            // The type argument limits the lookup to this serializer class, so a cached entry of
            // another class is never returned here.
            BodyContentAttributedValueSerializer serializer = SerializerCache.Find<BodyContentAttributedValueSerializer>(p1 + "/" + p0);
            // On a miss a new instance is built and registered, so later calls with the same pair
            // get that instance back; the same Find, construct, Add pattern repeats in every Get
            // in this namespace.
            if (serializer == null) {
                serializer = new BodyContentAttributedValueSerializer(p0, p1);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Only stores the name and namespace through the base constructor; child serializers are
        /// fetched later, when Write finds data for them.
        /// </summary>
        public BodyContentAttributedValueSerializer(string p0, string p1) : base(p0, p1) {
        }

        /// <summary>
        /// p0 is the writer and p1 the value; p1 itself is dereferenced without a check, so a
        /// caller must not pass null, while its null members are simply skipped.
        /// </summary>
        public override void Write(XmlWriter p0, BodyContentAttributedValue p1) {
            // The wrapper element is written only when this instance has a name; an instance
            // fetched with a null name puts its children directly into the caller's open element.
            if (ElementName != null) {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // A null Value produces no Value element at all rather than an empty one.
            if (p1.Value != null) {
                // The child is always requested as "Value" in the types namespace, whatever name
                // this serializer itself carries.
                valueSerializer = BodyContentTypeSerializer.Get("Value", "http://schemas.microsoft.com/exchange/services/2006/types");
                valueSerializer.Write(p0, p1.Value);
            }
            // A null list omits the wrapper, but an empty list still writes an empty Attributions
            // element, because the start and end calls do not depend on the item count.
            if (p1.Attributions != null) {
                // The "t" prefix is fixed here, unlike the outer element, whose prefix comes from
                // XmlNamespaces for its namespace.
                p0.WriteStartElement("t", "Attributions", "http://schemas.microsoft.com/exchange/services/2006/types");
                // The explicit enumerator with try and finally behaves like a foreach over the
                // List<string>; items come out in list order, and a list with entries "a" and "b"
                // yields two Attribution elements in that order.
                System.Collections.Generic.List<string>.Enumerator enumerator = p1.Attributions.GetEnumerator();
                try {
                    while (enumerator.MoveNext()) {
                        string attribution = enumerator.Current;
                        // Each id goes out as its own Attribution child element; duplicate ids are
                        // written as often as they occur.
                        XmlWriteHelper.WriteString(p0, attribution, "Attribution", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
                    }
                }
                finally {
                    enumerator.Dispose();
                }
                // Closes Attributions before the outer element is closed, keeping the nesting
                // balanced.
                p0.WriteEndElement();
            }
            // Must test the same condition as the start so that every WriteStartElement is matched
            // by exactly one WriteEndElement.
            if (ElementName != null) {
                p0.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes the body content's text and its body type as two sibling elements, text first.
    /// </summary>
    internal class BodyContentTypeSerializer : ElementSerializer<BodyContentType> {
        public static BodyContentTypeSerializer Get(string p0, string p1) {
            BodyContentTypeSerializer serializer = SerializerCache.Find<BodyContentTypeSerializer>(p1 + "/" + p0);
            if (serializer == null) {
                serializer = new BodyContentTypeSerializer(p0, p1);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public BodyContentTypeSerializer(string p0, string p1) : base(p0, p1) {
        }

        /// <summary>
        /// Has no null checks on p1 and no Specified flags, so both fields are handed to the
        /// helpers on every call.
        /// </summary>
        public override void Write(XmlWriter p0, BodyContentType p1) {
            if (ElementName != null) {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // The text is written in element form under the name Value inside the current element.
            XmlWriteHelper.WriteString(p0, p1.Value, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            // BodyType is handed over as an enum; how it is turned into text is decided inside
            // XmlWriteHelper.WriteEnum.
            XmlWriteHelper.WriteEnum(p0, p1.BodyType, "BodyType", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            if (ElementName != null) {
                p0.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Stands for the base email address type and has no fields of its own to write.
    /// </summary>
    internal class BaseEmailAddressTypeSerializer : ElementSerializer<BaseEmailAddressType> {
        public static BaseEmailAddressTypeSerializer Get(string p0, string p1) {
            BaseEmailAddressTypeSerializer serializer = SerializerCache.Find<BaseEmailAddressTypeSerializer>(p1 + "/" + p0);
            if (serializer == null) {
                serializer = new BaseEmailAddressTypeSerializer(p0, p1);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public BaseEmailAddressTypeSerializer(string p0, string p1) : base(p0, p1) {
        }

        /// <summary>
        /// With a name it writes an empty element; with a null name, as when
        /// EmailAddressTypeSerializer holds it, it writes nothing.
        /// </summary>
        public override void Write(XmlWriter p0, BaseEmailAddressType p1) {
            if (ElementName != null) {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            if (ElementName != null) {
                p0.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a mailbox address, which the other serializers here reuse for Mailbox and Value
    /// children.
    /// </summary>
    internal class EmailAddressTypeSerializer : ElementSerializer<EmailAddressType> {
        /// <summary>
        /// Base serializer fetched with a null name, so its output lands inside this serializer's
        /// element.
        /// </summary>
        private BaseEmailAddressTypeSerializer baseSerializer;
        /// <summary>
        /// Filled inside Write only when an ItemId is present.
        /// </summary>
        private ItemIdTypeSerializer itemIdSerializer;
        public static EmailAddressTypeSerializer Get(string p0, string p1) {
            EmailAddressTypeSerializer serializer = SerializerCache.Find<EmailAddressTypeSerializer>(p1 + "/" + p0);
            if (serializer == null) {
                serializer = new EmailAddressTypeSerializer(p0, p1);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public EmailAddressTypeSerializer(string p0, string p1) : base(p0, p1) {
            // Fetching the base with a null name ties it to this namespace without a wrapper;
            // because this lookup runs in the constructor, it happens once per cached instance.
            baseSerializer = BaseEmailAddressTypeSerializer.Get(null, p1);
        }

        public override void Write(XmlWriter p0, EmailAddressType p1) {
            if (ElementName != null) {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // The base is called before any own field so base-type content comes first, matching
            // the order the derived fields expect.
            baseSerializer.Write(p0, p1);
            // Name, EmailAddress and RoutingType are passed without checks; what a null string
            // produces is decided by XmlWriteHelper.WriteString.
            XmlWriteHelper.WriteString(p0, p1.Name, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            XmlWriteHelper.WriteString(p0, p1.EmailAddress, "EmailAddress", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            XmlWriteHelper.WriteString(p0, p1.RoutingType, "RoutingType", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            // MailboxType is a value member, so the separate flag decides presence: when the flag
            // is false the element is left out whatever the enum holds.
            if (p1.MailboxTypeSpecified) {
                XmlWriteHelper.WriteEnum(p0, p1.MailboxType, "MailboxType", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            }
            // The nested ItemId element is written only for a non-null id and sits between
            // MailboxType and OriginalDisplayName.
            if (p1.ItemId != null) {
                itemIdSerializer = ItemIdTypeSerializer.Get("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                itemIdSerializer.Write(p0, p1.ItemId);
            }
            // Written last, after the optional ItemId, so the element order stays fixed whether or
            // not the id was present.
            XmlWriteHelper.WriteString(p0, p1.OriginalDisplayName, "OriginalDisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            if (ElementName != null) {
                p0.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a phone number as two elements, Number followed by Type.
    /// </summary>
    internal class PhoneNumberSerializer : ElementSerializer<PhoneNumber> {
        public static PhoneNumberSerializer Get(string p0, string p1) {
            PhoneNumberSerializer serializer = SerializerCache.Find<PhoneNumberSerializer>(p1 + "/" + p0);
            if (serializer == null) {
                serializer = new PhoneNumberSerializer(p0, p1);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public PhoneNumberSerializer(string p0, string p1) : base(p0, p1) {
        }

        public override void Write(XmlWriter p0, PhoneNumber p1) {
            if (ElementName != null) {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // Both members are strings handed over without checks; the Number element always
            // precedes Type.
            XmlWriteHelper.WriteString(p0, p1.Number, "Number", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            XmlWriteHelper.WriteString(p0, p1.Type, "Type", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            if (ElementName != null) {
                p0.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Base serializer for folder id types; it derives from the non-generic ElementSerializer, and
    /// its Write is a plain method that the derived serializers call directly with their own
    /// objects.
    /// </summary>
    internal class BaseFolderIdTypeSerializer : ElementSerializer {
        public static BaseFolderIdTypeSerializer Get(string p0, string p1) {
            BaseFolderIdTypeSerializer serializer = SerializerCache.Find<BaseFolderIdTypeSerializer>(p1 + "/" + p0);
            if (serializer == null) {
                serializer = new BaseFolderIdTypeSerializer(p0, p1);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public BaseFolderIdTypeSerializer(string p0, string p1) : base(p0, p1) {
        }

        /// <summary>
        /// Writes no fields; with a null name the call emits nothing, which keeps the writer at the
        /// open start tag so callers can still add attributes afterwards.
        /// </summary>
        public void Write(XmlWriter p0, BaseFolderIdType p1) {
            if (ElementName != null) {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            if (ElementName != null) {
                p0.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a folder id as attributes on one element, with no child elements.
    /// </summary>
    internal class FolderIdTypeSerializer : ElementSerializer<FolderIdType> {
        /// <summary>
        /// Shared base serializer fetched with a null name in the constructor.
        /// </summary>
        private BaseFolderIdTypeSerializer baseSerializer;
        public static FolderIdTypeSerializer Get(string p0, string p1) {
            FolderIdTypeSerializer serializer = SerializerCache.Find<FolderIdTypeSerializer>(p1 + "/" + p0);
            if (serializer == null) {
                serializer = new FolderIdTypeSerializer(p0, p1);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public FolderIdTypeSerializer(string p0, string p1) : base(p0, p1) {
            // The null name makes the base write nothing around the folder id, so the attributes
            // below stay on this serializer's element.
            baseSerializer = BaseFolderIdTypeSerializer.Get(null, p1);
        }

        public override void Write(XmlWriter p0, FolderIdType p1) {
            if (ElementName != null) {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // This call must leave the start tag open: XmlWriter rejects attributes once child
            // content has been written, so the Id and ChangeKey attributes only work because the
            // base emits nothing here.
            baseSerializer.Write(p0, p1);
            // XmlNodeForm.Attribute makes Id an attribute of the current element; this only works
            // while that element's start tag is still open.
            XmlWriteHelper.WriteString(p0, p1.Id, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Attribute);
            XmlWriteHelper.WriteString(p0, p1.ChangeKey, "ChangeKey", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Attribute);
            if (ElementName != null) {
                p0.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes an address list id as a single Id attribute; unlike a folder id it has no ChangeKey.
    /// </summary>
    internal class AddressListIdTypeSerializer : ElementSerializer<AddressListIdType> {
        private BaseFolderIdTypeSerializer baseSerializer;
        public static AddressListIdTypeSerializer Get(string p0, string p1) {
            AddressListIdTypeSerializer serializer = SerializerCache.Find<AddressListIdTypeSerializer>(p1 + "/" + p0);
            if (serializer == null) {
                serializer = new AddressListIdTypeSerializer(p0, p1);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public AddressListIdTypeSerializer(string p0, string p1) : base(p0, p1) {
            baseSerializer = BaseFolderIdTypeSerializer.Get(null, p1);
        }

        public override void Write(XmlWriter p0, AddressListIdType p1) {
            if (ElementName != null) {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // The base folder id serializer is reused, and its empty output keeps the start tag
            // open for the attribute that follows.
            baseSerializer.Write(p0, p1);
            // Id is the only field, written as an attribute, so the element has no children.
            XmlWriteHelper.WriteString(p0, p1.Id, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Attribute);
            if (ElementName != null) {
                p0.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a well-known folder id: Id and ChangeKey as attributes, then an optional Mailbox
    /// child element.
    /// </summary>
    internal class DistinguishedFolderIdTypeSerializer : ElementSerializer<DistinguishedFolderIdType> {
        /// <summary>
        /// Shared base fetched with a null name in the constructor.
        /// </summary>
        private BaseFolderIdTypeSerializer baseSerializer;
        /// <summary>
        /// Filled inside Write only when a Mailbox is present.
        /// </summary>
        private EmailAddressTypeSerializer mailboxSerializer;
        public static DistinguishedFolderIdTypeSerializer Get(string p0, string p1) {
            DistinguishedFolderIdTypeSerializer serializer = SerializerCache.Find<DistinguishedFolderIdTypeSerializer>(p1 + "/" + p0);
            if (serializer == null) {
                serializer = new DistinguishedFolderIdTypeSerializer(p0, p1);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public DistinguishedFolderIdTypeSerializer(string p0, string p1) : base(p0, p1) {
            baseSerializer = BaseFolderIdTypeSerializer.Get(null, p1);
        }

        public override void Write(XmlWriter p0, DistinguishedFolderIdType p1) {
            if (ElementName != null) {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // Must come before the attributes, and the base must produce no content, for the
            // attribute writes that follow to be accepted.
            baseSerializer.Write(p0, p1);
            // The Id here is an enum rather than a string, and is still written in attribute form.
            XmlWriteHelper.WriteEnum(p0, p1.Id, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Attribute);
            XmlWriteHelper.WriteString(p0, p1.ChangeKey, "ChangeKey", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Attribute);
            // The Mailbox child has to come after both attributes, because XmlWriter takes no
            // attributes once an element child has been started.
            if (p1.Mailbox != null) {
                mailboxSerializer = EmailAddressTypeSerializer.Get("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                mailboxSerializer.Write(p0, p1.Mailbox);
            }
            if (ElementName != null) {
                p0.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes one attribution entry: its id, an optional source item id, a display name, three
    /// optional flags and an optional folder id, in that order.
    /// </summary>
    internal class AttributionTypeSerializer : ElementSerializer<AttributionType> {
        /// <summary>
        /// Both child serializers are filled from the cache inside Write, and only when their
        /// member is not null.
        /// </summary>
        private ItemIdTypeSerializer sourceIdSerializer;
        private FolderIdTypeSerializer folderIdSerializer;
        public static AttributionTypeSerializer Get(string p0, string p1) {
            AttributionTypeSerializer serializer = SerializerCache.Find<AttributionTypeSerializer>(p1 + "/" + p0);
            if (serializer == null) {
                serializer = new AttributionTypeSerializer(p0, p1);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public AttributionTypeSerializer(string p0, string p1) : base(p0, p1) {
        }

        public override void Write(XmlWriter p0, AttributionType p1) {
            if (ElementName != null) {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // Id and DisplayName are always handed to the helper; only the nested ids and the
            // boolean flags are optional.
            XmlWriteHelper.WriteString(p0, p1.Id, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            if (p1.SourceId != null) {
                sourceIdSerializer = ItemIdTypeSerializer.Get("SourceId", "http://schemas.microsoft.com/exchange/services/2006/types");
                sourceIdSerializer.Write(p0, p1.SourceId);
            }
            XmlWriteHelper.WriteString(p0, p1.DisplayName, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            // Each boolean goes out only when its Specified flag is set, so a false flag omits the
            // element, while a set flag with the value false writes the element with false.
            if (p1.IsWritableSpecified) {
                XmlWriteHelper.WriteBoolean(p0, p1.IsWritable, "IsWritable", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            }
            if (p1.IsQuickContactSpecified) {
                XmlWriteHelper.WriteBoolean(p0, p1.IsQuickContact, "IsQuickContact", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            }
            if (p1.IsHiddenSpecified) {
                XmlWriteHelper.WriteBoolean(p0, p1.IsHidden, "IsHidden", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            }
            // The folder id element comes last, after the three optional flags.
            if (p1.FolderId != null) {
                folderIdSerializer = FolderIdTypeSerializer.Get("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                folderIdSerializer.Write(p0, p1.FolderId);
            }
            if (ElementName != null) {
                p0.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a plain string value followed by its attribution ids.
    /// </summary>
    internal class StringAttributedValueSerializer : ElementSerializer<StringAttributedValue> {
        public static StringAttributedValueSerializer Get(string p0, string p1) {
            StringAttributedValueSerializer serializer = SerializerCache.Find<StringAttributedValueSerializer>(p1 + "/" + p0);
            if (serializer == null) {
                serializer = new StringAttributedValueSerializer(p0, p1);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public StringAttributedValueSerializer(string p0, string p1) : base(p0, p1) {
        }

        public override void Write(XmlWriter p0, StringAttributedValue p1) {
            if (ElementName != null) {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // The string goes out directly as a Value element, with no child serializer, unlike
            // the object-valued variants.
            XmlWriteHelper.WriteString(p0, p1.Value, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            // The Attributions block follows the same null and empty rule as in the body-content
            // variant above.
            if (p1.Attributions != null) {
                p0.WriteStartElement("t", "Attributions", "http://schemas.microsoft.com/exchange/services/2006/types");
                System.Collections.Generic.List<string>.Enumerator enumerator = p1.Attributions.GetEnumerator();
                try {
                    while (enumerator.MoveNext()) {
                        string attribution = enumerator.Current;
                        XmlWriteHelper.WriteString(p0, attribution, "Attribution", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
                    }
                }
                finally {
                    enumerator.Dispose();
                }
                p0.WriteEndElement();
            }
            if (ElementName != null) {
                p0.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a phone number value, nested under Value, followed by its attribution ids.
    /// </summary>
    internal class PhoneNumberAttributedValueSerializer : ElementSerializer<PhoneNumberAttributedValue> {
        private PhoneNumberSerializer valueSerializer;
        public static PhoneNumberAttributedValueSerializer Get(string p0, string p1) {
            PhoneNumberAttributedValueSerializer serializer = SerializerCache.Find<PhoneNumberAttributedValueSerializer>(p1 + "/" + p0);
            if (serializer == null) {
                serializer = new PhoneNumberAttributedValueSerializer(p0, p1);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public PhoneNumberAttributedValueSerializer(string p0, string p1) : base(p0, p1) {
        }

        public override void Write(XmlWriter p0, PhoneNumberAttributedValue p1) {
            if (ElementName != null) {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // The number is written through PhoneNumberSerializer, so a present value becomes a
            // Value element holding Number and Type.
            if (p1.Value != null) {
                valueSerializer = PhoneNumberSerializer.Get("Value", "http://schemas.microsoft.com/exchange/services/2006/types");
                valueSerializer.Write(p0, p1.Value);
            }
            if (p1.Attributions != null) {
                p0.WriteStartElement("t", "Attributions", "http://schemas.microsoft.com/exchange/services/2006/types");
                System.Collections.Generic.List<string>.Enumerator enumerator = p1.Attributions.GetEnumerator();
                try {
                    while (enumerator.MoveNext()) {
                        string attribution = enumerator.Current;
                        XmlWriteHelper.WriteString(p0, attribution, "Attribution", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
                    }
                }
                finally {
                    enumerator.Dispose();
                }
                p0.WriteEndElement();
            }
            if (ElementName != null) {
                p0.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes an email address value, nested under Value, followed by its attribution ids.
    /// </summary>
    internal class EmailAddressAttributedValueSerializer : ElementSerializer<EmailAddressAttributedValue> {
        private EmailAddressTypeSerializer valueSerializer;
        public static EmailAddressAttributedValueSerializer Get(string p0, string p1) {
            EmailAddressAttributedValueSerializer serializer = SerializerCache.Find<EmailAddressAttributedValueSerializer>(p1 + "/" + p0);
            if (serializer == null) {
                serializer = new EmailAddressAttributedValueSerializer(p0, p1);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public EmailAddressAttributedValueSerializer(string p0, string p1) : base(p0, p1) {
        }

        public override void Write(XmlWriter p0, EmailAddressAttributedValue p1) {
            if (ElementName != null) {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // EmailAddressTypeSerializer is requested under the name Value, a different cache key
            // from the Mailbox instance used by the folder id serializer above.
            if (p1.Value != null) {
                valueSerializer = EmailAddressTypeSerializer.Get("Value", "http://schemas.microsoft.com/exchange/services/2006/types");
                valueSerializer.Write(p0, p1.Value);
            }
            if (p1.Attributions != null) {
                p0.WriteStartElement("t", "Attributions", "http://schemas.microsoft.com/exchange/services/2006/types");
                System.Collections.Generic.List<string>.Enumerator enumerator = p1.Attributions.GetEnumerator();
                try {
                    while (enumerator.MoveNext()) {
                        string attribution = enumerator.Current;
                        XmlWriteHelper.WriteString(p0, attribution, "Attribution", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
                    }
                }
                finally {
                    enumerator.Dispose();
                }
                p0.WriteEndElement();
            }
            if (ElementName != null) {
                p0.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a postal address value, nested under Value, followed by its attribution ids.
    /// </summary>
    internal class PostalAddressAttributedValueSerializer : ElementSerializer<PostalAddressAttributedValue> {
        private PersonaPostalAddressSerializer valueSerializer;
        public static PostalAddressAttributedValueSerializer Get(string p0, string p1) {
            PostalAddressAttributedValueSerializer serializer = SerializerCache.Find<PostalAddressAttributedValueSerializer>(p1 + "/" + p0);
            if (serializer == null) {
                serializer = new PostalAddressAttributedValueSerializer(p0, p1);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public PostalAddressAttributedValueSerializer(string p0, string p1) : base(p0, p1) {
        }

        public override void Write(XmlWriter p0, PostalAddressAttributedValue p1) {
            if (ElementName != null) {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // A null Value skips the whole address block, but the Attributions block below is
            // still written when its list is present.
            if (p1.Value != null) {
                valueSerializer = PersonaPostalAddressSerializer.Get("Value", "http://schemas.microsoft.com/exchange/services/2006/types");
                valueSerializer.Write(p0, p1.Value);
            }
            if (p1.Attributions != null) {
                p0.WriteStartElement("t", "Attributions", "http://schemas.microsoft.com/exchange/services/2006/types");
                System.Collections.Generic.List<string>.Enumerator enumerator = p1.Attributions.GetEnumerator();
                try {
                    while (enumerator.MoveNext()) {
                        string attribution = enumerator.Current;
                        XmlWriteHelper.WriteString(p0, attribution, "Attribution", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
                    }
                }
                finally {
                    enumerator.Dispose();
                }
                p0.WriteEndElement();
            }
            if (ElementName != null) {
                p0.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a postal address: text fields first, then optional coordinates, then formatted text
    /// and an optional location source.
    /// </summary>
    internal class PersonaPostalAddressSerializer : ElementSerializer<PersonaPostalAddress> {
        public static PersonaPostalAddressSerializer Get(string p0, string p1) {
            PersonaPostalAddressSerializer serializer = SerializerCache.Find<PersonaPostalAddressSerializer>(p1 + "/" + p0);
            if (serializer == null) {
                serializer = new PersonaPostalAddressSerializer(p0, p1);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public PersonaPostalAddressSerializer(string p0, string p1) : base(p0, p1) {
        }

        /// <summary>
        /// Ordering matters for readers that expect a fixed sequence; the optional double and enum
        /// elements are placed between the string groups rather than at the end.
        /// </summary>
        public override void Write(XmlWriter p0, PersonaPostalAddress p1) {
            if (ElementName != null) {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // The seven string members from Street to Type are handed over without checks, in a
            // fixed order.
            XmlWriteHelper.WriteString(p0, p1.Street, "Street", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            XmlWriteHelper.WriteString(p0, p1.City, "City", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            XmlWriteHelper.WriteString(p0, p1.State, "State", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            XmlWriteHelper.WriteString(p0, p1.Country, "Country", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            XmlWriteHelper.WriteString(p0, p1.PostalCode, "PostalCode", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            XmlWriteHelper.WriteString(p0, p1.PostOfficeBox, "PostOfficeBox", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            XmlWriteHelper.WriteString(p0, p1.Type, "Type", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            // Each coordinate has its own Specified flag, so any subset can appear; for example,
            // with only the latitude and accuracy flags set, just the Latitude and Accuracy
            // elements are written, in that order.
            if (p1.LatitudeSpecified) {
                XmlWriteHelper.WriteDouble(p0, p1.Latitude, "Latitude", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            }
            if (p1.LongitudeSpecified) {
                XmlWriteHelper.WriteDouble(p0, p1.Longitude, "Longitude", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            }
            if (p1.AccuracySpecified) {
                XmlWriteHelper.WriteDouble(p0, p1.Accuracy, "Accuracy", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            }
            if (p1.AltitudeSpecified) {
                XmlWriteHelper.WriteDouble(p0, p1.Altitude, "Altitude", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            }
            if (p1.AltitudeAccuracySpecified) {
                XmlWriteHelper.WriteDouble(p0, p1.AltitudeAccuracy, "AltitudeAccuracy", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            }
            // FormattedAddress and LocationUri follow the optional coordinates, so their place in
            // the output does not shift when coordinates are missing.
            XmlWriteHelper.WriteString(p0, p1.FormattedAddress, "FormattedAddress", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            XmlWriteHelper.WriteString(p0, p1.LocationUri, "LocationUri", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            // The enum goes out only when its flag is set, making LocationSource the last possible
            // child element.
            if (p1.LocationSourceSpecified) {
                XmlWriteHelper.WriteEnum(p0, p1.LocationSource, "LocationSource", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
            }
            if (ElementName != null) {
                p0.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a list of strings plus a list of attribution ids, each under its own wrapper element.
    /// </summary>
    internal class StringArrayAttributedValueSerializer : ElementSerializer<StringArrayAttributedValue> {
        public static StringArrayAttributedValueSerializer Get(string p0, string p1) {
            StringArrayAttributedValueSerializer serializer = SerializerCache.Find<StringArrayAttributedValueSerializer>(p1 + "/" + p0);
            if (serializer == null) {
                serializer = new StringArrayAttributedValueSerializer(p0, p1);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public StringArrayAttributedValueSerializer(string p0, string p1) : base(p0, p1) {
        }

        public override void Write(XmlWriter p0, StringArrayAttributedValue p1) {
            if (ElementName != null) {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // A null Values list omits the wrapper, an empty list writes an empty Values element,
            // and each entry becomes one Value child in list order.
            if (p1.Values != null) {
                p0.WriteStartElement("t", "Values", "http://schemas.microsoft.com/exchange/services/2006/types");
                System.Collections.Generic.List<string>.Enumerator enumerator = p1.Values.GetEnumerator();
                try {
                    while (enumerator.MoveNext()) {
                        string value = enumerator.Current;
                        XmlWriteHelper.WriteString(p0, value, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
                    }
                }
                finally {
                    enumerator.Dispose();
                }
                p0.WriteEndElement();
            }
            // Attributions works the same way as Values; the two blocks are independent, so either
            // can appear without the other.
            if (p1.Attributions != null) {
                p0.WriteStartElement("t", "Attributions", "http://schemas.microsoft.com/exchange/services/2006/types");
                System.Collections.Generic.List<string>.Enumerator enumerator = p1.Attributions.GetEnumerator();
                try {
                    while (enumerator.MoveNext()) {
                        string attribution = enumerator.Current;
                        XmlWriteHelper.WriteString(p0, attribution, "Attribution", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
                    }
                }
                finally {
                    enumerator.Dispose();
                }
                p0.WriteEndElement();
            }
            if (ElementName != null) {
                p0.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes an extended property value, nested under Value, followed by its attribution ids.
    /// </summary>
    internal class ExtendedPropertyAttributedValueSerializer : ElementSerializer<ExtendedPropertyAttributedValue> {
        private ExtendedPropertyTypeSerializer valueSerializer;
        public static ExtendedPropertyAttributedValueSerializer Get(string p0, string p1) {
            ExtendedPropertyAttributedValueSerializer serializer = SerializerCache.Find<ExtendedPropertyAttributedValueSerializer>(p1 + "/" + p0);
            if (serializer == null) {
                serializer = new ExtendedPropertyAttributedValueSerializer(p0, p1);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ExtendedPropertyAttributedValueSerializer(string p0, string p1) : base(p0, p1) {
        }

        public override void Write(XmlWriter p0, ExtendedPropertyAttributedValue p1) {
            if (ElementName != null) {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // The nested value is written through ExtendedPropertyTypeSerializer under the name
            // Value.
            if (p1.Value != null) {
                valueSerializer = ExtendedPropertyTypeSerializer.Get("Value", "http://schemas.microsoft.com/exchange/services/2006/types");
                valueSerializer.Write(p0, p1.Value);
            }
            if (p1.Attributions != null) {
                p0.WriteStartElement("t", "Attributions", "http://schemas.microsoft.com/exchange/services/2006/types");
                System.Collections.Generic.List<string>.Enumerator enumerator = p1.Attributions.GetEnumerator();
                try {
                    while (enumerator.MoveNext()) {
                        string attribution = enumerator.Current;
                        XmlWriteHelper.WriteString(p0, attribution, "Attribution", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeForm.Element);
                    }
                }
                finally {
                    enumerator.Dispose();
                }
                p0.WriteEndElement();
            }
            if (ElementName != null) {
                p0.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a response message that carries an instant messaging item list after the common
    /// response fields.
    /// </summary>
    internal class GetImItemListResponseMessageSerializer : ElementSerializer<GetImItemListResponseMessage> {
        /// <summary>
        /// Common response serializer fetched with a null name, so the shared response fields land
        /// inside this element.
        /// </summary>
        private ResponseMessageTypeSerializer baseSerializer;
        /// <summary>
        /// Filled inside Write only when a list is present.
        /// </summary>
        private ImItemListSerializer imItemListSerializer;
        public static GetImItemListResponseMessageSerializer Get(string p0, string p1) {
            GetImItemListResponseMessageSerializer serializer = SerializerCache.Find<GetImItemListResponseMessageSerializer>(p1 + "/" + p0);
            if (serializer == null) {
                serializer = new GetImItemListResponseMessageSerializer(p0, p1);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public GetImItemListResponseMessageSerializer(string p0, string p1) : base(p0, p1) {
            // The base is looked up under this serializer's own namespace, because p1 is passed
            // through unchanged.
            baseSerializer = ResponseMessageTypeSerializer.Get(null, p1);
        }

        public override void Write(XmlWriter p0, GetImItemListResponseMessage p1) {
            if (ElementName != null) {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // Common response fields are written first, then the payload element.
            baseSerializer.Write(p0, p1);
            // The child is requested in the messages namespace, unlike the types-namespace
            // children in the value serializers above.
            if (p1.ImItemList != null) {
                imItemListSerializer = ImItemListSerializer.Get("ImItemList", "http://schemas.microsoft.com/exchange/services/2006/messages");
                imItemListSerializer.Write(p0, p1.ImItemList);
            }
            if (ElementName != null) {
                p0.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a response message carrying the group that was added, after the common response
    /// fields.
    /// </summary>
    internal class AddImGroupResponseMessageSerializer : ElementSerializer<AddImGroupResponseMessage> {
        private ResponseMessageTypeSerializer baseSerializer;
        private ImGroupSerializer imGroupSerializer;
        public static AddImGroupResponseMessageSerializer Get(string p0, string p1) {
            AddImGroupResponseMessageSerializer serializer = SerializerCache.Find<AddImGroupResponseMessageSerializer>(p1 + "/" + p0);
            if (serializer == null) {
                serializer = new AddImGroupResponseMessageSerializer(p0, p1);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public AddImGroupResponseMessageSerializer(string p0, string p1) : base(p0, p1) {
            baseSerializer = ResponseMessageTypeSerializer.Get(null, p1);
        }

        public override void Write(XmlWriter p0, AddImGroupResponseMessage p1) {
            if (ElementName != null) {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Write(p0, p1);
            // A null group leaves the message with only the common response fields.
            if (p1.ImGroup != null) {
                imGroupSerializer = ImGroupSerializer.Get("ImGroup", "http://schemas.microsoft.com/exchange/services/2006/messages");
                imGroupSerializer.Write(p0, p1.ImGroup);
            }
            if (ElementName != null) {
                p0.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Same layout as the group-add response: common fields, then an optional ImGroup child in the
    /// messages namespace.
    /// </summary>
    internal class AddDistributionGroupToImListResponseMessageSerializer : ElementSerializer<AddDistributionGroupToImListResponseMessage> {
        private ResponseMessageTypeSerializer baseSerializer;
        private ImGroupSerializer imGroupSerializer;
        public static AddDistributionGroupToImListResponseMessageSerializer Get(string p0, string p1) {
            AddDistributionGroupToImListResponseMessageSerializer serializer = SerializerCache.Find<AddDistributionGroupToImListResponseMessageSerializer>(p1 + "/" + p0);
            if (serializer == null) {
                serializer = new AddDistributionGroupToImListResponseMessageSerializer(p0, p1);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public AddDistributionGroupToImListResponseMessageSerializer(string p0, string p1) : base(p0, p1) {
            baseSerializer = ResponseMessageTypeSerializer.Get(null, p1);
        }

        public override void Write(XmlWriter p0, AddDistributionGroupToImListResponseMessage p1) {
            if (ElementName != null) {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Write(p0, p1);
            if (p1.ImGroup != null) {
                imGroupSerializer = ImGroupSerializer.Get("ImGroup", "http://schemas.microsoft.com/exchange/services/2006/messages");
                imGroupSerializer.Write(p0, p1.ImGroup);
            }
            if (ElementName != null) {
                p0.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a response message with no payload beyond the common response fields.
    /// </summary>
    internal class AddImContactToGroupResponseMessageSerializer : ElementSerializer<AddImContactToGroupResponseMessage> {
        private ResponseMessageTypeSerializer baseSerializer;
        public static AddImContactToGroupResponseMessageSerializer Get(string p0, string p1) {
            AddImContactToGroupResponseMessageSerializer serializer = SerializerCache.Find<AddImContactToGroupResponseMessageSerializer>(p1 + "/" + p0);
            if (serializer == null) {
                serializer = new AddImContactToGroupResponseMessageSerializer(p0, p1);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public AddImContactToGroupResponseMessageSerializer(string p0, string p1) : base(p0, p1) {
            baseSerializer = ResponseMessageTypeSerializer.Get(null, p1);
        }

        public override void Write(XmlWriter p0, AddImContactToGroupResponseMessage p1) {
            if (ElementName != null) {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // The base call is the only content, so with a null ElementName this serializer writes
            // exactly what the common response serializer writes.
            baseSerializer.Write(p0, p1);
            if (ElementName != null) {
                p0.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Same layout as the contact-add response above: only the common response fields inside the
    /// optional wrapper.
    /// </summary>
    internal class RemoveImContactFromGroupResponseMessageSerializer : ElementSerializer<RemoveImContactFromGroupResponseMessage> {
        private ResponseMessageTypeSerializer baseSerializer;
        public static RemoveImContactFromGroupResponseMessageSerializer Get(string p0, string p1) {
            RemoveImContactFromGroupResponseMessageSerializer serializer = SerializerCache.Find<RemoveImContactFromGroupResponseMessageSerializer>(p1 + "/" + p0);
            if (serializer == null) {
                serializer = new RemoveImContactFromGroupResponseMessageSerializer(p0, p1);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public RemoveImContactFromGroupResponseMessageSerializer(string p0, string p1) : base(p0, p1) {
            baseSerializer = ResponseMessageTypeSerializer.Get(null, p1);
        }

        public override void Write(XmlWriter p0, RemoveImContactFromGroupResponseMessage p1) {
            if (ElementName != null) {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Write(p0, p1);
            if (ElementName != null) {
                p0.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a response message carrying the new contact's persona after the common response
    /// fields.
    /// </summary>
    internal class AddNewImContactToGroupResponseMessageSerializer : ElementSerializer<AddNewImContactToGroupResponseMessage> {
        private ResponseMessageTypeSerializer baseSerializer;
        private PersonaSerializer personaSerializer;
        public static AddNewImContactToGroupResponseMessageSerializer Get(string p0, string p1) {
            AddNewImContactToGroupResponseMessageSerializer serializer = SerializerCache.Find<AddNewImContactToGroupResponseMessageSerializer>(p1 + "/" + p0);
            if (serializer == null) {
                serializer = new AddNewImContactToGroupResponseMessageSerializer(p0, p1);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public AddNewImContactToGroupResponseMessageSerializer(string p0, string p1) : base(p0, p1) {
            baseSerializer = ResponseMessageTypeSerializer.Get(null, p1);
        }

        public override void Write(XmlWriter p0, AddNewImContactToGroupResponseMessage p1) {
            if (ElementName != null) {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Write(p0, p1);
            // The persona element is written through PersonaSerializer in the messages namespace,
            // and only when it is not null.
            if (p1.Persona != null) {
                personaSerializer = PersonaSerializer.Get("Persona", "http://schemas.microsoft.com/exchange/services/2006/messages");
                personaSerializer.Write(p0, p1.Persona);
            }
            if (ElementName != null) {
                p0.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Same layout as the previous response: common fields, then an optional Persona child.
    /// </summary>
    internal class AddNewTelUriContactToGroupResponseMessageSerializer : ElementSerializer<AddNewTelUriContactToGroupResponseMessage> {
        private ResponseMessageTypeSerializer baseSerializer;
        private PersonaSerializer personaSerializer;
        public static AddNewTelUriContactToGroupResponseMessageSerializer Get(string p0, string p1) {
            AddNewTelUriContactToGroupResponseMessageSerializer serializer = SerializerCache.Find<AddNewTelUriContactToGroupResponseMessageSerializer>(p1 + "/" + p0);
            if (serializer == null) {
                serializer = new AddNewTelUriContactToGroupResponseMessageSerializer(p0, p1);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public AddNewTelUriContactToGroupResponseMessageSerializer(string p0, string p1) : base(p0, p1) {
            baseSerializer = ResponseMessageTypeSerializer.Get(null, p1);
        }

        public override void Write(XmlWriter p0, AddNewTelUriContactToGroupResponseMessage p1) {
            if (ElementName != null) {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Write(p0, p1);
            if (p1.Persona != null) {
                personaSerializer = PersonaSerializer.Get("Persona", "http://schemas.microsoft.com/exchange/services/2006/messages");
                personaSerializer.Write(p0, p1.Persona);
            }
            if (ElementName != null) {
                p0.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes the group-removal response, which holds only the common response fields.
    /// </summary>
    internal class RemoveImGroupResponseMessageSerializer : ElementSerializer<RemoveImGroupResponseMessage> {
        private ResponseMessageTypeSerializer baseSerializer;
        public static RemoveImGroupResponseMessageSerializer Get(string p0, string p1) {
            RemoveImGroupResponseMessageSerializer serializer = SerializerCache.Find<RemoveImGroupResponseMessageSerializer>(p1 + "/" + p0);
            if (serializer == null) {
                serializer = new RemoveImGroupResponseMessageSerializer(p0, p1);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public RemoveImGroupResponseMessageSerializer(string p0, string p1) : base(p0, p1) {
            baseSerializer = ResponseMessageTypeSerializer.Get(null, p1);
        }

        public override void Write(XmlWriter p0, RemoveImGroupResponseMessage p1) {
            if (ElementName != null) {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // No child follows the base call, so the wrapper, when named, holds just the common
            // response fields.
            baseSerializer.Write(p0, p1);
            if (ElementName != null) {
                p0.WriteEndElement();
            }
        }
    }
}
