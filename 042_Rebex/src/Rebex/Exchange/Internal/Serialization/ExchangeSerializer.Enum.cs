/*
 * Converts values of several enumerations into the fixed text tokens that appear in the Exchange
 * XML this library writes. Each serializer class has a Write method and a ToValue method. Write
 * emits the token as text through an XmlWriter. ToValue returns the same token as a string. The
 * two switches in a class repeat the same mapping, so a change made in one and not the other makes
 * written XML and returned strings disagree. None of the methods keeps any state, so they can be
 * called in any order and from any number of callers. A value that matches no case, such as an
 * integer cast to the enum type, makes either method throw ArgumentOutOfRangeException for the
 * parameter named "value".
 */
namespace Rebex.Exchange.Internal.Serialization
{
    /// <summary>
    /// Maps BodyType to its token. Html is the only member here whose token is not spelled like the
    /// member: it is written in capitals.
    /// </summary>
    internal class BodyTypeSerializer
    {
        /// <summary>
        /// Supplies only the text content through WriteValue, so the caller opens the enclosing
        /// element or attribute first and closes it afterwards. For example, with an open body-type
        /// attribute, Write(writer, BodyType.Text) fills it with Text.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, BodyType value)
        {
            switch (value) {
            // Html becomes the all-capital token HTML, while Text keeps its mixed-case spelling.
            // Code that compares tokens must expect both forms exactly as written here.
            case BodyType.Html:
                writer.WriteValue("HTML");
                break;
            case BodyType.Text:
                writer.WriteValue("Text");
                break;
            default:
                // This is reached by any BodyType value other than Html and Text. The throw
                // happens before WriteValue is called, so nothing partial reaches the writer for a
                // rejected value.
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        /// <summary>
        /// Gives the same token Write would emit, without needing a writer. A new BodyType member
        /// has to be added here and in Write with the same text.
        /// </summary>
        public static string ToValue(BodyType value)
        {
            switch (value) {
            case BodyType.Html:
                return "HTML";
            case BodyType.Text:
                return "Text";
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
    /// <summary>
    /// Maps MailboxType members to tokens spelled exactly like the member names. Eight cases are
    /// covered, and Unknown is one of them.
    /// </summary>
    internal class MailboxTypeSerializer
    {
        /// <summary>
        /// Unknown has its own case, so it is emitted as the literal text Unknown rather than
        /// rejected. Only values that match none of the eight cases reach the throw.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, MailboxType value)
        {
            switch (value) {
            case MailboxType.Unknown:
                writer.WriteValue("Unknown");
                break;
            case MailboxType.OneOff:
                writer.WriteValue("OneOff");
                break;
            case MailboxType.Mailbox:
                writer.WriteValue("Mailbox");
                break;
            // The DL suffix keeps its capitals in both PublicDL and PrivateDL. The token is the
            // member name character for character.
            case MailboxType.PublicDL:
                writer.WriteValue("PublicDL");
                break;
            case MailboxType.PrivateDL:
                writer.WriteValue("PrivateDL");
                break;
            case MailboxType.Contact:
                writer.WriteValue("Contact");
                break;
            case MailboxType.PublicFolder:
                writer.WriteValue("PublicFolder");
                break;
            // GroupMailbox is the last mapped member. A new MailboxType member needs a case both
            // here and in ToValue, otherwise both methods throw for it.
            case MailboxType.GroupMailbox:
                writer.WriteValue("GroupMailbox");
                break;
            default:
                // A value outside the eight cases stops the write before any text is produced. The
                // exception's message is built by StringHelper.Format with the offending value.
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        /// <summary>
        /// Returns the token Write would emit for the same member, for callers that need the string
        /// itself. Its eight cases must stay in step with Write's.
        /// </summary>
        public static string ToValue(MailboxType value)
        {
            switch (value) {
            case MailboxType.Unknown:
                return "Unknown";
            case MailboxType.OneOff:
                return "OneOff";
            case MailboxType.Mailbox:
                return "Mailbox";
            case MailboxType.PublicDL:
                return "PublicDL";
            case MailboxType.PrivateDL:
                return "PrivateDL";
            case MailboxType.Contact:
                return "Contact";
            case MailboxType.PublicFolder:
                return "PublicFolder";
            case MailboxType.GroupMailbox:
                return "GroupMailbox";
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
    /// <summary>
    /// Maps DistinguishedFolderId members to all-lowercase tokens made by lowering every capital of
    /// the member name. For example, DeletedItems gives deleteditems and ArchiveMsgFolderRoot gives
    /// archivemsgfolderroot.
    /// </summary>
    internal class DistinguishedFolderIdSerializer
    {
        /// <summary>
        /// Covers forty-one folder members, one case each. Unlike most classes in this namespace,
        /// no token keeps the capitals of its member name, so the mixed-case member name can never
        /// be used as the token.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, DistinguishedFolderId value)
        {
            switch (value) {
            // The first ten cases are plain single folders. Their tokens are the member name in
            // lowercase, for example SentItems written as sentitems.
            case DistinguishedFolderId.Calendar:
                writer.WriteValue("calendar");
                break;
            case DistinguishedFolderId.Contacts:
                writer.WriteValue("contacts");
                break;
            case DistinguishedFolderId.DeletedItems:
                writer.WriteValue("deleteditems");
                break;
            case DistinguishedFolderId.Drafts:
                writer.WriteValue("drafts");
                break;
            case DistinguishedFolderId.Inbox:
                writer.WriteValue("inbox");
                break;
            case DistinguishedFolderId.Journal:
                writer.WriteValue("journal");
                break;
            case DistinguishedFolderId.Notes:
                writer.WriteValue("notes");
                break;
            case DistinguishedFolderId.Outbox:
                writer.WriteValue("outbox");
                break;
            case DistinguishedFolderId.SentItems:
                writer.WriteValue("sentitems");
                break;
            case DistinguishedFolderId.Tasks:
                writer.WriteValue("tasks");
                break;
            // MsgFolderRoot, PublicFoldersRoot and Root are separate members with separate tokens.
            // Root is written as the bare word root, not as a prefix of the other two.
            case DistinguishedFolderId.MsgFolderRoot:
                writer.WriteValue("msgfolderroot");
                break;
            case DistinguishedFolderId.PublicFoldersRoot:
                writer.WriteValue("publicfoldersroot");
                break;
            case DistinguishedFolderId.Root:
                writer.WriteValue("root");
                break;
            case DistinguishedFolderId.JunkEmail:
                writer.WriteValue("junkemail");
                break;
            case DistinguishedFolderId.SearchFolders:
                writer.WriteValue("searchfolders");
                break;
            case DistinguishedFolderId.VoiceMail:
                writer.WriteValue("voicemail");
                break;
            // The four recoverable-items members share the prefix recoverableitems and differ only
            // in their last word: root, deletions, versions and purges.
            case DistinguishedFolderId.RecoverableItemsRoot:
                writer.WriteValue("recoverableitemsroot");
                break;
            case DistinguishedFolderId.RecoverableItemsDeletions:
                writer.WriteValue("recoverableitemsdeletions");
                break;
            case DistinguishedFolderId.RecoverableItemsVersions:
                writer.WriteValue("recoverableitemsversions");
                break;
            case DistinguishedFolderId.RecoverableItemsPurges:
                writer.WriteValue("recoverableitemspurges");
                break;
            // The archive members repeat the names of earlier folders with archive put in front.
            // For example, ArchiveRecoverableItemsPurges becomes archiverecoverableitemspurges,
            // and each needs its own case.
            case DistinguishedFolderId.ArchiveRoot:
                writer.WriteValue("archiveroot");
                break;
            case DistinguishedFolderId.ArchiveMsgFolderRoot:
                writer.WriteValue("archivemsgfolderroot");
                break;
            case DistinguishedFolderId.ArchiveDeletedItems:
                writer.WriteValue("archivedeleteditems");
                break;
            case DistinguishedFolderId.ArchiveRecoverableItemsRoot:
                writer.WriteValue("archiverecoverableitemsroot");
                break;
            case DistinguishedFolderId.ArchiveRecoverableItemsDeletions:
                writer.WriteValue("archiverecoverableitemsdeletions");
                break;
            case DistinguishedFolderId.ArchiveRecoverableItemsVersions:
                writer.WriteValue("archiverecoverableitemsversions");
                break;
            case DistinguishedFolderId.ArchiveRecoverableItemsPurges:
                writer.WriteValue("archiverecoverableitemspurges");
                break;
            // SyncIssues, Conflicts, LocalFailures and ServerFailures follow the same lowercase
            // rule, for example serverfailures.
            case DistinguishedFolderId.SyncIssues:
                writer.WriteValue("syncissues");
                break;
            case DistinguishedFolderId.Conflicts:
                writer.WriteValue("conflicts");
                break;
            case DistinguishedFolderId.LocalFailures:
                writer.WriteValue("localfailures");
                break;
            case DistinguishedFolderId.ServerFailures:
                writer.WriteValue("serverfailures");
                break;
            case DistinguishedFolderId.RecipientCache:
                writer.WriteValue("recipientcache");
                break;
            case DistinguishedFolderId.QuickContacts:
                writer.WriteValue("quickcontacts");
                break;
            case DistinguishedFolderId.ConversationHistory:
                writer.WriteValue("conversationhistory");
                break;
            case DistinguishedFolderId.AdminAuditLogs:
                writer.WriteValue("adminauditlogs");
                break;
            case DistinguishedFolderId.ToDoSearch:
                writer.WriteValue("todosearch");
                break;
            case DistinguishedFolderId.MyContacts:
                writer.WriteValue("mycontacts");
                break;
            case DistinguishedFolderId.Directory:
                writer.WriteValue("directory");
                break;
            // The leading IM capitals are lowered like the rest, so IMContactList is written as
            // imcontactlist with no separator.
            case DistinguishedFolderId.IMContactList:
                writer.WriteValue("imcontactlist");
                break;
            case DistinguishedFolderId.PeopleConnect:
                writer.WriteValue("peopleconnect");
                break;
            case DistinguishedFolderId.Favorites:
                writer.WriteValue("favorites");
                break;
            // Reached by any value outside the forty-one cases. The writer is left untouched
            // because the exception is thrown before WriteValue.
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        /// <summary>
        /// Repeats Write's forty-one mappings as returned strings. Each lowercase literal appears
        /// twice in this class, so a spelling change must be made in both switches.
        /// </summary>
        public static string ToValue(DistinguishedFolderId value)
        {
            switch (value) {
            case DistinguishedFolderId.Calendar:
                return "calendar";
            case DistinguishedFolderId.Contacts:
                return "contacts";
            case DistinguishedFolderId.DeletedItems:
                return "deleteditems";
            case DistinguishedFolderId.Drafts:
                return "drafts";
            case DistinguishedFolderId.Inbox:
                return "inbox";
            case DistinguishedFolderId.Journal:
                return "journal";
            case DistinguishedFolderId.Notes:
                return "notes";
            case DistinguishedFolderId.Outbox:
                return "outbox";
            case DistinguishedFolderId.SentItems:
                return "sentitems";
            case DistinguishedFolderId.Tasks:
                return "tasks";
            case DistinguishedFolderId.MsgFolderRoot:
                return "msgfolderroot";
            case DistinguishedFolderId.PublicFoldersRoot:
                return "publicfoldersroot";
            case DistinguishedFolderId.Root:
                return "root";
            case DistinguishedFolderId.JunkEmail:
                return "junkemail";
            case DistinguishedFolderId.SearchFolders:
                return "searchfolders";
            case DistinguishedFolderId.VoiceMail:
                return "voicemail";
            case DistinguishedFolderId.RecoverableItemsRoot:
                return "recoverableitemsroot";
            case DistinguishedFolderId.RecoverableItemsDeletions:
                return "recoverableitemsdeletions";
            case DistinguishedFolderId.RecoverableItemsVersions:
                return "recoverableitemsversions";
            case DistinguishedFolderId.RecoverableItemsPurges:
                return "recoverableitemspurges";
            case DistinguishedFolderId.ArchiveRoot:
                return "archiveroot";
            case DistinguishedFolderId.ArchiveMsgFolderRoot:
                return "archivemsgfolderroot";
            case DistinguishedFolderId.ArchiveDeletedItems:
                return "archivedeleteditems";
            case DistinguishedFolderId.ArchiveRecoverableItemsRoot:
                return "archiverecoverableitemsroot";
            case DistinguishedFolderId.ArchiveRecoverableItemsDeletions:
                return "archiverecoverableitemsdeletions";
            case DistinguishedFolderId.ArchiveRecoverableItemsVersions:
                return "archiverecoverableitemsversions";
            case DistinguishedFolderId.ArchiveRecoverableItemsPurges:
                return "archiverecoverableitemspurges";
            case DistinguishedFolderId.SyncIssues:
                return "syncissues";
            case DistinguishedFolderId.Conflicts:
                return "conflicts";
            case DistinguishedFolderId.LocalFailures:
                return "localfailures";
            case DistinguishedFolderId.ServerFailures:
                return "serverfailures";
            case DistinguishedFolderId.RecipientCache:
                return "recipientcache";
            case DistinguishedFolderId.QuickContacts:
                return "quickcontacts";
            case DistinguishedFolderId.ConversationHistory:
                return "conversationhistory";
            case DistinguishedFolderId.AdminAuditLogs:
                return "adminauditlogs";
            case DistinguishedFolderId.ToDoSearch:
                return "todosearch";
            case DistinguishedFolderId.MyContacts:
                return "mycontacts";
            case DistinguishedFolderId.Directory:
                return "directory";
            case DistinguishedFolderId.IMContactList:
                return "imcontactlist";
            case DistinguishedFolderId.PeopleConnect:
                return "peopleconnect";
            case DistinguishedFolderId.Favorites:
                return "favorites";
            // Reached by any value outside the forty-one cases. It throws the same exception as
            // Write, so both paths reject the same inputs.
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
    /// <summary>
    /// Maps LocationSource members to tokens spelled exactly like their member names, across six
    /// cases.
    /// </summary>
    internal class LocationSourceSerializer
    {
        /// <summary>
        /// Writes the token as text content at the writer's current position. For example,
        /// LocationSource.PhonebookServices produces PhonebookServices.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, LocationSource value)
        {
            switch (value) {
            // None is a real token written as the text None. It is not turned into an empty value,
            // and the element is not skipped.
            case LocationSource.None:
                writer.WriteValue("None");
                break;
            case LocationSource.LocationServices:
                writer.WriteValue("LocationServices");
                break;
            case LocationSource.PhonebookServices:
                writer.WriteValue("PhonebookServices");
                break;
            case LocationSource.Device:
                writer.WriteValue("Device");
                break;
            case LocationSource.Contact:
                writer.WriteValue("Contact");
                break;
            case LocationSource.Resource:
                writer.WriteValue("Resource");
                break;
            // Reached only by values outside the six mapped members. No text is written in that
            // case.
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        /// <summary>
        /// Returns the token Write emits for the same member. The six cases must match Write's.
        /// </summary>
        public static string ToValue(LocationSource value)
        {
            switch (value) {
            case LocationSource.None:
                return "None";
            case LocationSource.LocationServices:
                return "LocationServices";
            case LocationSource.PhonebookServices:
                return "PhonebookServices";
            case LocationSource.Device:
                return "Device";
            case LocationSource.Contact:
                return "Contact";
            case LocationSource.Resource:
                return "Resource";
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
    /// <summary>
    /// Maps ExtensionProvidedTo's two members, Everyone and SpecificUsers, to tokens equal to their
    /// names.
    /// </summary>
    internal class ExtensionProvidedToSerializer
    {
        /// <summary>
        /// Emits Everyone or SpecificUsers as text. Any other value throws before the writer is
        /// touched.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, ExtensionProvidedTo value)
        {
            switch (value) {
            case ExtensionProvidedTo.Everyone:
                writer.WriteValue("Everyone");
                break;
            case ExtensionProvidedTo.SpecificUsers:
                writer.WriteValue("SpecificUsers");
                break;
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        /// <summary>
        /// String form of the same two-way mapping used by Write.
        /// </summary>
        public static string ToValue(ExtensionProvidedTo value)
        {
            switch (value) {
            case ExtensionProvidedTo.Everyone:
                return "Everyone";
            case ExtensionProvidedTo.SpecificUsers:
                return "SpecificUsers";
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
    /// <summary>
    /// Maps ExtensionType's three members to tokens equal to their names.
    /// </summary>
    internal class ExtensionTypeSerializer
    {
        /// <summary>
        /// Writes one of Default, Private or MarketPlace as text content.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, ExtensionType value)
        {
            switch (value) {
            case ExtensionType.Default:
                writer.WriteValue("Default");
                break;
            case ExtensionType.Private:
                writer.WriteValue("Private");
                break;
            // The capital P inside MarketPlace is kept, so the token is MarketPlace and not
            // Marketplace.
            case ExtensionType.MarketPlace:
                writer.WriteValue("MarketPlace");
                break;
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        /// <summary>
        /// Returns the same three tokens as Write, with the same throw for anything else.
        /// </summary>
        public static string ToValue(ExtensionType value)
        {
            switch (value) {
            case ExtensionType.Default:
                return "Default";
            case ExtensionType.Private:
                return "Private";
            case ExtensionType.MarketPlace:
                return "MarketPlace";
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
    /// <summary>
    /// Maps ExtensionScope's four members to tokens equal to their names.
    /// </summary>
    internal class ExtensionScopeSerializer
    {
        /// <summary>
        /// Writes None, User, Organization or Default as text. None is an ordinary token here, not
        /// a signal to skip writing.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, ExtensionScope value)
        {
            switch (value) {
            case ExtensionScope.None:
                writer.WriteValue("None");
                break;
            case ExtensionScope.User:
                writer.WriteValue("User");
                break;
            case ExtensionScope.Organization:
                writer.WriteValue("Organization");
                break;
            // Default is both a member and its own token, written as the word Default.
            case ExtensionScope.Default:
                writer.WriteValue("Default");
                break;
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        /// <summary>
        /// Mirrors Write's four mappings as returned strings.
        /// </summary>
        public static string ToValue(ExtensionScope value)
        {
            switch (value) {
            case ExtensionScope.None:
                return "None";
            case ExtensionScope.User:
                return "User";
            case ExtensionScope.Organization:
                return "Organization";
            case ExtensionScope.Default:
                return "Default";
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
    /// <summary>
    /// Maps ActionType's three members to tokens equal to their names.
    /// </summary>
    internal class ActionTypeSerializer
    {
        /// <summary>
        /// Writes None, Send or VotingOption as text content. Unmapped values throw first.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, ActionType value)
        {
            switch (value) {
            // None is emitted as the text None, the same as the other two members.
            case ActionType.None:
                writer.WriteValue("None");
                break;
            case ActionType.Send:
                writer.WriteValue("Send");
                break;
            case ActionType.VotingOption:
                writer.WriteValue("VotingOption");
                break;
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        /// <summary>
        /// Returns the same three tokens Write emits.
        /// </summary>
        public static string ToValue(ActionType value)
        {
            switch (value) {
            case ActionType.None:
                return "None";
            case ActionType.Send:
                return "Send";
            case ActionType.VotingOption:
                return "VotingOption";
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
    /// <summary>
    /// Handles the fully qualified Rebex.Exchange.SensitivityChoicesType, although the class name
    /// drops the ChoicesType part. Its four members map to tokens equal to their names.
    /// </summary>
    internal class SensitivitySerializer
    {
        /// <summary>
        /// Writes Normal, Personal, Private or Confidential as text content.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, Rebex.Exchange.SensitivityChoicesType value)
        {
            switch (value) {
            case Rebex.Exchange.SensitivityChoicesType.Normal:
                writer.WriteValue("Normal");
                break;
            case Rebex.Exchange.SensitivityChoicesType.Personal:
                writer.WriteValue("Personal");
                break;
            case Rebex.Exchange.SensitivityChoicesType.Private:
                writer.WriteValue("Private");
                break;
            case Rebex.Exchange.SensitivityChoicesType.Confidential:
                writer.WriteValue("Confidential");
                break;
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        /// <summary>
        /// Returns the same four tokens Write emits, with the same out-of-range throw.
        /// </summary>
        public static string ToValue(Rebex.Exchange.SensitivityChoicesType value)
        {
            switch (value) {
            case Rebex.Exchange.SensitivityChoicesType.Normal:
                return "Normal";
            case Rebex.Exchange.SensitivityChoicesType.Personal:
                return "Personal";
            case Rebex.Exchange.SensitivityChoicesType.Private:
                return "Private";
            case Rebex.Exchange.SensitivityChoicesType.Confidential:
                return "Confidential";
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
    /// <summary>
    /// Maps FreeBusyStatus members to tokens. All but one equal the member name: OutOfOffice is
    /// written with a short form.
    /// </summary>
    internal class FreeBusyStatusSerializer
    {
        /// <summary>
        /// Six cases are mapped, for example Busy written as Busy. A value matching none of them
        /// throws before anything is written.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, FreeBusyStatus value)
        {
            switch (value) {
            case FreeBusyStatus.Free:
                writer.WriteValue("Free");
                break;
            case FreeBusyStatus.Tentative:
                writer.WriteValue("Tentative");
                break;
            case FreeBusyStatus.Busy:
                writer.WriteValue("Busy");
                break;
            // OutOfOffice is the one member whose token is not its name: it is written as OOF. Any
            // code comparing tokens has to expect that short form.
            case FreeBusyStatus.OutOfOffice:
                writer.WriteValue("OOF");
                break;
            case FreeBusyStatus.WorkingElsewhere:
                writer.WriteValue("WorkingElsewhere");
                break;
            // NoData is a mapped member with its own token, so it is written like any other status
            // and not rejected.
            case FreeBusyStatus.NoData:
                writer.WriteValue("NoData");
                break;
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        /// <summary>
        /// Returns Write's tokens as strings, including OOF for OutOfOffice. That special case must
        /// be kept in both switches.
        /// </summary>
        public static string ToValue(FreeBusyStatus value)
        {
            switch (value) {
            case FreeBusyStatus.Free:
                return "Free";
            case FreeBusyStatus.Tentative:
                return "Tentative";
            case FreeBusyStatus.Busy:
                return "Busy";
            case FreeBusyStatus.OutOfOffice:
                return "OOF";
            case FreeBusyStatus.WorkingElsewhere:
                return "WorkingElsewhere";
            case FreeBusyStatus.NoData:
                return "NoData";
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
    /// <summary>
    /// Maps CalendarItemKind's four members to tokens equal to their names.
    /// </summary>
    internal class CalendarItemKindSerializer
    {
        /// <summary>
        /// Writes Single, Occurrence, Exception or RecurringMaster as text content.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, CalendarItemKind value)
        {
            switch (value) {
            case CalendarItemKind.Single:
                writer.WriteValue("Single");
                break;
            case CalendarItemKind.Occurrence:
                writer.WriteValue("Occurrence");
                break;
            // The member is named Exception and is written as the text Exception. It is always
            // qualified by CalendarItemKind here, so it does not clash with the System.Exception
            // type.
            case CalendarItemKind.Exception:
                writer.WriteValue("Exception");
                break;
            case CalendarItemKind.RecurringMaster:
                writer.WriteValue("RecurringMaster");
                break;
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        /// <summary>
        /// Returns the same four tokens Write emits.
        /// </summary>
        public static string ToValue(CalendarItemKind value)
        {
            switch (value) {
            case CalendarItemKind.Single:
                return "Single";
            case CalendarItemKind.Occurrence:
                return "Occurrence";
            case CalendarItemKind.Exception:
                return "Exception";
            case CalendarItemKind.RecurringMaster:
                return "RecurringMaster";
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
    /// <summary>
    /// Maps MeetingResponse's six members to tokens equal to their names.
    /// </summary>
    internal class MeetingResponseSerializer
    {
        /// <summary>
        /// Writes the response token as text. For example, MeetingResponse.NoResponseReceived
        /// produces NoResponseReceived.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, MeetingResponse value)
        {
            switch (value) {
            // Unknown is mapped and written as the text Unknown. Only values outside the six cases
            // throw.
            case MeetingResponse.Unknown:
                writer.WriteValue("Unknown");
                break;
            case MeetingResponse.Organizer:
                writer.WriteValue("Organizer");
                break;
            case MeetingResponse.Tentative:
                writer.WriteValue("Tentative");
                break;
            case MeetingResponse.Accept:
                writer.WriteValue("Accept");
                break;
            case MeetingResponse.Decline:
                writer.WriteValue("Decline");
                break;
            case MeetingResponse.NoResponseReceived:
                writer.WriteValue("NoResponseReceived");
                break;
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        /// <summary>
        /// Returns Write's six tokens as strings, with the same throw for unmapped values.
        /// </summary>
        public static string ToValue(MeetingResponse value)
        {
            switch (value) {
            case MeetingResponse.Unknown:
                return "Unknown";
            case MeetingResponse.Organizer:
                return "Organizer";
            case MeetingResponse.Tentative:
                return "Tentative";
            case MeetingResponse.Accept:
                return "Accept";
            case MeetingResponse.Decline:
                return "Decline";
            case MeetingResponse.NoResponseReceived:
                return "NoResponseReceived";
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
    /// <summary>
    /// Maps MonthName's twelve members to the English month names.
    /// </summary>
    internal class MonthNameSerializer
    {
        /// <summary>
        /// The tokens are string literals, not the result of a culture lookup. The output is
        /// therefore the same whatever culture the thread runs under; for example, MonthName.March
        /// is always written as March.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, MonthName value)
        {
            switch (value) {
            case MonthName.January:
                writer.WriteValue("January");
                break;
            case MonthName.February:
                writer.WriteValue("February");
                break;
            case MonthName.March:
                writer.WriteValue("March");
                break;
            case MonthName.April:
                writer.WriteValue("April");
                break;
            case MonthName.May:
                writer.WriteValue("May");
                break;
            case MonthName.June:
                writer.WriteValue("June");
                break;
            case MonthName.July:
                writer.WriteValue("July");
                break;
            case MonthName.August:
                writer.WriteValue("August");
                break;
            case MonthName.September:
                writer.WriteValue("September");
                break;
            case MonthName.October:
                writer.WriteValue("October");
                break;
            case MonthName.November:
                writer.WriteValue("November");
                break;
            case MonthName.December:
                writer.WriteValue("December");
                break;
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        /// <summary>
        /// Returns the same twelve English names Write emits, independent of culture.
        /// </summary>
        public static string ToValue(MonthName value)
        {
            switch (value) {
            case MonthName.January:
                return "January";
            case MonthName.February:
                return "February";
            case MonthName.March:
                return "March";
            case MonthName.April:
                return "April";
            case MonthName.May:
                return "May";
            case MonthName.June:
                return "June";
            case MonthName.July:
                return "July";
            case MonthName.August:
                return "August";
            case MonthName.September:
                return "September";
            case MonthName.October:
                return "October";
            case MonthName.November:
                return "November";
            case MonthName.December:
                return "December";
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
    /// <summary>
    /// Maps DayOfWeekIndex's five members to ordinal words equal to their names.
    /// </summary>
    internal class DayOfWeekIndexSerializer
    {
        /// <summary>
        /// Writes First, Second, Third, Fourth or Last as text content.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, DayOfWeekIndex value)
        {
            switch (value) {
            case DayOfWeekIndex.First:
                writer.WriteValue("First");
                break;
            case DayOfWeekIndex.Second:
                writer.WriteValue("Second");
                break;
            case DayOfWeekIndex.Third:
                writer.WriteValue("Third");
                break;
            case DayOfWeekIndex.Fourth:
                writer.WriteValue("Fourth");
                break;
            // The fifth position is Last, not Fifth, so no Fifth token exists in this mapping.
            case DayOfWeekIndex.Last:
                writer.WriteValue("Last");
                break;
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        /// <summary>
        /// Returns the same five tokens Write emits.
        /// </summary>
        public static string ToValue(DayOfWeekIndex value)
        {
            switch (value) {
            case DayOfWeekIndex.First:
                return "First";
            case DayOfWeekIndex.Second:
                return "Second";
            case DayOfWeekIndex.Third:
                return "Third";
            case DayOfWeekIndex.Fourth:
                return "Fourth";
            case DayOfWeekIndex.Last:
                return "Last";
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
    /// <summary>
    /// Maps RecurrenceDay members to tokens equal to their names: seven weekday names plus three
    /// grouped values.
    /// </summary>
    internal class RecurrenceDaySerializer
    {
        /// <summary>
        /// Ten cases are mapped. The first seven run from Sunday to Saturday, and the last three
        /// stand for groups of days rather than single days.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, RecurrenceDay value)
        {
            switch (value) {
            case RecurrenceDay.Sunday:
                writer.WriteValue("Sunday");
                break;
            case RecurrenceDay.Monday:
                writer.WriteValue("Monday");
                break;
            case RecurrenceDay.Tuesday:
                writer.WriteValue("Tuesday");
                break;
            case RecurrenceDay.Wednesday:
                writer.WriteValue("Wednesday");
                break;
            case RecurrenceDay.Thursday:
                writer.WriteValue("Thursday");
                break;
            case RecurrenceDay.Friday:
                writer.WriteValue("Friday");
                break;
            case RecurrenceDay.Saturday:
                writer.WriteValue("Saturday");
                break;
            // Day, Weekday and WeekendDay are separate members with their own tokens. For example,
            // RecurrenceDay.WeekendDay is written as WeekendDay and is not expanded into Saturday
            // and Sunday.
            case RecurrenceDay.Day:
                writer.WriteValue("Day");
                break;
            case RecurrenceDay.Weekday:
                writer.WriteValue("Weekday");
                break;
            case RecurrenceDay.WeekendDay:
                writer.WriteValue("WeekendDay");
                break;
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        /// <summary>
        /// Returns the same ten tokens Write emits, grouped values included.
        /// </summary>
        public static string ToValue(RecurrenceDay value)
        {
            switch (value) {
            case RecurrenceDay.Sunday:
                return "Sunday";
            case RecurrenceDay.Monday:
                return "Monday";
            case RecurrenceDay.Tuesday:
                return "Tuesday";
            case RecurrenceDay.Wednesday:
                return "Wednesday";
            case RecurrenceDay.Thursday:
                return "Thursday";
            case RecurrenceDay.Friday:
                return "Friday";
            case RecurrenceDay.Saturday:
                return "Saturday";
            case RecurrenceDay.Day:
                return "Day";
            case RecurrenceDay.Weekday:
                return "Weekday";
            case RecurrenceDay.WeekendDay:
                return "WeekendDay";
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
    /// <summary>
    /// Maps TransitionTargetKind's two members, Period and Group, to tokens equal to their names.
    /// </summary>
    internal class TransitionTargetKindSerializer
    {
        /// <summary>
        /// Writes Period or Group as text. Any other value throws before the writer is used.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, TransitionTargetKind value)
        {
            switch (value) {
            case TransitionTargetKind.Period:
                writer.WriteValue("Period");
                break;
            case TransitionTargetKind.Group:
                writer.WriteValue("Group");
                break;
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// String form of the same two-way mapping used by Write.
        /// </summary>
        public static string ToValue(TransitionTargetKind value)
        {
            switch (value) {
            case TransitionTargetKind.Period:
                return "Period";
            case TransitionTargetKind.Group:
                return "Group";
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
    /// <summary>
    /// Maps LobbyBypass's two members to tokens equal to their names.
    /// </summary>
    internal class LobbyBypassSerializer
    {
        /// <summary>
        /// Writes Disabled or EnabledForGatewayParticipants as text content.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, LobbyBypass value)
        {
            switch (value) {
            case LobbyBypass.Disabled:
                writer.WriteValue("Disabled");
                break;
            // The long member name is written unchanged as the token
            // EnabledForGatewayParticipants.
            case LobbyBypass.EnabledForGatewayParticipants:
                writer.WriteValue("EnabledForGatewayParticipants");
                break;
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        /// <summary>
        /// Returns the same two tokens Write emits.
        /// </summary>
        public static string ToValue(LobbyBypass value)
        {
            switch (value) {
            case LobbyBypass.Disabled:
                return "Disabled";
            case LobbyBypass.EnabledForGatewayParticipants:
                return "EnabledForGatewayParticipants";
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
    /// <summary>
    /// Maps OnlineMeetingAccessLevel's four members to tokens equal to their names.
    /// </summary>
    internal class OnlineMeetingAccessLevelSerializer
    {
        /// <summary>
        /// Writes Locked, Invited, Internal or Everyone as text. Unmapped values throw before any
        /// output.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, OnlineMeetingAccessLevel value)
        {
            switch (value) {
            case OnlineMeetingAccessLevel.Locked:
                writer.WriteValue("Locked");
                break;
            case OnlineMeetingAccessLevel.Invited:
                writer.WriteValue("Invited");
                break;
            case OnlineMeetingAccessLevel.Internal:
                writer.WriteValue("Internal");
                break;
            case OnlineMeetingAccessLevel.Everyone:
                writer.WriteValue("Everyone");
                break;
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        /// <summary>
        /// Returns the same four tokens Write emits. A new member has to be added to both switches
        /// with identical text.
        /// </summary>
        public static string ToValue(OnlineMeetingAccessLevel value)
        {
            switch (value) {
            case OnlineMeetingAccessLevel.Locked:
                return "Locked";
            case OnlineMeetingAccessLevel.Invited:
                return "Invited";
            case OnlineMeetingAccessLevel.Internal:
                return "Internal";
            case OnlineMeetingAccessLevel.Everyone:
                return "Everyone";
            default:
                throw new System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
