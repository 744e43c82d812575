/*
 * Serializes several Exchange Web Services response and user-configuration types to XML, with each
 * class writing one type through an XmlWriter. Every serializer is obtained through a static Get
 * that looks it up in SerializerCache by namespace and element name, and builds and registers a
 * new one on a miss. A serializer with a non-null ElementName wraps its output in that element.
 * The response-message serializers fetch ResponseMessageSerializer with a null element name, so
 * the shared response fields are written inline inside the outer element, before the type's own
 * children. Child serializers are fetched with fixed element names and namespaces as each optional
 * child is met, and arrays are wrapped in a container element.
 */
namespace Rebex.Ews.Serialization {
using System.Xml;


/// <summary>
/// Writes a user-configuration response: the common response fields first, then an optional
/// UserConfiguration child in the messages namespace.
/// </summary>
internal class GetUserConfigurationResponseMessageSerializer : XmlElementSerializer<GetUserConfigurationResponseMessageType> {

    /// <summary>
    /// Fetched once in the constructor with a null element name, so its Write emits only the
    /// response fields, into the element this serializer has opened.
    /// </summary>
    private ResponseMessageSerializer responseMessageSerializer;

    /// <summary>
    /// Reassigned from the cache on each Write that has a UserConfiguration, so it holds the
    /// serializer fetched last.
    /// </summary>
    private UserConfigurationSerializer userConfigurationSerializer;

    /// <summary>
    /// The lookup key is the namespace, a slash and the element name; for example, Get("Item",
    /// "urn:a") looks up "urn:a/Item". On a miss a new instance is constructed and added to
    /// SerializerCache.
    /// </summary>
    public static GetUserConfigurationResponseMessageSerializer Get(string elementName, string xmlNamespace) {
        GetUserConfigurationResponseMessageSerializer serializer = SerializerCache.Get<GetUserConfigurationResponseMessageSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new GetUserConfigurationResponseMessageSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    /// <summary>
    /// The base response serializer is resolved here, in this serializer's own namespace, because
    /// every Write call needs it.
    /// </summary>
    public GetUserConfigurationResponseMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        this.responseMessageSerializer = ResponseMessageSerializer.Get(null, xmlNamespace);
    }

    /// <summary>
    /// Output order is fixed: optional wrapper start, response fields, UserConfiguration, wrapper
    /// end. With a null ElementName the content goes into whatever element the caller has open.
    /// </summary>
    public override void Write(XmlWriter writer, GetUserConfigurationResponseMessageType value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }
        this.responseMessageSerializer.Write(writer, value);
        // A null UserConfiguration writes no child element at all.
        if (value.UserConfiguration != null) {
            this.userConfigurationSerializer = UserConfigurationSerializer.Get("UserConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages");
            this.userConfigurationSerializer.Write(writer, value.UserConfiguration);
        }
        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}

/// <summary>
/// Writes a user configuration's name, item id, dictionary and two base64 payloads, in that order,
/// each child through its own cached serializer in the types namespace.
/// </summary>
internal class UserConfigurationSerializer : XmlElementSerializer<UserConfigurationType> {

    private UserConfigurationNameSerializer userConfigurationNameSerializer;

    private ItemIdSerializer itemIdSerializer;

    private DictionaryEntrySerializer dictionaryEntrySerializer;

    public static UserConfigurationSerializer Get(string elementName, string xmlNamespace) {
        UserConfigurationSerializer serializer = SerializerCache.Get<UserConfigurationSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new UserConfigurationSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public UserConfigurationSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
    }

    public override void Write(XmlWriter writer, UserConfigurationType value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }
        if (value.UserConfigurationName != null) {
            this.userConfigurationNameSerializer = UserConfigurationNameSerializer.Get("UserConfigurationName", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.userConfigurationNameSerializer.Write(writer, value.UserConfigurationName);
        }
        if (value.ItemId != null) {
            this.itemIdSerializer = ItemIdSerializer.Get("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.itemIdSerializer.Write(writer, value.ItemId);
        }
        // A null Dictionary writes nothing, while an empty array still writes an empty Dictionary
        // element. The wrapper uses the fixed prefix t instead of asking XmlPrefixes.
        if (value.Dictionary != null) {
            writer.WriteStartElement("t", "Dictionary", "http://schemas.microsoft.com/exchange/services/2006/types");
            UserConfigurationDictionaryEntryType[] entries = value.Dictionary;
            for (int i = 0; i < entries.Length; i++) {
                UserConfigurationDictionaryEntryType entry = entries[i];
                // Looked up again for every entry with the same name and namespace, so the field
                // ends up holding the serializer used for the last entry.
                this.dictionaryEntrySerializer = DictionaryEntrySerializer.Get("DictionaryEntry", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.dictionaryEntrySerializer.Write(writer, entry);
            }
            writer.WriteEndElement();
        }
        // XmlData and BinaryData go to the helper with no null check here, unlike the child
        // elements above, so the helper decides what a null payload produces.
        XmlWriterHelper.WriteBase64(writer, value.XmlData, "XmlData", "http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteMode.Default);
        XmlWriterHelper.WriteBase64(writer, value.BinaryData, "BinaryData", "http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteMode.Default);
        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}

/// <summary>
/// Writes one dictionary entry as an optional DictionaryKey and an optional DictionaryValue, both
/// through DictionaryObjectSerializer under different element names.
/// </summary>
internal class DictionaryEntrySerializer : XmlElementSerializer<UserConfigurationDictionaryEntryType> {

    /// <summary>
    /// Shared by key and value: within one Write it is set to the DictionaryKey serializer and then
    /// to the DictionaryValue serializer.
    /// </summary>
    private DictionaryObjectSerializer dictionaryObjectSerializer;

    public static DictionaryEntrySerializer Get(string elementName, string xmlNamespace) {
        DictionaryEntrySerializer serializer = SerializerCache.Get<DictionaryEntrySerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new DictionaryEntrySerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public DictionaryEntrySerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
    }

    public override void Write(XmlWriter writer, UserConfigurationDictionaryEntryType value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }
        // Key and value use separate cache keys because their element names differ: the types
        // namespace plus "/DictionaryKey", against the same namespace plus "/DictionaryValue".
        if (value.DictionaryKey != null) {
            this.dictionaryObjectSerializer = DictionaryObjectSerializer.Get("DictionaryKey", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.dictionaryObjectSerializer.Write(writer, value.DictionaryKey);
        }
        if (value.DictionaryValue != null) {
            // The exact-type comparison means a value is written only when its runtime type is
            // UserConfigurationDictionaryObjectType itself; an instance of a derived type produces
            // no DictionaryValue element.
            if (value.DictionaryValue.GetType() == typeof(UserConfigurationDictionaryObjectType)) {
                this.dictionaryObjectSerializer = DictionaryObjectSerializer.Get("DictionaryValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.dictionaryObjectSerializer.Write(writer, value.DictionaryValue);
            }
        }
        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}

/// <summary>
/// Writes a dictionary object as its Type enum, followed by one Value element per string in Value.
/// </summary>
internal class DictionaryObjectSerializer : XmlElementSerializer<UserConfigurationDictionaryObjectType> {

    public static DictionaryObjectSerializer Get(string elementName, string xmlNamespace) {
        DictionaryObjectSerializer serializer = SerializerCache.Get<DictionaryObjectSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new DictionaryObjectSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public DictionaryObjectSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
    }

    public override void Write(XmlWriter writer, UserConfigurationDictionaryObjectType value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }
        // Type is written on every call, before any Value elements, so a null Value array yields
        // the Type element alone.
        XmlWriterHelper.WriteEnum(writer, value.Type, "Type", "http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteMode.Default);
        if (value.Value != null) {
            string[] items = value.Value;
            // Items are written in array order, each as its own Value element; for example,
            // {"a","b"} gives two Value elements.
            for (int i = 0; i < items.Length; i++) {
                string item = items[i];
                if (item.GetType() == typeof(string)) {
                    XmlWriterHelper.WriteString(writer, item, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteMode.Default);
                }
            }
        }
        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}

/// <summary>
/// Writes a sharing-folder response: the response fields, then an optional SharingFolderId child in
/// the messages namespace.
/// </summary>
internal class GetSharingFolderResponseMessageSerializer : XmlElementSerializer<GetSharingFolderResponseMessageType> {

    private ResponseMessageSerializer responseMessageSerializer;

    private SharingFolderIdSerializer sharingFolderIdSerializer;

    public static GetSharingFolderResponseMessageSerializer Get(string elementName, string xmlNamespace) {
        GetSharingFolderResponseMessageSerializer serializer = SerializerCache.Get<GetSharingFolderResponseMessageSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new GetSharingFolderResponseMessageSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public GetSharingFolderResponseMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        // A null element name makes the response fields be written inline inside this serializer's
        // element.
        this.responseMessageSerializer = ResponseMessageSerializer.Get(null, xmlNamespace);
    }

    public override void Write(XmlWriter writer, GetSharingFolderResponseMessageType value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }
        this.responseMessageSerializer.Write(writer, value);
        if (value.SharingFolderId != null) {
            this.sharingFolderIdSerializer = SharingFolderIdSerializer.Get("SharingFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
            this.sharingFolderIdSerializer.Write(writer, value.SharingFolderId);
        }
        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}

/// <summary>
/// Writes only the common response fields, optionally wrapped in ElementName, because the type adds
/// no children of its own.
/// </summary>
internal class EmptyResponseMessageSerializer : XmlElementSerializer<EmptyResponseMessageType> {

    private ResponseMessageSerializer responseMessageSerializer;

    public static EmptyResponseMessageSerializer Get(string elementName, string xmlNamespace) {
        EmptyResponseMessageSerializer serializer = SerializerCache.Get<EmptyResponseMessageSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new EmptyResponseMessageSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public EmptyResponseMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        this.responseMessageSerializer = ResponseMessageSerializer.Get(null, xmlNamespace);
    }

    public override void Write(XmlWriter writer, EmptyResponseMessageType value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }
        this.responseMessageSerializer.Write(writer, value);
        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}

/// <summary>
/// Writes a sharing-metadata response: the response fields, then two optional arrays. Each array
/// sits in a container with the fixed prefix m in the messages namespace, while its items use the
/// types namespace.
/// </summary>
internal class GetSharingMetadataResponseMessageSerializer : XmlElementSerializer<GetSharingMetadataResponseMessageType> {

    private ResponseMessageSerializer responseMessageSerializer;

    private EncryptedSharedFolderDataSerializer encryptedSharedFolderDataSerializer;

    private InvalidRecipientSerializer invalidRecipientSerializer;

    public static GetSharingMetadataResponseMessageSerializer Get(string elementName, string xmlNamespace) {
        GetSharingMetadataResponseMessageSerializer serializer = SerializerCache.Get<GetSharingMetadataResponseMessageSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new GetSharingMetadataResponseMessageSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public GetSharingMetadataResponseMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        this.responseMessageSerializer = ResponseMessageSerializer.Get(null, xmlNamespace);
    }

    public override void Write(XmlWriter writer, GetSharingMetadataResponseMessageType value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }
        this.responseMessageSerializer.Write(writer, value);
        // A null collection skips the container; an empty array writes an empty
        // EncryptedSharedFolderDataCollection element.
        if (value.EncryptedSharedFolderDataCollection != null) {
            writer.WriteStartElement("m", "EncryptedSharedFolderDataCollection", "http://schemas.microsoft.com/exchange/services/2006/messages");
            EncryptedSharedFolderDataType[] folderData = value.EncryptedSharedFolderDataCollection;
            for (int i = 0; i < folderData.Length; i++) {
                EncryptedSharedFolderDataType data = folderData[i];
                this.encryptedSharedFolderDataSerializer = EncryptedSharedFolderDataSerializer.Get("EncryptedSharedFolderData", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.encryptedSharedFolderDataSerializer.Write(writer, data);
            }
            writer.WriteEndElement();
        }
        // InvalidRecipients comes after the folder data collection, so its container is the second
        // one in the output.
        if (value.InvalidRecipients != null) {
            writer.WriteStartElement("m", "InvalidRecipients", "http://schemas.microsoft.com/exchange/services/2006/messages");
            InvalidRecipientType[] recipients = value.InvalidRecipients;
            for (int i = 0; i < recipients.Length; i++) {
                InvalidRecipientType recipient = recipients[i];
                this.invalidRecipientSerializer = InvalidRecipientSerializer.Get("InvalidRecipient", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.invalidRecipientSerializer.Write(writer, recipient);
            }
            writer.WriteEndElement();
        }
        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}

internal class EncryptedSharedFolderDataSerializer : XmlElementSerializer<EncryptedSharedFolderDataType> {

    public static EncryptedSharedFolderDataSerializer Get(string elementName, string xmlNamespace) {
        EncryptedSharedFolderDataSerializer serializer = SerializerCache.Get<EncryptedSharedFolderDataSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new EncryptedSharedFolderDataSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public EncryptedSharedFolderDataSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
    }

    public override void Write(XmlWriter writer, EncryptedSharedFolderDataType value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }
        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}

/// <summary>
/// Writes an invalid recipient as SmtpAddress, ResponseCode and MessageText, all passed to
/// XmlWriterHelper without null checks, so the helper decides what a null string produces.
/// </summary>
internal class InvalidRecipientSerializer : XmlElementSerializer<InvalidRecipientType> {

    public static InvalidRecipientSerializer Get(string elementName, string xmlNamespace) {
        InvalidRecipientSerializer serializer = SerializerCache.Get<InvalidRecipientSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new InvalidRecipientSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public InvalidRecipientSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
    }

    public override void Write(XmlWriter writer, InvalidRecipientType value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }
        XmlWriterHelper.WriteString(writer, value.SmtpAddress, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteMode.Default);
        XmlWriterHelper.WriteEnum(writer, value.ResponseCode, "ResponseCode", "http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteMode.Default);
        XmlWriterHelper.WriteString(writer, value.MessageText, "MessageText", "http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteMode.Default);
        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}
}
