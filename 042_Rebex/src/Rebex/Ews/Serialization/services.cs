/*
 * Serializes Exchange Web Services delegate responses, along with the delegate user, user id and
 * permission types inside them. Each serializer comes from a Get that looks it up in
 * SerializerCache by namespace and element name, and creates and registers it when not found. The
 * add-delegate serializer hands its value to BaseDelegateResponseMessageSerializer with a null
 * element name. That serializer writes the common response fields, then a ResponseMessages list
 * whose items each nest a DelegateUser with its UserId and DelegatePermissions. Optional
 * value-type fields are written only when their matching Specified flag is true, so an unset flag
 * leaves the element out instead of writing a default.
 */
namespace Rebex.Ews.Serialization {
using System.Xml;


/// <summary>
/// Derives from the non-generic XmlElementSerializer, so its Write is an ordinary method called
/// directly with a BaseDelegateResponseMessageType, not an override.
/// </summary>
internal class BaseDelegateResponseMessageSerializer : XmlElementSerializer {

    private ResponseMessageSerializer responseMessageSerializer;

    private DelegateUserResponseMessageSerializer delegateUserResponseMessageSerializer;

    /// <summary>
    /// The key is the namespace plus "/" plus the element name. On a miss, the constructor also
    /// resolves the response serializer before the new instance is added to SerializerCache.
    /// </summary>
    public static BaseDelegateResponseMessageSerializer Get(string elementName, string xmlNamespace) {
        BaseDelegateResponseMessageSerializer serializer = SerializerCache.Get<BaseDelegateResponseMessageSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new BaseDelegateResponseMessageSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public BaseDelegateResponseMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        // Resolved with a null element name, so the response fields go inline into whichever
        // element is open.
        this.responseMessageSerializer = ResponseMessageSerializer.Get(null, xmlNamespace);
    }

    /// <summary>
    /// Output order: optional wrapper start, common response fields, a ResponseMessages container
    /// with one child per message, wrapper end.
    /// </summary>
    public void Write(XmlWriter writer, BaseDelegateResponseMessageType value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }
        this.responseMessageSerializer.Write(writer, value);
        // A null array skips the ResponseMessages container, and an empty array writes it empty.
        // Items are written in array order.
        if (value.ResponseMessages != null) {
            writer.WriteStartElement("m", "ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
            DelegateUserResponseMessageType[] messages = value.ResponseMessages;
            for (int i = 0; i < messages.Length; i++) {
                DelegateUserResponseMessageType message = messages[i];
                this.delegateUserResponseMessageSerializer = DelegateUserResponseMessageSerializer.Get("", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.delegateUserResponseMessageSerializer.Write(writer, message);
            }
            writer.WriteEndElement();
        }
        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}

/// <summary>
/// Writes one delegate user response: the response fields, then an optional DelegateUser child in
/// the messages namespace.
/// </summary>
internal class DelegateUserResponseMessageSerializer : XmlElementSerializer<DelegateUserResponseMessageType> {

    private ResponseMessageSerializer responseMessageSerializer;

    private DelegateUserSerializer delegateUserSerializer;

    public static DelegateUserResponseMessageSerializer Get(string elementName, string xmlNamespace) {
        DelegateUserResponseMessageSerializer serializer = SerializerCache.Get<DelegateUserResponseMessageSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new DelegateUserResponseMessageSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public DelegateUserResponseMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        this.responseMessageSerializer = ResponseMessageSerializer.Get(null, xmlNamespace);
    }

    public override void Write(XmlWriter writer, DelegateUserResponseMessageType value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }
        this.responseMessageSerializer.Write(writer, value);
        // A null DelegateUser writes no child, leaving only the response fields.
        if (value.DelegateUser != null) {
            this.delegateUserSerializer = DelegateUserSerializer.Get("DelegateUser", "http://schemas.microsoft.com/exchange/services/2006/messages");
            this.delegateUserSerializer.Write(writer, value.DelegateUser);
        }
        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}

/// <summary>
/// Writes a delegate user as UserId, DelegatePermissions and two optional booleans, in that order.
/// </summary>
internal class DelegateUserSerializer : XmlElementSerializer<DelegateUserType> {

    private UserIdSerializer userIdSerializer;

    private DelegatePermissionsSerializer delegatePermissionsSerializer;

    public static DelegateUserSerializer Get(string elementName, string xmlNamespace) {
        DelegateUserSerializer serializer = SerializerCache.Get<DelegateUserSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new DelegateUserSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public DelegateUserSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
    }

    public override void Write(XmlWriter writer, DelegateUserType value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }
        // UserId and DelegatePermissions are tested for null, while the two booleans rely on
        // Specified flags because a bool value cannot be null.
        if (value.UserId != null) {
            this.userIdSerializer = UserIdSerializer.Get("UserId", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.userIdSerializer.Write(writer, value.UserId);
        }
        if (value.DelegatePermissions != null) {
            this.delegatePermissionsSerializer = DelegatePermissionsSerializer.Get("DelegatePermissions", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.delegatePermissionsSerializer.Write(writer, value.DelegatePermissions);
        }
        // Depends on the Specified flag, not on the value. With
        // ReceiveCopiesOfMeetingMessagesSpecified false nothing is written even when the value is
        // true; with the flag true, a false value is still written.
        if (value.ReceiveCopiesOfMeetingMessagesSpecified) {
            XmlWriterHelper.WriteBoolean(writer, value.ReceiveCopiesOfMeetingMessages, "ReceiveCopiesOfMeetingMessages", "http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteMode.Default);
        }
        if (value.ViewPrivateItemsSpecified) {
            XmlWriterHelper.WriteBoolean(writer, value.ViewPrivateItems, "ViewPrivateItems", "http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteMode.Default);
        }
        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}

/// <summary>
/// Writes a user id as SID, PrimarySmtpAddress, DisplayName, DistinguishedUser and
/// ExternalUserIdentity, in that order.
/// </summary>
internal class UserIdSerializer : XmlElementSerializer<UserIdType> {

    public static UserIdSerializer Get(string elementName, string xmlNamespace) {
        UserIdSerializer serializer = SerializerCache.Get<UserIdSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new UserIdSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public UserIdSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
    }

    public override void Write(XmlWriter writer, UserIdType value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }
        // The string fields go straight to XmlWriterHelper. Only DistinguishedUser, an enum, has a
        // Specified flag that can leave it out.
        XmlWriterHelper.WriteString(writer, value.SID, "SID", "http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteMode.Default);
        XmlWriterHelper.WriteString(writer, value.PrimarySmtpAddress, "PrimarySmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteMode.Default);
        XmlWriterHelper.WriteString(writer, value.DisplayName, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteMode.Default);
        if (value.DistinguishedUserSpecified) {
            XmlWriterHelper.WriteEnum(writer, value.DistinguishedUser, "DistinguishedUser", "http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteMode.Default);
        }
        XmlWriterHelper.WriteString(writer, value.ExternalUserIdentity, "ExternalUserIdentity", "http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteMode.Default);
        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}

/// <summary>
/// Writes up to six folder permission levels in a fixed order: calendar, tasks, inbox, contacts,
/// notes, journal. Each enum is emitted only when its Specified flag is true.
/// </summary>
internal class DelegatePermissionsSerializer : XmlElementSerializer<DelegatePermissionsType> {

    public static DelegatePermissionsSerializer Get(string elementName, string xmlNamespace) {
        DelegatePermissionsSerializer serializer = SerializerCache.Get<DelegatePermissionsSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new DelegatePermissionsSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public DelegatePermissionsSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
    }

    public override void Write(XmlWriter writer, DelegatePermissionsType value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }
        // For example, with only the inbox and notes flags set, the output is
        // InboxFolderPermissionLevel then NotesFolderPermissionLevel, and the other four are left
        // out.
        if (value.CalendarFolderPermissionLevelSpecified) {
            XmlWriterHelper.WriteEnum(writer, value.CalendarFolderPermissionLevel, "CalendarFolderPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteMode.Default);
        }
        if (value.TasksFolderPermissionLevelSpecified) {
            XmlWriterHelper.WriteEnum(writer, value.TasksFolderPermissionLevel, "TasksFolderPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteMode.Default);
        }
        if (value.InboxFolderPermissionLevelSpecified) {
            XmlWriterHelper.WriteEnum(writer, value.InboxFolderPermissionLevel, "InboxFolderPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteMode.Default);
        }
        if (value.ContactsFolderPermissionLevelSpecified) {
            XmlWriterHelper.WriteEnum(writer, value.ContactsFolderPermissionLevel, "ContactsFolderPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteMode.Default);
        }
        if (value.NotesFolderPermissionLevelSpecified) {
            XmlWriterHelper.WriteEnum(writer, value.NotesFolderPermissionLevel, "NotesFolderPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteMode.Default);
        }
        if (value.JournalFolderPermissionLevelSpecified) {
            XmlWriterHelper.WriteEnum(writer, value.JournalFolderPermissionLevel, "JournalFolderPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteMode.Default);
        }
        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}

/// <summary>
/// Writes an add-delegate response by opening its own element and passing the whole value to the
/// base delegate serializer.
/// </summary>
internal class AddDelegateResponseMessageSerializer : XmlElementSerializer<AddDelegateResponseMessageType> {

    private BaseDelegateResponseMessageSerializer baseDelegateResponseMessageSerializer;

    public static AddDelegateResponseMessageSerializer Get(string elementName, string xmlNamespace) {
        AddDelegateResponseMessageSerializer serializer = SerializerCache.Get<AddDelegateResponseMessageSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null) {
            serializer = new AddDelegateResponseMessageSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public AddDelegateResponseMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        // A null element name makes the base serializer write its response fields and
        // ResponseMessages inside this element, without adding a second wrapper.
        this.baseDelegateResponseMessageSerializer = BaseDelegateResponseMessageSerializer.Get(null, xmlNamespace);
    }

    public override void Write(XmlWriter writer, AddDelegateResponseMessageType value) {
        if (this.ElementName != null) {
            writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
        }
        // The AddDelegateResponseMessageType value is passed where a
        // BaseDelegateResponseMessageType is expected, so the base serializer writes all of its
        // content.
        this.baseDelegateResponseMessageSerializer.Write(writer, value);
        if (this.ElementName != null) {
            writer.WriteEndElement();
        }
    }
}
}
