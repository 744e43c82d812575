/*
 * Turns request objects into XML elements through an XmlWriter, with one writer class per request
 * type. Each writer is reached through its static Get, which asks WriterCache for an instance
 * under the key namespace + "/" + element name and builds and adds one on a miss. Each constructor
 * fetches a base writer with a null element name, and Write calls it first, so the shared fields
 * come before the request's own children. Write then emits children in a fixed order: nested
 * objects go to other cached writers, scalars go to ValueWriter, and lists get a wrapper element.
 * The delegate writers add a middle layer, BaseDelegateRequestWriter, which writes base fields and
 * then Mailbox ahead of their own children.
 */
using Rebex;
using Rebex.Net;
using System;
using System.Xml;

namespace Rebex.Exchange
{
    /// <summary>
    /// Writes a FindMessageTrackingReportRequestType. After the base fields come Scope, Domain, the
    /// sender and recipient addresses, Subject, the time window, MessageId,
    /// FederatedDeliveryMailbox, DiagnosticsLevel, ServerHint and Properties. Output order is the
    /// call order, so moving a call moves its element.
    /// </summary>
    internal class FindMessageTrackingReportRequestWriter : XmlElementWriter<FindMessageTrackingReportRequestType>
    {
        /// <summary>
        /// Fetched once in the constructor and reused on every Write of this instance. Because Get
        /// hands out cached instances, every caller of this writer shares it.
        /// </summary>
        private BaseRequestWriter baseWriter;
        /// <summary>
        /// Holds whichever address writer was fetched last. Every branch fetches again by element
        /// name before writing, so nothing from an earlier branch or an earlier call is relied
        /// upon. The instance is shared through WriterCache, so this field is simply overwritten
        /// each time.
        /// </summary>
        private EmailAddressWriter emailAddressWriter;
        /// <summary>
        /// Same pattern for the per-item writer in the Properties loop. It is re-fetched from the
        /// cache on every iteration.
        /// </summary>
        private TrackingPropertyWriter trackingPropertyWriter;
        /// <summary>
        /// The base writer is fetched with a null element name. For writers that follow the
        /// ElementName test used throughout here, a null name opens no element, so the base output
        /// sits directly inside this writer's element.
        /// </summary>
        public FindMessageTrackingReportRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { baseWriter = BaseRequestWriter.Get(null, xmlNamespace); }
        /// <summary>
        /// Returns a writer per namespace and element name. Get("Foo", "urn:a") looks up
        /// "urn:a/Foo". A null elementName gives "urn:a/", because string concatenation treats null
        /// as empty. On a miss it builds a new writer and passes it to WriterCache.Add, which is
        /// why the helper fields above can belong to an object other callers also hold.
        /// </summary>
        public static new FindMessageTrackingReportRequestWriter Get(string elementName, string xmlNamespace) { FindMessageTrackingReportRequestWriter instance = WriterCache.Find<FindMessageTrackingReportRequestWriter>(xmlNamespace + "/" + elementName); if (instance == null) { instance = new FindMessageTrackingReportRequestWriter(elementName, xmlNamespace); WriterCache.Add(instance); }return instance; }
        /// <summary>
        /// Every start element issued here is matched by an end element in the same branch. The
        /// XmlWriter is therefore left at the nesting depth it had on entry.
        /// </summary>
        public override void Write(XmlWriter writer, FindMessageTrackingReportRequestType request)
        {
            // The outer element is opened only when this writer was obtained with a name; its
            // prefix comes from NamespacePrefixes for XmlNamespace. With a null name, the children
            // go straight into whatever element the caller has open. The base fields are written
            // before anything specific to this request.
            if (ElementName!=null) { writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace); } baseWriter.Write(writer, request);
            // Scope and Domain are handed to ValueWriter in Optional mode with no presence check
            // here. Whether an unset value yields an element is decided inside ValueWriter.
            ValueWriter.WriteValue(writer, request.Scope, "Scope", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Optional);
            ValueWriter.WriteValue(writer, request.Domain, "Domain", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Optional);
            // Each address is written only when non-null, through the same writer type under a
            // different element name. Example: with Sender and Recipient set and PurportedSender
            // null, the output holds a Sender element followed directly by a Recipient element.
            if (request.Sender!=null) { emailAddressWriter = EmailAddressWriter.Get("Sender", "http://schemas.microsoft.com/exchange/services/2006/messages"); emailAddressWriter.Write(writer, request.Sender); } if (request.PurportedSender!=null) { emailAddressWriter = EmailAddressWriter.Get("PurportedSender", "http://schemas.microsoft.com/exchange/services/2006/messages"); emailAddressWriter.Write(writer, request.PurportedSender); } if (request.Recipient!=null) { emailAddressWriter = EmailAddressWriter.Get("Recipient", "http://schemas.microsoft.com/exchange/services/2006/messages"); emailAddressWriter.Write(writer, request.Recipient); }
            ValueWriter.WriteValue(writer, request.Subject, "Subject", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Optional);
            // StartDateTime and EndDateTime are value fields with companion Specified flags. An
            // element appears only when its flag is true, so an unflagged default date produces
            // nothing. The flags are independent, so either end of the window can be sent alone.
            if (request.StartDateTimeSpecified) { ValueWriter.WriteValue(writer, request.StartDateTime, "StartDateTime", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Optional); } if (request.EndDateTimeSpecified) { ValueWriter.WriteValue(writer, request.EndDateTime, "EndDateTime", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Optional); }
            // MessageId, like Subject above, is passed in Optional mode without a null check here.
            ValueWriter.WriteValue(writer, request.MessageId, "MessageId", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Optional);
            // Reuses the address writer type under the FederatedDeliveryMailbox name, only for a
            // non-null value.
            if (request.FederatedDeliveryMailbox!=null) { emailAddressWriter = EmailAddressWriter.Get("FederatedDeliveryMailbox", "http://schemas.microsoft.com/exchange/services/2006/messages"); emailAddressWriter.Write(writer, request.FederatedDeliveryMailbox); }
            // DiagnosticsLevel and ServerHint follow, both in Optional mode with no check here.
            ValueWriter.WriteValue(writer, request.DiagnosticsLevel, "DiagnosticsLevel", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Optional);
            ValueWriter.WriteValue(writer, request.ServerHint, "ServerHint", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Optional);
            // A null Properties array writes nothing. A non-null one always writes the
            // m:Properties wrapper in the messages namespace, so an empty array yields an empty
            // wrapper. Each item is written in the types namespace under the element name
            // TrackingPropertyType. Example: two properties give a wrapper with two such children,
            // in array order.
            if (request.Properties!=null) { writer.WriteStartElement("m","Properties", "http://schemas.microsoft.com/exchange/services/2006/messages"); foreach (TrackingPropertyType property in request.Properties) { trackingPropertyWriter = TrackingPropertyWriter.Get("TrackingPropertyType", "http://schemas.microsoft.com/exchange/services/2006/types"); trackingPropertyWriter.Write(writer, property); } writer.WriteEndElement(); }
            // Closes the outer element; the same ElementName test as the opening keeps the start
            // and end paired.
            if (ElementName!=null) { writer.WriteEndElement(); }
        }
    }
    /// <summary>
    /// Writes a GetServiceConfigurationRequestType: base fields, then ActingAs, the
    /// RequestedConfiguration list and ConfigurationRequestDetails, in that order.
    /// </summary>
    internal class GetServiceConfigurationRequestWriter : XmlElementWriter<GetServiceConfigurationRequestType>
    {
        private BaseRequestWriter baseWriter;
        private EmailAddressWriter emailAddressWriter;
        /// <summary>
        /// Cached writer for the details object, fetched fresh each time it is used.
        /// </summary>
        private ConfigurationRequestDetailsWriter configurationDetailsWriter;
        public GetServiceConfigurationRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { baseWriter = BaseRequestWriter.Get(null, xmlNamespace); }
        public static new GetServiceConfigurationRequestWriter Get(string elementName, string xmlNamespace) { GetServiceConfigurationRequestWriter instance = WriterCache.Find<GetServiceConfigurationRequestWriter>(xmlNamespace + "/" + elementName); if (instance == null) { instance = new GetServiceConfigurationRequestWriter(elementName, xmlNamespace); WriterCache.Add(instance); }return instance; }
        public override void Write(XmlWriter writer, GetServiceConfigurationRequestType request)
        {
            if (ElementName!=null) { writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace); } baseWriter.Write(writer, request);
            // ActingAs is an address object, written through EmailAddressWriter only when
            // non-null.
            if (request.ActingAs!=null) { emailAddressWriter = EmailAddressWriter.Get("ActingAs", "http://schemas.microsoft.com/exchange/services/2006/messages"); emailAddressWriter.Write(writer, request.ActingAs); }
            // Entries of RequestedConfiguration are plain values rather than objects, so each goes
            // through ValueWriter as a ConfigurationName element in the messages namespace. A null
            // list writes no wrapper, and an empty list writes an empty m:RequestedConfiguration.
            // Example: two entries give two ConfigurationName children in list order.
            if (request.RequestedConfiguration!=null) { writer.WriteStartElement("m","RequestedConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages"); foreach (ServiceConfigurationType configuration in request.RequestedConfiguration) { ValueWriter.WriteValue(writer, configuration, "ConfigurationName", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Optional); } writer.WriteEndElement(); }
            // Details are delegated to their own writer under the ConfigurationRequestDetails name
            // and skipped when null.
            if (request.ConfigurationRequestDetails!=null) { configurationDetailsWriter = ConfigurationRequestDetailsWriter.Get("ConfigurationRequestDetails", "http://schemas.microsoft.com/exchange/services/2006/messages"); configurationDetailsWriter.Write(writer, request.ConfigurationRequestDetails); }
            if (ElementName!=null) { writer.WriteEndElement(); }
        }
    }
    /// <summary>
    /// Writes base fields followed by an optional list of reminder actions.
    /// </summary>
    internal class PerformReminderActionRequestWriter : XmlElementWriter<PerformReminderActionRequestType>
    {
        private BaseRequestWriter baseWriter;
        private ReminderItemActionWriter reminderActionWriter;
        public PerformReminderActionRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { baseWriter = BaseRequestWriter.Get(null, xmlNamespace); }
        public static new PerformReminderActionRequestWriter Get(string elementName, string xmlNamespace) { PerformReminderActionRequestWriter instance = WriterCache.Find<PerformReminderActionRequestWriter>(xmlNamespace + "/" + elementName); if (instance == null) { instance = new PerformReminderActionRequestWriter(elementName, xmlNamespace); WriterCache.Add(instance); }return instance; }
        public override void Write(XmlWriter writer, PerformReminderActionRequestType request)
        {
            if (ElementName!=null) { writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace); } baseWriter.Write(writer, request);
            // The m:ReminderItemActions wrapper is written whenever the array is non-null, even if
            // empty. Each action becomes a ReminderItemAction element in the types namespace, in
            // array order.
            if (request.ReminderItemActions!=null) { writer.WriteStartElement("m","ReminderItemActions", "http://schemas.microsoft.com/exchange/services/2006/messages"); foreach (ReminderItemActionType action in request.ReminderItemActions) { reminderActionWriter = ReminderItemActionWriter.Get("ReminderItemAction", "http://schemas.microsoft.com/exchange/services/2006/types"); reminderActionWriter.Write(writer, action); } writer.WriteEndElement(); }
            if (ElementName!=null) { writer.WriteEndElement(); }
        }
    }
    /// <summary>
    /// Writes base fields plus four scalar fields, each gated by its own Specified flag; it needs
    /// no helper writers beyond the base.
    /// </summary>
    internal class GetRemindersRequestWriter : XmlElementWriter<GetRemindersRequestType>
    {
        private BaseRequestWriter baseWriter;
        public GetRemindersRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { baseWriter = BaseRequestWriter.Get(null, xmlNamespace); }
        public static new GetRemindersRequestWriter Get(string elementName, string xmlNamespace) { GetRemindersRequestWriter instance = WriterCache.Find<GetRemindersRequestWriter>(xmlNamespace + "/" + elementName); if (instance == null) { instance = new GetRemindersRequestWriter(elementName, xmlNamespace); WriterCache.Add(instance); }return instance; }
        public override void Write(XmlWriter writer, GetRemindersRequestType request)
        {
            if (ElementName!=null) { writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace); } baseWriter.Write(writer, request);
            // BeginTime, EndTime, MaxItems and ReminderType appear only when their matching
            // Specified flag is true, and in that order. Example: with only MaxItemsSpecified
            // true, MaxItems is the sole child after the base fields. A MaxItems of 0 is still
            // written when flagged, because the test looks at the flag, not the value.
            if (request.BeginTimeSpecified) { ValueWriter.WriteValue(writer, request.BeginTime, "BeginTime", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Optional); } if (request.EndTimeSpecified) { ValueWriter.WriteValue(writer, request.EndTime, "EndTime", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Optional); } if (request.MaxItemsSpecified) { ValueWriter.WriteValue(writer, request.MaxItems, "MaxItems", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Optional); } if (request.ReminderTypeSpecified) { ValueWriter.WriteValue(writer, request.ReminderType, "ReminderType", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Optional); }
            if (ElementName!=null) { writer.WriteEndElement(); }
        }
    }
    /// <summary>
    /// Writes base fields and an optional RoomList address.
    /// </summary>
    internal class GetRoomsRequestWriter : XmlElementWriter<GetRoomsRequestType>
    {
        private BaseRequestWriter baseWriter;
        private EmailAddressWriter emailAddressWriter;
        public GetRoomsRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { baseWriter = BaseRequestWriter.Get(null, xmlNamespace); }
        public static new GetRoomsRequestWriter Get(string elementName, string xmlNamespace) { GetRoomsRequestWriter instance = WriterCache.Find<GetRoomsRequestWriter>(xmlNamespace + "/" + elementName); if (instance == null) { instance = new GetRoomsRequestWriter(elementName, xmlNamespace); WriterCache.Add(instance); }return instance; }
        public override void Write(XmlWriter writer, GetRoomsRequestType request)
        {
            if (ElementName!=null) { writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace); } baseWriter.Write(writer, request);
            // RoomList is an address object. When it is null the element holds only the base
            // fields.
            if (request.RoomList!=null) { emailAddressWriter = EmailAddressWriter.Get("RoomList", "http://schemas.microsoft.com/exchange/services/2006/messages"); emailAddressWriter.Write(writer, request.RoomList); }
            if (ElementName!=null) { writer.WriteEndElement(); }
        }
    }
    /// <summary>
    /// Has no fields of its own: the output is the optional wrapper around whatever
    /// BaseRequestWriter emits. With a null element name, Write only forwards to the base writer.
    /// </summary>
    internal class GetRoomListsRequestWriter : XmlElementWriter<GetRoomListsRequestType>
    {
        private BaseRequestWriter baseWriter;
        public GetRoomListsRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { baseWriter = BaseRequestWriter.Get(null, xmlNamespace); }
        public static new GetRoomListsRequestWriter Get(string elementName, string xmlNamespace) { GetRoomListsRequestWriter instance = WriterCache.Find<GetRoomListsRequestWriter>(xmlNamespace + "/" + elementName); if (instance == null) { instance = new GetRoomListsRequestWriter(elementName, xmlNamespace); WriterCache.Add(instance); }return instance; }
        public override void Write(XmlWriter writer, GetRoomListsRequestType request)
        {
            if (ElementName!=null) { writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace); } baseWriter.Write(writer, request);
            if (ElementName!=null) { writer.WriteEndElement(); }
        }
    }
    /// <summary>
    /// Writes base fields and one optional address.
    /// </summary>
    internal class UnpinTeamMailboxRequestWriter : XmlElementWriter<UnpinTeamMailboxRequestType>
    {
        private BaseRequestWriter baseWriter;
        private EmailAddressWriter emailAddressWriter;
        public UnpinTeamMailboxRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { baseWriter = BaseRequestWriter.Get(null, xmlNamespace); }
        public static new UnpinTeamMailboxRequestWriter Get(string elementName, string xmlNamespace) { UnpinTeamMailboxRequestWriter instance = WriterCache.Find<UnpinTeamMailboxRequestWriter>(xmlNamespace + "/" + elementName); if (instance == null) { instance = new UnpinTeamMailboxRequestWriter(elementName, xmlNamespace); WriterCache.Add(instance); }return instance; }
        public override void Write(XmlWriter writer, UnpinTeamMailboxRequestType request)
        {
            if (ElementName!=null) { writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace); } baseWriter.Write(writer, request);
            // The only request-specific child; a null EmailAddress leaves just the base fields.
            if (request.EmailAddress!=null) { emailAddressWriter = EmailAddressWriter.Get("EmailAddress", "http://schemas.microsoft.com/exchange/services/2006/messages"); emailAddressWriter.Write(writer, request.EmailAddress); }
            if (ElementName!=null) { writer.WriteEndElement(); }
        }
    }
    /// <summary>
    /// Writes base fields, then EmailAddress, the site URL and State, in that order.
    /// </summary>
    internal class SetTeamMailboxRequestWriter : XmlElementWriter<SetTeamMailboxRequestType>
    {
        private BaseRequestWriter baseWriter;
        private EmailAddressWriter emailAddressWriter;
        public SetTeamMailboxRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { baseWriter = BaseRequestWriter.Get(null, xmlNamespace); }
        public static new SetTeamMailboxRequestWriter Get(string elementName, string xmlNamespace) { SetTeamMailboxRequestWriter instance = WriterCache.Find<SetTeamMailboxRequestWriter>(xmlNamespace + "/" + elementName); if (instance == null) { instance = new SetTeamMailboxRequestWriter(elementName, xmlNamespace); WriterCache.Add(instance); }return instance; }
        public override void Write(XmlWriter writer, SetTeamMailboxRequestType request)
        {
            if (ElementName!=null) { writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace); } baseWriter.Write(writer, request);
            // The address is written only when non-null. The two scalar fields after it go to
            // ValueWriter in Optional mode with no check here.
            if (request.EmailAddress!=null) { emailAddressWriter = EmailAddressWriter.Get("EmailAddress", "http://schemas.microsoft.com/exchange/services/2006/messages"); emailAddressWriter.Write(writer, request.EmailAddress); }
            ValueWriter.WriteValue(writer, request.SharePointSiteUrl, "SharePointSiteUrl", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Optional);
            ValueWriter.WriteValue(writer, request.State, "State", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Optional);
            if (ElementName!=null) { writer.WriteEndElement(); }
        }
    }
    /// <summary>
    /// Writes base fields and a whole configuration object.
    /// </summary>
    internal class CreateUserConfigurationRequestWriter : XmlElementWriter<CreateUserConfigurationRequestType>
    {
        private BaseRequestWriter baseWriter;
        private UserConfigurationWriter userConfigurationWriter;
        public CreateUserConfigurationRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { baseWriter = BaseRequestWriter.Get(null, xmlNamespace); }
        public static new CreateUserConfigurationRequestWriter Get(string elementName, string xmlNamespace) { CreateUserConfigurationRequestWriter instance = WriterCache.Find<CreateUserConfigurationRequestWriter>(xmlNamespace + "/" + elementName); if (instance == null) { instance = new CreateUserConfigurationRequestWriter(elementName, xmlNamespace); WriterCache.Add(instance); }return instance; }
        public override void Write(XmlWriter writer, CreateUserConfigurationRequestType request)
        {
            if (ElementName!=null) { writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace); } baseWriter.Write(writer, request);
            // The configuration object is delegated to UserConfigurationWriter under the
            // UserConfiguration name. A null value means no child beyond the base fields.
            if (request.UserConfiguration!=null) { userConfigurationWriter = UserConfigurationWriter.Get("UserConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages"); userConfigurationWriter.Write(writer, request.UserConfiguration); }
            if (ElementName!=null) { writer.WriteEndElement(); }
        }
    }
    /// <summary>
    /// Writes base fields, the configuration's name object and a properties value.
    /// </summary>
    internal class GetUserConfigurationRequestWriter : XmlElementWriter<GetUserConfigurationRequestType>
    {
        private BaseRequestWriter baseWriter;
        private UserConfigurationNameWriter userConfigurationNameWriter;
        public GetUserConfigurationRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { baseWriter = BaseRequestWriter.Get(null, xmlNamespace); }
        public static new GetUserConfigurationRequestWriter Get(string elementName, string xmlNamespace) { GetUserConfigurationRequestWriter instance = WriterCache.Find<GetUserConfigurationRequestWriter>(xmlNamespace + "/" + elementName); if (instance == null) { instance = new GetUserConfigurationRequestWriter(elementName, xmlNamespace); WriterCache.Add(instance); }return instance; }
        public override void Write(XmlWriter writer, GetUserConfigurationRequestType request)
        {
            if (ElementName!=null) { writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace); } baseWriter.Write(writer, request);
            // The name object goes through its own writer and is skipped when null.
            if (request.UserConfigurationName!=null) { userConfigurationNameWriter = UserConfigurationNameWriter.Get("UserConfigurationName", "http://schemas.microsoft.com/exchange/services/2006/messages"); userConfigurationNameWriter.Write(writer, request.UserConfigurationName); }
            // UserConfigurationProperties is handed to ValueWriter in Optional mode with no
            // Specified flag, unlike the flagged value fields elsewhere.
            ValueWriter.WriteValue(writer, request.UserConfigurationProperties, "UserConfigurationProperties", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Optional);
            if (ElementName!=null) { writer.WriteEndElement(); }
        }
    }
    /// <summary>
    /// Writes base fields and the configuration's name object.
    /// </summary>
    internal class DeleteUserConfigurationRequestWriter : XmlElementWriter<DeleteUserConfigurationRequestType>
    {
        private BaseRequestWriter baseWriter;
        private UserConfigurationNameWriter userConfigurationNameWriter;
        public DeleteUserConfigurationRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { baseWriter = BaseRequestWriter.Get(null, xmlNamespace); }
        public static new DeleteUserConfigurationRequestWriter Get(string elementName, string xmlNamespace) { DeleteUserConfigurationRequestWriter instance = WriterCache.Find<DeleteUserConfigurationRequestWriter>(xmlNamespace + "/" + elementName); if (instance == null) { instance = new DeleteUserConfigurationRequestWriter(elementName, xmlNamespace); WriterCache.Add(instance); }return instance; }
        public override void Write(XmlWriter writer, DeleteUserConfigurationRequestType request)
        {
            if (ElementName!=null) { writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace); } baseWriter.Write(writer, request);
            // The same name element as the get request, but without the properties field that
            // follows it there.
            if (request.UserConfigurationName!=null) { userConfigurationNameWriter = UserConfigurationNameWriter.Get("UserConfigurationName", "http://schemas.microsoft.com/exchange/services/2006/messages"); userConfigurationNameWriter.Write(writer, request.UserConfigurationName); }
            if (ElementName!=null) { writer.WriteEndElement(); }
        }
    }
    /// <summary>
    /// Writes base fields and a whole configuration object.
    /// </summary>
    internal class UpdateUserConfigurationRequestWriter : XmlElementWriter<UpdateUserConfigurationRequestType>
    {
        private BaseRequestWriter baseWriter;
        private UserConfigurationWriter userConfigurationWriter;
        public UpdateUserConfigurationRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { baseWriter = BaseRequestWriter.Get(null, xmlNamespace); }
        public static new UpdateUserConfigurationRequestWriter Get(string elementName, string xmlNamespace) { UpdateUserConfigurationRequestWriter instance = WriterCache.Find<UpdateUserConfigurationRequestWriter>(xmlNamespace + "/" + elementName); if (instance == null) { instance = new UpdateUserConfigurationRequestWriter(elementName, xmlNamespace); WriterCache.Add(instance); }return instance; }
        public override void Write(XmlWriter writer, UpdateUserConfigurationRequestType request)
        {
            if (ElementName!=null) { writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace); } baseWriter.Write(writer, request);
            // Same shape as the create writer: both pass the full configuration object under the
            // UserConfiguration name.
            if (request.UserConfiguration!=null) { userConfigurationWriter = UserConfigurationWriter.Get("UserConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages"); userConfigurationWriter.Write(writer, request.UserConfiguration); }
            if (ElementName!=null) { writer.WriteEndElement(); }
        }
    }
    /// <summary>
    /// Writes base fields plus three scalars.
    /// </summary>
    internal class GetSharingFolderRequestWriter : XmlElementWriter<GetSharingFolderRequestType>
    {
        private BaseRequestWriter baseWriter;
        public GetSharingFolderRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { baseWriter = BaseRequestWriter.Get(null, xmlNamespace); }
        public static new GetSharingFolderRequestWriter Get(string elementName, string xmlNamespace) { GetSharingFolderRequestWriter instance = WriterCache.Find<GetSharingFolderRequestWriter>(xmlNamespace + "/" + elementName); if (instance == null) { instance = new GetSharingFolderRequestWriter(elementName, xmlNamespace); WriterCache.Add(instance); }return instance; }
        public override void Write(XmlWriter writer, GetSharingFolderRequestType request)
        {
            if (ElementName!=null) { writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace); } baseWriter.Write(writer, request);
            ValueWriter.WriteValue(writer, request.SmtpAddress, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Optional);
            // SmtpAddress and SharedFolderId around this line are passed unchecked in Optional
            // mode. DataType, between them, is written only when DataTypeSpecified is true.
            if (request.DataTypeSpecified) { ValueWriter.WriteValue(writer, request.DataType, "DataType", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Optional); }
            ValueWriter.WriteValue(writer, request.SharedFolderId, "SharedFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Optional);
            if (ElementName!=null) { writer.WriteEndElement(); }
        }
    }
    /// <summary>
    /// Writes base fields and the folder to refresh.
    /// </summary>
    internal class RefreshSharingFolderRequestWriter : XmlElementWriter<RefreshSharingFolderRequestType>
    {
        private BaseRequestWriter baseWriter;
        private FolderIdWriter folderIdWriter;
        public RefreshSharingFolderRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { baseWriter = BaseRequestWriter.Get(null, xmlNamespace); }
        public static new RefreshSharingFolderRequestWriter Get(string elementName, string xmlNamespace) { RefreshSharingFolderRequestWriter instance = WriterCache.Find<RefreshSharingFolderRequestWriter>(xmlNamespace + "/" + elementName); if (instance == null) { instance = new RefreshSharingFolderRequestWriter(elementName, xmlNamespace); WriterCache.Add(instance); }return instance; }
        public override void Write(XmlWriter writer, RefreshSharingFolderRequestType request)
        {
            if (ElementName!=null) { writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace); } baseWriter.Write(writer, request);
            // The folder id goes through FolderIdWriter under the SharingFolderId name in the
            // messages namespace, only when non-null.
            if (request.SharingFolderId!=null) { folderIdWriter = FolderIdWriter.Get("SharingFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages"); folderIdWriter.Write(writer, request.SharingFolderId); }
            if (ElementName!=null) { writer.WriteEndElement(); }
        }
    }
    /// <summary>
    /// Writes base fields, the folder to share, the sender address and a list of recipient
    /// addresses, in that order.
    /// </summary>
    internal class GetSharingMetadataRequestWriter : XmlElementWriter<GetSharingMetadataRequestType>
    {
        private BaseRequestWriter baseWriter;
        private FolderIdWriter folderIdWriter;
        public GetSharingMetadataRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { baseWriter = BaseRequestWriter.Get(null, xmlNamespace); }
        public static new GetSharingMetadataRequestWriter Get(string elementName, string xmlNamespace) { GetSharingMetadataRequestWriter instance = WriterCache.Find<GetSharingMetadataRequestWriter>(xmlNamespace + "/" + elementName); if (instance == null) { instance = new GetSharingMetadataRequestWriter(elementName, xmlNamespace); WriterCache.Add(instance); }return instance; }
        public override void Write(XmlWriter writer, GetSharingMetadataRequestType request)
        {
            if (ElementName!=null) { writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace); } baseWriter.Write(writer, request);
            // Uses the same FolderIdWriter type as the refresh request, here under the
            // IdOfFolderToShare name.
            if (request.IdOfFolderToShare!=null) { folderIdWriter = FolderIdWriter.Get("IdOfFolderToShare", "http://schemas.microsoft.com/exchange/services/2006/messages"); folderIdWriter.Write(writer, request.IdOfFolderToShare); }
            ValueWriter.WriteValue(writer, request.SenderSmtpAddress, "SenderSmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Optional);
            // Recipients are plain strings. Each becomes an SmtpAddress element in the types
            // namespace inside an m:Recipients wrapper in the messages namespace. A null array
            // writes no wrapper and an empty one writes an empty wrapper. Example: two addresses
            // give two SmtpAddress children in array order.
            if (request.Recipients!=null) { writer.WriteStartElement("m","Recipients", "http://schemas.microsoft.com/exchange/services/2006/messages"); foreach (String recipient in request.Recipients) { ValueWriter.WriteValue(writer, recipient, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", ValueWriteMode.Optional); } writer.WriteEndElement(); }
            if (ElementName!=null) { writer.WriteEndElement(); }
        }
    }
    /// <summary>
    /// Middle layer for the delegate requests. It derives from the non-generic XmlElementWriter and
    /// exposes a plain Write that takes any BaseDelegateRequestType. The four delegate writers
    /// below fetch it with a null element name and call it first, so their output starts with the
    /// base fields and then Mailbox.
    /// </summary>
    internal class BaseDelegateRequestWriter : XmlElementWriter
    {
        private BaseRequestWriter baseWriter;
        private EmailAddressWriter emailAddressWriter;
        /// <summary>
        /// Chains to BaseRequestWriter with a null name as well. A delegate request thus passes
        /// through three writers: its own, this one, and the base request writer.
        /// </summary>
        public BaseDelegateRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { baseWriter = BaseRequestWriter.Get(null, xmlNamespace); }
        public static new BaseDelegateRequestWriter Get(string elementName, string xmlNamespace) { BaseDelegateRequestWriter instance = WriterCache.Find<BaseDelegateRequestWriter>(xmlNamespace + "/" + elementName); if (instance == null) { instance = new BaseDelegateRequestWriter(elementName, xmlNamespace); WriterCache.Add(instance); }return instance; }
        /// <summary>
        /// This Write is not an override, so it is reached through a BaseDelegateRequestWriter
        /// reference, as the delegate writers do through their baseWriter field.
        /// </summary>
        public void Write(XmlWriter writer, BaseDelegateRequestType request)
        {
            if (ElementName!=null) { writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace); } baseWriter.Write(writer, request);
            // Mailbox is the only field added at this level. It is written after the base fields
            // and only when non-null.
            if (request.Mailbox!=null) { emailAddressWriter = EmailAddressWriter.Get("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/messages"); emailAddressWriter.Write(writer, request.Mailbox); }
            if (ElementName!=null) { writer.WriteEndElement(); }
        }
    }
    /// <summary>
    /// Writes delegate base fields, the delegate users and an optional flag.
    /// </summary>
    internal class AddDelegateRequestWriter : XmlElementWriter<AddDelegateRequestType>
    {
        /// <summary>
        /// Typed as BaseDelegateRequestWriter rather than BaseRequestWriter, so Mailbox is written
        /// as well as the base request fields.
        /// </summary>
        private BaseDelegateRequestWriter baseWriter;
        private DelegateUserWriter delegateUserWriter;
        public AddDelegateRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { baseWriter = BaseDelegateRequestWriter.Get(null, xmlNamespace); }
        public static new AddDelegateRequestWriter Get(string elementName, string xmlNamespace) { AddDelegateRequestWriter instance = WriterCache.Find<AddDelegateRequestWriter>(xmlNamespace + "/" + elementName); if (instance == null) { instance = new AddDelegateRequestWriter(elementName, xmlNamespace); WriterCache.Add(instance); }return instance; }
        public override void Write(XmlWriter writer, AddDelegateRequestType request)
        {
            if (ElementName!=null) { writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace); } baseWriter.Write(writer, request);
            // A non-null DelegateUsers array always writes the m:DelegateUsers wrapper, even if
            // empty. Each user becomes a DelegateUser element in the types namespace, in array
            // order.
            if (request.DelegateUsers!=null) { writer.WriteStartElement("m","DelegateUsers", "http://schemas.microsoft.com/exchange/services/2006/messages"); foreach (DelegateUserType delegateUser in request.DelegateUsers) { delegateUserWriter = DelegateUserWriter.Get("DelegateUser", "http://schemas.microsoft.com/exchange/services/2006/types"); delegateUserWriter.Write(writer, delegateUser); } writer.WriteEndElement(); }
            // DeliverMeetingRequests comes last, and only when its Specified flag is true.
            if (request.DeliverMeetingRequestsSpecified) { ValueWriter.WriteValue(writer, request.DeliverMeetingRequests, "DeliverMeetingRequests", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Optional); }
            if (ElementName!=null) { writer.WriteEndElement(); }
        }
    }
    /// <summary>
    /// Writes delegate base fields and the ids of the delegates to remove.
    /// </summary>
    internal class RemoveDelegateRequestWriter : XmlElementWriter<RemoveDelegateRequestType>
    {
        private BaseDelegateRequestWriter baseWriter;
        private UserIdWriter userIdWriter;
        public RemoveDelegateRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { baseWriter = BaseDelegateRequestWriter.Get(null, xmlNamespace); }
        public static new RemoveDelegateRequestWriter Get(string elementName, string xmlNamespace) { RemoveDelegateRequestWriter instance = WriterCache.Find<RemoveDelegateRequestWriter>(xmlNamespace + "/" + elementName); if (instance == null) { instance = new RemoveDelegateRequestWriter(elementName, xmlNamespace); WriterCache.Add(instance); }return instance; }
        public override void Write(XmlWriter writer, RemoveDelegateRequestType request)
        {
            if (ElementName!=null) { writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace); } baseWriter.Write(writer, request);
            // Each user id becomes a UserId element in the types namespace within m:UserIds. A
            // null array writes nothing.
            if (request.UserIds!=null) { writer.WriteStartElement("m","UserIds", "http://schemas.microsoft.com/exchange/services/2006/messages"); foreach (UserIdType userId in request.UserIds) { userIdWriter = UserIdWriter.Get("UserId", "http://schemas.microsoft.com/exchange/services/2006/types"); userIdWriter.Write(writer, userId); } writer.WriteEndElement(); }
            if (ElementName!=null) { writer.WriteEndElement(); }
        }
    }
    /// <summary>
    /// Writes delegate base fields, the delegate users and an optional flag.
    /// </summary>
    internal class UpdateDelegateRequestWriter : XmlElementWriter<UpdateDelegateRequestType>
    {
        private BaseDelegateRequestWriter baseWriter;
        private DelegateUserWriter delegateUserWriter;
        public UpdateDelegateRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { baseWriter = BaseDelegateRequestWriter.Get(null, xmlNamespace); }
        public static new UpdateDelegateRequestWriter Get(string elementName, string xmlNamespace) { UpdateDelegateRequestWriter instance = WriterCache.Find<UpdateDelegateRequestWriter>(xmlNamespace + "/" + elementName); if (instance == null) { instance = new UpdateDelegateRequestWriter(elementName, xmlNamespace); WriterCache.Add(instance); }return instance; }
        public override void Write(XmlWriter writer, UpdateDelegateRequestType request)
        {
            if (ElementName!=null) { writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace); } baseWriter.Write(writer, request);
            // List and flag handling match the add writer, so both emit DelegateUsers and then an
            // optional DeliverMeetingRequests.
            if (request.DelegateUsers!=null) { writer.WriteStartElement("m","DelegateUsers", "http://schemas.microsoft.com/exchange/services/2006/messages"); foreach (DelegateUserType delegateUser in request.DelegateUsers) { delegateUserWriter = DelegateUserWriter.Get("DelegateUser", "http://schemas.microsoft.com/exchange/services/2006/types"); delegateUserWriter.Write(writer, delegateUser); } writer.WriteEndElement(); }
            if (request.DeliverMeetingRequestsSpecified) { ValueWriter.WriteValue(writer, request.DeliverMeetingRequests, "DeliverMeetingRequests", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Optional); }
            if (ElementName!=null) { writer.WriteEndElement(); }
        }
    }
    /// <summary>
    /// Writes delegate base fields, a permissions value and an optional list of user ids.
    /// </summary>
    internal class GetDelegateRequestWriter : XmlElementWriter<GetDelegateRequestType>
    {
        private BaseDelegateRequestWriter baseWriter;
        private UserIdWriter userIdWriter;
        public GetDelegateRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { baseWriter = BaseDelegateRequestWriter.Get(null, xmlNamespace); }
        public static new GetDelegateRequestWriter Get(string elementName, string xmlNamespace) { GetDelegateRequestWriter instance = WriterCache.Find<GetDelegateRequestWriter>(xmlNamespace + "/" + elementName); if (instance == null) { instance = new GetDelegateRequestWriter(elementName, xmlNamespace); WriterCache.Add(instance); }return instance; }
        public override void Write(XmlWriter writer, GetDelegateRequestType request)
        {
            if (ElementName!=null) { writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace); } baseWriter.Write(writer, request);
            // IncludePermissions uses Required mode with no Specified check, unlike the optional
            // fields elsewhere here. It always comes before the UserIds list.
            ValueWriter.WriteValue(writer, request.IncludePermissions, "IncludePermissions", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Required);
            // UserIds handling matches the remove writer.
            if (request.UserIds!=null) { writer.WriteStartElement("m","UserIds", "http://schemas.microsoft.com/exchange/services/2006/messages"); foreach (UserIdType userId in request.UserIds) { userIdWriter = UserIdWriter.Get("UserId", "http://schemas.microsoft.com/exchange/services/2006/types"); userIdWriter.Write(writer, userId); } writer.WriteEndElement(); }
            if (ElementName!=null) { writer.WriteEndElement(); }
        }
    }
    /// <summary>
    /// Writes base fields, DestinationFormat, then the source ids. A writer is chosen for each id
    /// by its exact runtime type.
    /// </summary>
    internal class ConvertIdRequestWriter : XmlElementWriter<ConvertIdRequestType>
    {
        private BaseRequestWriter baseWriter;
        private AlternateIdWriter alternateIdWriter;
        /// <summary>
        /// One cached writer field per concrete id class, each re-fetched whenever a matching id is
        /// met.
        /// </summary>
        private AlternatePublicFolderIdWriter publicFolderIdWriter;
        private AlternatePublicFolderItemIdWriter publicFolderItemIdWriter;
        public ConvertIdRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { baseWriter = BaseRequestWriter.Get(null, xmlNamespace); }
        public static new ConvertIdRequestWriter Get(string elementName, string xmlNamespace) { ConvertIdRequestWriter instance = WriterCache.Find<ConvertIdRequestWriter>(xmlNamespace + "/" + elementName); if (instance == null) { instance = new ConvertIdRequestWriter(elementName, xmlNamespace); WriterCache.Add(instance); }return instance; }
        public override void Write(XmlWriter writer, ConvertIdRequestType request)
        {
            if (ElementName!=null) { writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace); } baseWriter.Write(writer, request);
            // DestinationFormat uses Required mode with no presence check, so it is handed to
            // ValueWriter on every call.
            ValueWriter.WriteValue(writer, request.DestinationFormat, "DestinationFormat", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Required);
            // Each source id is compared by exact runtime type against three classes, each with
            // its own writer and element name in the types namespace. The tests use GetType()
            // equality, so an id of any other runtime type, including a subclass of one of these,
            // matches none and writes nothing. Example: an AlternateIdType then an
            // AlternatePublicFolderIdType yield AlternateId then AlternatePublicFolderId.
            if (request.SourceIds!=null) { writer.WriteStartElement("m","SourceIds", "http://schemas.microsoft.com/exchange/services/2006/messages"); foreach (AlternateIdBaseType sourceId in request.SourceIds) { if (sourceId.GetType()==typeof(AlternateIdType)) { alternateIdWriter = AlternateIdWriter.Get("AlternateId", "http://schemas.microsoft.com/exchange/services/2006/types"); alternateIdWriter.Write(writer, (AlternateIdType)sourceId); } if (sourceId.GetType()==typeof(AlternatePublicFolderIdType)) { publicFolderIdWriter = AlternatePublicFolderIdWriter.Get("AlternatePublicFolderId", "http://schemas.microsoft.com/exchange/services/2006/types"); publicFolderIdWriter.Write(writer, (AlternatePublicFolderIdType)sourceId); } if (sourceId.GetType()==typeof(AlternatePublicFolderItemIdType)) { publicFolderItemIdWriter = AlternatePublicFolderItemIdWriter.Get("AlternatePublicFolderItemId", "http://schemas.microsoft.com/exchange/services/2006/types"); publicFolderItemIdWriter.Write(writer, (AlternatePublicFolderItemIdType)sourceId); } } writer.WriteEndElement(); }
            if (ElementName!=null) { writer.WriteEndElement(); }
        }
    }
    /// <summary>
    /// Writes base fields, the target mailbox and the new settings.
    /// </summary>
    internal class SetUserOofSettingsRequestWriter : XmlElementWriter<SetUserOofSettingsRequestType>
    {
        private BaseRequestWriter baseWriter;
        private MailboxWriter mailboxWriter;
        private UserOofSettingsWriter oofSettingsWriter;
        public SetUserOofSettingsRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { baseWriter = BaseRequestWriter.Get(null, xmlNamespace); }
        public static new SetUserOofSettingsRequestWriter Get(string elementName, string xmlNamespace) { SetUserOofSettingsRequestWriter instance = WriterCache.Find<SetUserOofSettingsRequestWriter>(xmlNamespace + "/" + elementName); if (instance == null) { instance = new SetUserOofSettingsRequestWriter(elementName, xmlNamespace); WriterCache.Add(instance); }return instance; }
        public override void Write(XmlWriter writer, SetUserOofSettingsRequestType request)
        {
            if (ElementName!=null) { writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace); } baseWriter.Write(writer, request);
            // Mailbox is written only when its runtime type is exactly MailboxType. Both the
            // element and its writer are in the types namespace, unlike most children written
            // here.
            if (request.Mailbox!=null) { if (request.Mailbox.GetType()==typeof(MailboxType)) { mailboxWriter = MailboxWriter.Get("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types"); mailboxWriter.Write(writer, request.Mailbox); } }
            // The same exact-type rule applies to UserOofSettings, written after Mailbox.
            if (request.UserOofSettings!=null) { if (request.UserOofSettings.GetType()==typeof(UserOofSettingsType)) { oofSettingsWriter = UserOofSettingsWriter.Get("UserOofSettings", "http://schemas.microsoft.com/exchange/services/2006/types"); oofSettingsWriter.Write(writer, request.UserOofSettings); } }
            if (ElementName!=null) { writer.WriteEndElement(); }
        }
    }
    /// <summary>
    /// Writes base fields and the mailbox whose settings are requested.
    /// </summary>
    internal class GetUserOofSettingsRequestWriter : XmlElementWriter<GetUserOofSettingsRequestType>
    {
        private BaseRequestWriter baseWriter;
        private MailboxWriter mailboxWriter;
        public GetUserOofSettingsRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { baseWriter = BaseRequestWriter.Get(null, xmlNamespace); }
        public static new GetUserOofSettingsRequestWriter Get(string elementName, string xmlNamespace) { GetUserOofSettingsRequestWriter instance = WriterCache.Find<GetUserOofSettingsRequestWriter>(xmlNamespace + "/" + elementName); if (instance == null) { instance = new GetUserOofSettingsRequestWriter(elementName, xmlNamespace); WriterCache.Add(instance); }return instance; }
        public override void Write(XmlWriter writer, GetUserOofSettingsRequestType request)
        {
            if (ElementName!=null) { writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace); } baseWriter.Write(writer, request);
            // Mailbox handling matches the set request, with no settings element after it.
            if (request.Mailbox!=null) { if (request.Mailbox.GetType()==typeof(MailboxType)) { mailboxWriter = MailboxWriter.Get("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types"); mailboxWriter.Write(writer, request.Mailbox); } }
            if (ElementName!=null) { writer.WriteEndElement(); }
        }
    }
    /// <summary>
    /// Writes base fields, then TimeZone, MailboxDataArray, FreeBusyViewOptions and
    /// SuggestionsViewOptions, in that order.
    /// </summary>
    internal class GetUserAvailabilityRequestWriter : XmlElementWriter<GetUserAvailabilityRequestType>
    {
        private BaseRequestWriter baseWriter;
        private SerializableTimeZoneWriter timeZoneWriter;
        private MailboxDataWriter mailboxDataWriter;
        private FreeBusyViewOptionsWriter freeBusyOptionsWriter;
        private SuggestionsViewOptionsWriter suggestionsOptionsWriter;
        public GetUserAvailabilityRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { baseWriter = BaseRequestWriter.Get(null, xmlNamespace); }
        public static new GetUserAvailabilityRequestWriter Get(string elementName, string xmlNamespace) { GetUserAvailabilityRequestWriter instance = WriterCache.Find<GetUserAvailabilityRequestWriter>(xmlNamespace + "/" + elementName); if (instance == null) { instance = new GetUserAvailabilityRequestWriter(elementName, xmlNamespace); WriterCache.Add(instance); }return instance; }
        public override void Write(XmlWriter writer, GetUserAvailabilityRequestType request)
        {
            if (ElementName!=null) { writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace); } baseWriter.Write(writer, request);
            // TimeZone is written only when non-null and exactly of type SerializableTimeZoneType,
            // in the types namespace.
            if (request.TimeZone!=null) { if (request.TimeZone.GetType()==typeof(SerializableTimeZoneType)) { timeZoneWriter = SerializableTimeZoneWriter.Get("TimeZone", "http://schemas.microsoft.com/exchange/services/2006/types"); timeZoneWriter.Write(writer, request.TimeZone); } }
            // The wrapper uses prefix m in the messages namespace. Each entry goes through
            // MailboxDataWriter, fetched for the types namespace. A null array writes no wrapper.
            if (request.MailboxDataArray!=null) { writer.WriteStartElement("m","MailboxDataArray", "http://schemas.microsoft.com/exchange/services/2006/messages"); foreach (MailboxDataType mailboxData in request.MailboxDataArray) { mailboxDataWriter = MailboxDataWriter.Get("", "http://schemas.microsoft.com/exchange/services/2006/types"); mailboxDataWriter.Write(writer, mailboxData); } writer.WriteEndElement(); }
            // Both view-option objects pass the same exact-type test, so either or both may be
            // absent from the output.
            if (request.FreeBusyViewOptions!=null) { if (request.FreeBusyViewOptions.GetType()==typeof(FreeBusyViewOptionsType)) { freeBusyOptionsWriter = FreeBusyViewOptionsWriter.Get("FreeBusyViewOptions", "http://schemas.microsoft.com/exchange/services/2006/types"); freeBusyOptionsWriter.Write(writer, request.FreeBusyViewOptions); } }
            if (request.SuggestionsViewOptions!=null) { if (request.SuggestionsViewOptions.GetType()==typeof(SuggestionsViewOptionsType)) { suggestionsOptionsWriter = SuggestionsViewOptionsWriter.Get("SuggestionsViewOptions", "http://schemas.microsoft.com/exchange/services/2006/types"); suggestionsOptionsWriter.Write(writer, request.SuggestionsViewOptions); } }
            if (ElementName!=null) { writer.WriteEndElement(); }
        }
    }
    /// <summary>
    /// Writes base fields, ItemShape, SyncFolderId, SyncState, the Ignore list, MaxChangesReturned
    /// and SyncScope, in that order.
    /// </summary>
    internal class SyncFolderItemsRequestWriter : XmlElementWriter<SyncFolderItemsRequestType>
    {
        private BaseRequestWriter baseWriter;
        private ItemResponseShapeWriter itemShapeWriter;
        /// <summary>
        /// The sync folder is written with TargetFolderIdWriter under the element name
        /// SyncFolderId.
        /// </summary>
        private TargetFolderIdWriter syncFolderIdWriter;
        private ItemIdWriter itemIdWriter;
        public SyncFolderItemsRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { baseWriter = BaseRequestWriter.Get(null, xmlNamespace); }
        public static new SyncFolderItemsRequestWriter Get(string elementName, string xmlNamespace) { SyncFolderItemsRequestWriter instance = WriterCache.Find<SyncFolderItemsRequestWriter>(xmlNamespace + "/" + elementName); if (instance == null) { instance = new SyncFolderItemsRequestWriter(elementName, xmlNamespace); WriterCache.Add(instance); }return instance; }
        public override void Write(XmlWriter writer, SyncFolderItemsRequestType request)
        {
            if (ElementName!=null) { writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace),ElementName,XmlNamespace); } baseWriter.Write(writer, request);
            // ItemShape and SyncFolderId are each delegated only when non-null.
            if (request.ItemShape!=null) { itemShapeWriter = ItemResponseShapeWriter.Get("ItemShape", "http://schemas.microsoft.com/exchange/services/2006/messages"); itemShapeWriter.Write(writer, request.ItemShape); }
            if (request.SyncFolderId!=null) { syncFolderIdWriter = TargetFolderIdWriter.Get("SyncFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages"); syncFolderIdWriter.Write(writer, request.SyncFolderId); }
            // SyncState goes to ValueWriter in Optional mode with no check here.
            ValueWriter.WriteValue(writer, request.SyncState, "SyncState", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Optional);
            // Item ids to skip become ItemId elements in the types namespace inside m:Ignore. A
            // null list writes no wrapper, and an empty one writes an empty wrapper.
            if (request.Ignore!=null) { writer.WriteStartElement("m","Ignore", "http://schemas.microsoft.com/exchange/services/2006/messages"); foreach (ItemIdType itemId in request.Ignore) { itemIdWriter = ItemIdWriter.Get("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types"); itemIdWriter.Write(writer, itemId); } writer.WriteEndElement(); }
            // MaxChangesReturned has no Specified flag, so it is passed to ValueWriter on every
            // call. Only SyncScope, next, is gated by a flag.
            ValueWriter.WriteValue(writer, request.MaxChangesReturned, "MaxChangesReturned", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Optional);
            if (request.SyncScopeSpecified) { ValueWriter.WriteValue(writer, request.SyncScope, "SyncScope", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueWriteMode.Optional); }
            if (ElementName!=null) { writer.WriteEndElement(); }
        }
    }
}
