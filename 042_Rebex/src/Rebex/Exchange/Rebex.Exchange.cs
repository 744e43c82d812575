/*
 * Converts enumeration values into fixed text names, either writing that text into an XmlWriter
 * node or returning it as a string. Each serializer class pairs a static Write with a static
 * Format over one enum type, and both switches map each handled member to the same literal, so a
 * value reads the same whether written into XML or formatted first. No class holds fields, so
 * calls share no state and need no set-up. Any value without a matching case ends in an
 * ArgumentOutOfRangeException whose parameter name is "value".
 */
namespace Rebex.Exchange {
    /// <summary>
    /// Maps the two handled BodyTypeType members to text; the literal keeps the upper-case spelling
    /// "HTML" exactly as the member is named, so the output is not normalised to any other case.
    /// </summary>
    internal class BodyTypeSerializer {
        /// <summary>
        /// Creates an object with no state; both members below are static, so no instance is needed
        /// to call them.
        /// </summary>
        public BodyTypeSerializer() {
        }

        /// <summary>
        /// Writes the name of value as text inside whatever element or attribute the caller already
        /// has open on writer. It opens and closes no node itself, so the surrounding structure is
        /// the caller's job, and it writes exactly one word per call.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, BodyTypeType value) {
            switch (value) {
                case BodyTypeType.HTML:
                    writer.WriteValue("HTML");
                    break;
                case BodyTypeType.Text:
                    writer.WriteValue("Text");
                    break;
                default:
                    // Reached by any value that matches no case, such as a number cast to the
                    // enum. If 99 is no member's value, (BodyTypeType)99 yields the message
                    // "Argument value '99' is out of range of valid values.". The writer is not
                    // touched on this path, so nothing is written, and a null writer still gives
                    // this exception rather than a NullReferenceException.
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same literal that Write emits, for callers that need the text as a string;
        /// Format(BodyTypeType.Text) returns "Text". The two switches are separate copies of one
        /// mapping, so a change to one must be made to the other or the written and formatted forms
        /// of a value will differ.
        /// </summary>
        public static string Format(BodyTypeType value) {
            switch (value) {
                case BodyTypeType.HTML:
                    return "HTML";
                case BodyTypeType.Text:
                    return "Text";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps the eight handled MailboxTypeType members to text; each literal is spelled exactly like
    /// its member, so "PublicDL" and "PrivateDL" keep their upper-case endings.
    /// </summary>
    internal class MailboxTypeSerializer {
        public MailboxTypeSerializer() {
        }

        /// <summary>
        /// Because C# rejects two case labels with the same constant, the eight members handled
        /// here hold distinct underlying values, so each value reaches exactly one branch and
        /// writes exactly one name.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, MailboxTypeType value) {
            switch (value) {
                // Unknown is handled like any other member: it is written as the word "Unknown"
                // and does not fall through to the exception, so only values with no case at all
                // are rejected.
                case MailboxTypeType.Unknown:
                    writer.WriteValue("Unknown");
                    break;
                case MailboxTypeType.OneOff:
                    writer.WriteValue("OneOff");
                    break;
                case MailboxTypeType.Mailbox:
                    writer.WriteValue("Mailbox");
                    break;
                case MailboxTypeType.PublicDL:
                    writer.WriteValue("PublicDL");
                    break;
                case MailboxTypeType.PrivateDL:
                    writer.WriteValue("PrivateDL");
                    break;
                case MailboxTypeType.Contact:
                    writer.WriteValue("Contact");
                    break;
                case MailboxTypeType.PublicFolder:
                    writer.WriteValue("PublicFolder");
                    break;
                case MailboxTypeType.GroupMailbox:
                    writer.WriteValue("GroupMailbox");
                    break;
                default:
                    // The message is built with string.Format, which turns the enum into text
                    // through its ToString; for a value that is no member this is the bare number,
                    // for a member that simply lacks a case it is the member name.
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the name without using any writer; Format(MailboxTypeType.GroupMailbox) yields
        /// "GroupMailbox". A member added to the enum needs a case here and in Write, otherwise
        /// both methods throw for it.
        /// </summary>
        public static string Format(MailboxTypeType value) {
            switch (value) {
                case MailboxTypeType.Unknown:
                    return "Unknown";
                case MailboxTypeType.OneOff:
                    return "OneOff";
                case MailboxTypeType.Mailbox:
                    return "Mailbox";
                case MailboxTypeType.PublicDL:
                    return "PublicDL";
                case MailboxTypeType.PrivateDL:
                    return "PrivateDL";
                case MailboxTypeType.Contact:
                    return "Contact";
                case MailboxTypeType.PublicFolder:
                    return "PublicFolder";
                case MailboxTypeType.GroupMailbox:
                    return "GroupMailbox";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps the 41 handled DistinguishedFolderIdNameType members to text. Unlike the other
    /// serializers in this namespace, every name and literal here is entirely lower case, so
    /// "msgfolderroot" is written exactly in that form with no capitals added.
    /// </summary>
    internal class DistinguishedFolderIdNameSerializer {
        public DistinguishedFolderIdNameSerializer() {
        }

        /// <summary>
        /// One long switch with a case per member. Each literal matches its member name today, but
        /// it is fixed in the source, so renaming a member in the enum does not change the text
        /// written here; the literal has to be edited by hand as well.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, DistinguishedFolderIdNameType value) {
            switch (value) {
                case DistinguishedFolderIdNameType.calendar:
                    writer.WriteValue("calendar");
                    break;
                case DistinguishedFolderIdNameType.contacts:
                    writer.WriteValue("contacts");
                    break;
                case DistinguishedFolderIdNameType.deleteditems:
                    writer.WriteValue("deleteditems");
                    break;
                case DistinguishedFolderIdNameType.drafts:
                    writer.WriteValue("drafts");
                    break;
                case DistinguishedFolderIdNameType.inbox:
                    writer.WriteValue("inbox");
                    break;
                case DistinguishedFolderIdNameType.journal:
                    writer.WriteValue("journal");
                    break;
                case DistinguishedFolderIdNameType.notes:
                    writer.WriteValue("notes");
                    break;
                case DistinguishedFolderIdNameType.outbox:
                    writer.WriteValue("outbox");
                    break;
                case DistinguishedFolderIdNameType.sentitems:
                    writer.WriteValue("sentitems");
                    break;
                case DistinguishedFolderIdNameType.tasks:
                    writer.WriteValue("tasks");
                    break;
                case DistinguishedFolderIdNameType.msgfolderroot:
                    writer.WriteValue("msgfolderroot");
                    break;
                case DistinguishedFolderIdNameType.publicfoldersroot:
                    writer.WriteValue("publicfoldersroot");
                    break;
                case DistinguishedFolderIdNameType.root:
                    writer.WriteValue("root");
                    break;
                case DistinguishedFolderIdNameType.junkemail:
                    writer.WriteValue("junkemail");
                    break;
                case DistinguishedFolderIdNameType.searchfolders:
                    writer.WriteValue("searchfolders");
                    break;
                case DistinguishedFolderIdNameType.voicemail:
                    writer.WriteValue("voicemail");
                    break;
                // Each name is a single literal; no prefix such as archive or recoverableitems is
                // assembled at run time, so each of the 41 strings must be kept correct on its own
                // in both this switch and the one in Format.
                case DistinguishedFolderIdNameType.recoverableitemsroot:
                    writer.WriteValue("recoverableitemsroot");
                    break;
                case DistinguishedFolderIdNameType.recoverableitemsdeletions:
                    writer.WriteValue("recoverableitemsdeletions");
                    break;
                case DistinguishedFolderIdNameType.recoverableitemsversions:
                    writer.WriteValue("recoverableitemsversions");
                    break;
                case DistinguishedFolderIdNameType.recoverableitemspurges:
                    writer.WriteValue("recoverableitemspurges");
                    break;
                case DistinguishedFolderIdNameType.archiveroot:
                    writer.WriteValue("archiveroot");
                    break;
                case DistinguishedFolderIdNameType.archivemsgfolderroot:
                    writer.WriteValue("archivemsgfolderroot");
                    break;
                case DistinguishedFolderIdNameType.archivedeleteditems:
                    writer.WriteValue("archivedeleteditems");
                    break;
                case DistinguishedFolderIdNameType.archiverecoverableitemsroot:
                    writer.WriteValue("archiverecoverableitemsroot");
                    break;
                case DistinguishedFolderIdNameType.archiverecoverableitemsdeletions:
                    writer.WriteValue("archiverecoverableitemsdeletions");
                    break;
                case DistinguishedFolderIdNameType.archiverecoverableitemsversions:
                    writer.WriteValue("archiverecoverableitemsversions");
                    break;
                case DistinguishedFolderIdNameType.archiverecoverableitemspurges:
                    writer.WriteValue("archiverecoverableitemspurges");
                    break;
                case DistinguishedFolderIdNameType.syncissues:
                    writer.WriteValue("syncissues");
                    break;
                case DistinguishedFolderIdNameType.conflicts:
                    writer.WriteValue("conflicts");
                    break;
                case DistinguishedFolderIdNameType.localfailures:
                    writer.WriteValue("localfailures");
                    break;
                case DistinguishedFolderIdNameType.serverfailures:
                    writer.WriteValue("serverfailures");
                    break;
                case DistinguishedFolderIdNameType.recipientcache:
                    writer.WriteValue("recipientcache");
                    break;
                case DistinguishedFolderIdNameType.quickcontacts:
                    writer.WriteValue("quickcontacts");
                    break;
                case DistinguishedFolderIdNameType.conversationhistory:
                    writer.WriteValue("conversationhistory");
                    break;
                case DistinguishedFolderIdNameType.adminauditlogs:
                    writer.WriteValue("adminauditlogs");
                    break;
                case DistinguishedFolderIdNameType.todosearch:
                    writer.WriteValue("todosearch");
                    break;
                case DistinguishedFolderIdNameType.mycontacts:
                    writer.WriteValue("mycontacts");
                    break;
                case DistinguishedFolderIdNameType.directory:
                    writer.WriteValue("directory");
                    break;
                case DistinguishedFolderIdNameType.imcontactlist:
                    writer.WriteValue("imcontactlist");
                    break;
                case DistinguishedFolderIdNameType.peopleconnect:
                    writer.WriteValue("peopleconnect");
                    break;
                case DistinguishedFolderIdNameType.favorites:
                    writer.WriteValue("favorites");
                    break;
                default:
                    // A value missing from these 41 cases throws before writer is used, so this
                    // method produces no partial text for it.
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Mirrors Write case for case; Format(DistinguishedFolderIdNameType.inbox) returns
        /// "inbox". The two switches must list the same members with the same literals, or one
        /// value will have two different text forms.
        /// </summary>
        public static string Format(DistinguishedFolderIdNameType value) {
            switch (value) {
                case DistinguishedFolderIdNameType.calendar:
                    return "calendar";
                case DistinguishedFolderIdNameType.contacts:
                    return "contacts";
                case DistinguishedFolderIdNameType.deleteditems:
                    return "deleteditems";
                case DistinguishedFolderIdNameType.drafts:
                    return "drafts";
                case DistinguishedFolderIdNameType.inbox:
                    return "inbox";
                case DistinguishedFolderIdNameType.journal:
                    return "journal";
                case DistinguishedFolderIdNameType.notes:
                    return "notes";
                case DistinguishedFolderIdNameType.outbox:
                    return "outbox";
                case DistinguishedFolderIdNameType.sentitems:
                    return "sentitems";
                case DistinguishedFolderIdNameType.tasks:
                    return "tasks";
                case DistinguishedFolderIdNameType.msgfolderroot:
                    return "msgfolderroot";
                case DistinguishedFolderIdNameType.publicfoldersroot:
                    return "publicfoldersroot";
                case DistinguishedFolderIdNameType.root:
                    return "root";
                case DistinguishedFolderIdNameType.junkemail:
                    return "junkemail";
                case DistinguishedFolderIdNameType.searchfolders:
                    return "searchfolders";
                case DistinguishedFolderIdNameType.voicemail:
                    return "voicemail";
                case DistinguishedFolderIdNameType.recoverableitemsroot:
                    return "recoverableitemsroot";
                case DistinguishedFolderIdNameType.recoverableitemsdeletions:
                    return "recoverableitemsdeletions";
                case DistinguishedFolderIdNameType.recoverableitemsversions:
                    return "recoverableitemsversions";
                case DistinguishedFolderIdNameType.recoverableitemspurges:
                    return "recoverableitemspurges";
                case DistinguishedFolderIdNameType.archiveroot:
                    return "archiveroot";
                case DistinguishedFolderIdNameType.archivemsgfolderroot:
                    return "archivemsgfolderroot";
                case DistinguishedFolderIdNameType.archivedeleteditems:
                    return "archivedeleteditems";
                case DistinguishedFolderIdNameType.archiverecoverableitemsroot:
                    return "archiverecoverableitemsroot";
                case DistinguishedFolderIdNameType.archiverecoverableitemsdeletions:
                    return "archiverecoverableitemsdeletions";
                case DistinguishedFolderIdNameType.archiverecoverableitemsversions:
                    return "archiverecoverableitemsversions";
                case DistinguishedFolderIdNameType.archiverecoverableitemspurges:
                    return "archiverecoverableitemspurges";
                case DistinguishedFolderIdNameType.syncissues:
                    return "syncissues";
                case DistinguishedFolderIdNameType.conflicts:
                    return "conflicts";
                case DistinguishedFolderIdNameType.localfailures:
                    return "localfailures";
                case DistinguishedFolderIdNameType.serverfailures:
                    return "serverfailures";
                case DistinguishedFolderIdNameType.recipientcache:
                    return "recipientcache";
                case DistinguishedFolderIdNameType.quickcontacts:
                    return "quickcontacts";
                case DistinguishedFolderIdNameType.conversationhistory:
                    return "conversationhistory";
                case DistinguishedFolderIdNameType.adminauditlogs:
                    return "adminauditlogs";
                case DistinguishedFolderIdNameType.todosearch:
                    return "todosearch";
                case DistinguishedFolderIdNameType.mycontacts:
                    return "mycontacts";
                case DistinguishedFolderIdNameType.directory:
                    return "directory";
                case DistinguishedFolderIdNameType.imcontactlist:
                    return "imcontactlist";
                case DistinguishedFolderIdNameType.peopleconnect:
                    return "peopleconnect";
                case DistinguishedFolderIdNameType.favorites:
                    return "favorites";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps the six handled LocationSourceType members to text; "None" is a real value written as
    /// the word "None", not a signal to leave the node empty.
    /// </summary>
    internal class LocationSourceSerializer {
        public LocationSourceSerializer() {
        }

        /// <summary>
        /// Writes one of six fixed words; for example LocationSourceType.PhonebookServices becomes
        /// the text "PhonebookServices" inside the node the caller has open.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, LocationSourceType value) {
            switch (value) {
                case LocationSourceType.None:
                    writer.WriteValue("None");
                    break;
                case LocationSourceType.LocationServices:
                    writer.WriteValue("LocationServices");
                    break;
                case LocationSourceType.PhonebookServices:
                    writer.WriteValue("PhonebookServices");
                    break;
                case LocationSourceType.Device:
                    writer.WriteValue("Device");
                    break;
                case LocationSourceType.Contact:
                    writer.WriteValue("Contact");
                    break;
                case LocationSourceType.Resource:
                    writer.WriteValue("Resource");
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same six names as strings. Because each result is a constant literal, it
        /// does not depend on the current culture or thread settings, and repeated calls for one
        /// value give equal strings.
        /// </summary>
        public static string Format(LocationSourceType value) {
            switch (value) {
                case LocationSourceType.None:
                    return "None";
                case LocationSourceType.LocationServices:
                    return "LocationServices";
                case LocationSourceType.PhonebookServices:
                    return "PhonebookServices";
                case LocationSourceType.Device:
                    return "Device";
                case LocationSourceType.Contact:
                    return "Contact";
                case LocationSourceType.Resource:
                    return "Resource";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps ClientExtensionProvidedToType to text; with two cases it is one of the four shortest
    /// serializers here, along with those for BodyType, TransitionTargetKind and LobbyBypass.
    /// </summary>
    internal class ClientExtensionProvidedToSerializer {
        public ClientExtensionProvidedToSerializer() {
        }

        /// <summary>
        /// Writes "Everyone" or "SpecificUsers"; any other value, such as a number cast to the
        /// enum, throws instead of being written, so no third word can reach the XML through this
        /// method.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, ClientExtensionProvidedToType value) {
            switch (value) {
                case ClientExtensionProvidedToType.Everyone:
                    writer.WriteValue("Everyone");
                    break;
                case ClientExtensionProvidedToType.SpecificUsers:
                    writer.WriteValue("SpecificUsers");
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same two strings as Write, so a caller that builds text outside the writer
        /// gets wording identical to the XML output.
        /// </summary>
        public static string Format(ClientExtensionProvidedToType value) {
            switch (value) {
                case ClientExtensionProvidedToType.Everyone:
                    return "Everyone";
                case ClientExtensionProvidedToType.SpecificUsers:
                    return "SpecificUsers";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps the three handled ClientExtensionTypeType members to text; "MarketPlace" keeps its
    /// inner capital P exactly as the member is spelled.
    /// </summary>
    internal class ClientExtensionTypeSerializer {
        public ClientExtensionTypeSerializer() {
        }

        /// <summary>
        /// Writes Default, Private or MarketPlace as text. The literals hold only letters, so
        /// XmlWriter has no characters to escape and the written text equals the literal.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, ClientExtensionTypeType value) {
            switch (value) {
                case ClientExtensionTypeType.Default:
                    writer.WriteValue("Default");
                    break;
                case ClientExtensionTypeType.Private:
                    writer.WriteValue("Private");
                    break;
                case ClientExtensionTypeType.MarketPlace:
                    writer.WriteValue("MarketPlace");
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Format(ClientExtensionTypeType.Private) returns "Private". The same word is also
        /// produced by SensitivityChoicesSerializer, but the two switches are independent and take
        /// different enum types, so changing one does not affect the other.
        /// </summary>
        public static string Format(ClientExtensionTypeType value) {
            switch (value) {
                case ClientExtensionTypeType.Default:
                    return "Default";
                case ClientExtensionTypeType.Private:
                    return "Private";
                case ClientExtensionTypeType.MarketPlace:
                    return "MarketPlace";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps the four handled ClientExtensionScopeType members to text; "None" and "Default" are
    /// both ordinary values that are written out, not skipped.
    /// </summary>
    internal class ClientExtensionScopeSerializer {
        public ClientExtensionScopeSerializer() {
        }

        /// <summary>
        /// Each case ends in break because C# does not allow control to fall into the next case, so
        /// exactly one literal is written per call and the default throw is only reached when no
        /// case matched.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, ClientExtensionScopeType value) {
            switch (value) {
                case ClientExtensionScopeType.None:
                    writer.WriteValue("None");
                    break;
                case ClientExtensionScopeType.User:
                    writer.WriteValue("User");
                    break;
                case ClientExtensionScopeType.Organization:
                    writer.WriteValue("Organization");
                    break;
                case ClientExtensionScopeType.Default:
                    writer.WriteValue("Default");
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns one of four fixed strings; ClientExtensionScopeType.Organization yields
        /// "Organization", and an unmatched value throws the same exception as Write.
        /// </summary>
        public static string Format(ClientExtensionScopeType value) {
            switch (value) {
                case ClientExtensionScopeType.None:
                    return "None";
                case ClientExtensionScopeType.User:
                    return "User";
                case ClientExtensionScopeType.Organization:
                    return "Organization";
                case ClientExtensionScopeType.Default:
                    return "Default";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps the three handled SendPromptType members to text. Values are matched by exact equality,
    /// so a value equal to none of the three members throws rather than being split into several
    /// names.
    /// </summary>
    internal class SendPromptSerializer {
        public SendPromptSerializer() {
        }

        /// <summary>
        /// Writes None, Send or VotingOption as the text of the open node; "None" is emitted as a
        /// word like the others.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, SendPromptType value) {
            switch (value) {
                case SendPromptType.None:
                    writer.WriteValue("None");
                    break;
                case SendPromptType.Send:
                    writer.WriteValue("Send");
                    break;
                case SendPromptType.VotingOption:
                    writer.WriteValue("VotingOption");
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same three strings as Write; Format(SendPromptType.VotingOption) returns
        /// "VotingOption".
        /// </summary>
        public static string Format(SendPromptType value) {
            switch (value) {
                case SendPromptType.None:
                    return "None";
                case SendPromptType.Send:
                    return "Send";
                case SendPromptType.VotingOption:
                    return "VotingOption";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps the four handled SensitivityChoicesType members to text: Normal, Personal, Private and
    /// Confidential, each written under its exact member name.
    /// </summary>
    internal class SensitivityChoicesSerializer {
        public SensitivityChoicesSerializer() {
        }

        /// <summary>
        /// Writes the chosen level as text; the order of the cases has no effect on the result,
        /// since each value matches only its own label.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, SensitivityChoicesType value) {
            switch (value) {
                case SensitivityChoicesType.Normal:
                    writer.WriteValue("Normal");
                    break;
                case SensitivityChoicesType.Personal:
                    writer.WriteValue("Personal");
                    break;
                case SensitivityChoicesType.Private:
                    writer.WriteValue("Private");
                    break;
                case SensitivityChoicesType.Confidential:
                    writer.WriteValue("Confidential");
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the level as a string; Format(SensitivityChoicesType.Confidential) returns
        /// "Confidential", and an unmatched value throws before any string is built.
        /// </summary>
        public static string Format(SensitivityChoicesType value) {
            switch (value) {
                case SensitivityChoicesType.Normal:
                    return "Normal";
                case SensitivityChoicesType.Personal:
                    return "Personal";
                case SensitivityChoicesType.Private:
                    return "Private";
                case SensitivityChoicesType.Confidential:
                    return "Confidential";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps the six handled LegacyFreeBusyType members to text; "OOF" is written in capitals
    /// exactly as the member is named, and "NoData" is an ordinary value that is written like the
    /// rest.
    /// </summary>
    internal class LegacyFreeBusySerializer {
        public LegacyFreeBusySerializer() {
        }

        /// <summary>
        /// Writes one of the six status words into the open node; for
        /// LegacyFreeBusyType.WorkingElsewhere the text is "WorkingElsewhere".
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, LegacyFreeBusyType value) {
            switch (value) {
                case LegacyFreeBusyType.Free:
                    writer.WriteValue("Free");
                    break;
                case LegacyFreeBusyType.Tentative:
                    writer.WriteValue("Tentative");
                    break;
                case LegacyFreeBusyType.Busy:
                    writer.WriteValue("Busy");
                    break;
                case LegacyFreeBusyType.OOF:
                    writer.WriteValue("OOF");
                    break;
                case LegacyFreeBusyType.WorkingElsewhere:
                    writer.WriteValue("WorkingElsewhere");
                    break;
                case LegacyFreeBusyType.NoData:
                    writer.WriteValue("NoData");
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same six strings as Write; the word "Tentative" also comes out of
        /// ResponseTypeSerializer, but from a different enum type and a separate switch.
        /// </summary>
        public static string Format(LegacyFreeBusyType value) {
            switch (value) {
                case LegacyFreeBusyType.Free:
                    return "Free";
                case LegacyFreeBusyType.Tentative:
                    return "Tentative";
                case LegacyFreeBusyType.Busy:
                    return "Busy";
                case LegacyFreeBusyType.OOF:
                    return "OOF";
                case LegacyFreeBusyType.WorkingElsewhere:
                    return "WorkingElsewhere";
                case LegacyFreeBusyType.NoData:
                    return "NoData";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps the four handled CalendarItemTypeType members to text. Exception here is an enum member
    /// and its literal "Exception"; it has nothing to do with the ArgumentOutOfRangeException
    /// thrown by the default branch.
    /// </summary>
    internal class CalendarItemTypeSerializer {
        public CalendarItemTypeSerializer() {
        }

        /// <summary>
        /// Writes Single, Occurrence, Exception or RecurringMaster as text; passing
        /// CalendarItemTypeType.Exception writes the word and returns normally, it does not throw.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, CalendarItemTypeType value) {
            switch (value) {
                case CalendarItemTypeType.Single:
                    writer.WriteValue("Single");
                    break;
                case CalendarItemTypeType.Occurrence:
                    writer.WriteValue("Occurrence");
                    break;
                case CalendarItemTypeType.Exception:
                    writer.WriteValue("Exception");
                    break;
                case CalendarItemTypeType.RecurringMaster:
                    writer.WriteValue("RecurringMaster");
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same four strings; Format(CalendarItemTypeType.RecurringMaster) returns
        /// "RecurringMaster".
        /// </summary>
        public static string Format(CalendarItemTypeType value) {
            switch (value) {
                case CalendarItemTypeType.Single:
                    return "Single";
                case CalendarItemTypeType.Occurrence:
                    return "Occurrence";
                case CalendarItemTypeType.Exception:
                    return "Exception";
                case CalendarItemTypeType.RecurringMaster:
                    return "RecurringMaster";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps the six handled ResponseTypeType members to text; "Unknown" and "NoResponseReceived"
    /// are written as words and are not treated as missing values.
    /// </summary>
    internal class ResponseTypeSerializer {
        public ResponseTypeSerializer() {
        }

        /// <summary>
        /// Writes one response word into the open node; ResponseTypeType.Accept becomes "Accept".
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, ResponseTypeType value) {
            switch (value) {
                case ResponseTypeType.Unknown:
                    writer.WriteValue("Unknown");
                    break;
                case ResponseTypeType.Organizer:
                    writer.WriteValue("Organizer");
                    break;
                case ResponseTypeType.Tentative:
                    writer.WriteValue("Tentative");
                    break;
                case ResponseTypeType.Accept:
                    writer.WriteValue("Accept");
                    break;
                case ResponseTypeType.Decline:
                    writer.WriteValue("Decline");
                    break;
                case ResponseTypeType.NoResponseReceived:
                    writer.WriteValue("NoResponseReceived");
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same six strings as Write, so the string form and the XML form of a response
        /// always agree for these members.
        /// </summary>
        public static string Format(ResponseTypeType value) {
            switch (value) {
                case ResponseTypeType.Unknown:
                    return "Unknown";
                case ResponseTypeType.Organizer:
                    return "Organizer";
                case ResponseTypeType.Tentative:
                    return "Tentative";
                case ResponseTypeType.Accept:
                    return "Accept";
                case ResponseTypeType.Decline:
                    return "Decline";
                case ResponseTypeType.NoResponseReceived:
                    return "NoResponseReceived";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps the twelve handled MonthNamesType members to their English month names. The names are
    /// literals, so they stay English whatever the current culture is, unlike month names produced
    /// by culture-aware date formatting.
    /// </summary>
    internal class MonthNamesSerializer {
        public MonthNamesSerializer() {
        }

        /// <summary>
        /// Writes the month name for value; MonthNamesType.March becomes the text "March". Matching
        /// is by enum value, not by month number, so nothing here converts 3 to March.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, MonthNamesType value) {
            switch (value) {
                case MonthNamesType.January:
                    writer.WriteValue("January");
                    break;
                case MonthNamesType.February:
                    writer.WriteValue("February");
                    break;
                case MonthNamesType.March:
                    writer.WriteValue("March");
                    break;
                case MonthNamesType.April:
                    writer.WriteValue("April");
                    break;
                case MonthNamesType.May:
                    writer.WriteValue("May");
                    break;
                case MonthNamesType.June:
                    writer.WriteValue("June");
                    break;
                case MonthNamesType.July:
                    writer.WriteValue("July");
                    break;
                case MonthNamesType.August:
                    writer.WriteValue("August");
                    break;
                case MonthNamesType.September:
                    writer.WriteValue("September");
                    break;
                case MonthNamesType.October:
                    writer.WriteValue("October");
                    break;
                case MonthNamesType.November:
                    writer.WriteValue("November");
                    break;
                case MonthNamesType.December:
                    writer.WriteValue("December");
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the English month name; Format(MonthNamesType.December) returns "December", and
        /// any value outside the twelve cases throws.
        /// </summary>
        public static string Format(MonthNamesType value) {
            switch (value) {
                case MonthNamesType.January:
                    return "January";
                case MonthNamesType.February:
                    return "February";
                case MonthNamesType.March:
                    return "March";
                case MonthNamesType.April:
                    return "April";
                case MonthNamesType.May:
                    return "May";
                case MonthNamesType.June:
                    return "June";
                case MonthNamesType.July:
                    return "July";
                case MonthNamesType.August:
                    return "August";
                case MonthNamesType.September:
                    return "September";
                case MonthNamesType.October:
                    return "October";
                case MonthNamesType.November:
                    return "November";
                case MonthNamesType.December:
                    return "December";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
    
    /// <summary>
    /// Maps the five handled DayOfWeekIndexType members to text. There is no Fifth member; Last is
    /// a separate member with its own literal "Last".
    /// </summary>
    internal class DayOfWeekIndexSerializer {
        public DayOfWeekIndexSerializer() {}
        /// <summary>
        /// Writes First, Second, Third, Fourth or Last as text; the word is taken from the member,
        /// so no ordinal arithmetic is done here.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, DayOfWeekIndexType value) {
            switch (value) {
                case DayOfWeekIndexType.First:
                    writer.WriteValue("First");
                    break;
                case DayOfWeekIndexType.Second:
                    writer.WriteValue("Second");
                    break;
                case DayOfWeekIndexType.Third:
                    writer.WriteValue("Third");
                    break;
                case DayOfWeekIndexType.Fourth:
                    writer.WriteValue("Fourth");
                    break;
                case DayOfWeekIndexType.Last:
                    writer.WriteValue("Last");
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same five words; Format(DayOfWeekIndexType.Last) returns "Last".
        /// </summary>
        public static string Format(DayOfWeekIndexType value) {
            switch (value) {
                case DayOfWeekIndexType.First:
                    return "First";
                case DayOfWeekIndexType.Second:
                    return "Second";
                case DayOfWeekIndexType.Third:
                    return "Third";
                case DayOfWeekIndexType.Fourth:
                    return "Fourth";
                case DayOfWeekIndexType.Last:
                    return "Last";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps the ten handled DayOfWeekType members to text: the seven day names plus Day, Weekday
    /// and WeekendDay. This enum is distinct from System.DayOfWeek, so converting from it needs an
    /// explicit cast, which keeps the underlying number rather than the name; the names line up
    /// only if the numbers do.
    /// </summary>
    internal class DayOfWeekSerializer {
        public DayOfWeekSerializer() {
        }

        /// <summary>
        /// Writes a day name or one of the three group words; DayOfWeekType.Weekday is written as
        /// "Weekday", not expanded into separate day names.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, DayOfWeekType value) {
            switch (value) {
                case DayOfWeekType.Sunday:
                    writer.WriteValue("Sunday");
                    break;
                case DayOfWeekType.Monday:
                    writer.WriteValue("Monday");
                    break;
                case DayOfWeekType.Tuesday:
                    writer.WriteValue("Tuesday");
                    break;
                case DayOfWeekType.Wednesday:
                    writer.WriteValue("Wednesday");
                    break;
                case DayOfWeekType.Thursday:
                    writer.WriteValue("Thursday");
                    break;
                case DayOfWeekType.Friday:
                    writer.WriteValue("Friday");
                    break;
                case DayOfWeekType.Saturday:
                    writer.WriteValue("Saturday");
                    break;
                case DayOfWeekType.Day:
                    writer.WriteValue("Day");
                    break;
                case DayOfWeekType.Weekday:
                    writer.WriteValue("Weekday");
                    break;
                case DayOfWeekType.WeekendDay:
                    writer.WriteValue("WeekendDay");
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same ten strings as Write; Format(DayOfWeekType.Sunday) returns "Sunday".
        /// </summary>
        public static string Format(DayOfWeekType value) {
            switch (value) {
                case DayOfWeekType.Sunday:
                    return "Sunday";
                case DayOfWeekType.Monday:
                    return "Monday";
                case DayOfWeekType.Tuesday:
                    return "Tuesday";
                case DayOfWeekType.Wednesday:
                    return "Wednesday";
                case DayOfWeekType.Thursday:
                    return "Thursday";
                case DayOfWeekType.Friday:
                    return "Friday";
                case DayOfWeekType.Saturday:
                    return "Saturday";
                case DayOfWeekType.Day:
                    return "Day";
                case DayOfWeekType.Weekday:
                    return "Weekday";
                case DayOfWeekType.WeekendDay:
                    return "WeekendDay";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps the two handled TransitionTargetKindType members, Period and Group, to text under their
    /// exact member names.
    /// </summary>
    internal class TransitionTargetKindSerializer {
        public TransitionTargetKindSerializer() {
        }

        /// <summary>
        /// Writes "Period" or "Group" into the open node; any other value throws and leaves the
        /// node without text from this call.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, TransitionTargetKindType value) {
            switch (value) {
                case TransitionTargetKindType.Period:
                    writer.WriteValue("Period");
                    break;
                case TransitionTargetKindType.Group:
                    writer.WriteValue("Group");
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns "Period" or "Group"; the literals match Write exactly, so the two forms cannot
        /// differ for these members.
        /// </summary>
        public static string Format(TransitionTargetKindType value) {
            switch (value) {
                case TransitionTargetKindType.Period:
                    return "Period";
                case TransitionTargetKindType.Group:
                    return "Group";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps the two handled LobbyBypassType members to text; "EnabledForGatewayParticipants" is
    /// written as one unbroken word, the same as the member name.
    /// </summary>
    internal class LobbyBypassSerializer {
        public LobbyBypassSerializer() {
        }

        /// <summary>
        /// Writes "Disabled" or "EnabledForGatewayParticipants"; an unmatched value throws the same
        /// ArgumentOutOfRangeException used throughout this namespace.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, LobbyBypassType value) {
            switch (value) {
                case LobbyBypassType.Disabled:
                    writer.WriteValue("Disabled");
                    break;
                case LobbyBypassType.EnabledForGatewayParticipants:
                    writer.WriteValue("EnabledForGatewayParticipants");
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same two strings; Format(LobbyBypassType.Disabled) returns "Disabled".
        /// </summary>
        public static string Format(LobbyBypassType value) {
            switch (value) {
                case LobbyBypassType.Disabled:
                    return "Disabled";
                case LobbyBypassType.EnabledForGatewayParticipants:
                    return "EnabledForGatewayParticipants";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps the four handled OnlineMeetingAccessLevelType members to text. Internal here is a
    /// capitalised enum member, not the C# keyword internal, and it is written as the word
    /// "Internal".
    /// </summary>
    internal class OnlineMeetingAccessLevelSerializer {
        public OnlineMeetingAccessLevelSerializer() {
        }

        /// <summary>
        /// Writes Locked, Invited, Internal or Everyone as text; the word "Everyone" also comes
        /// from ClientExtensionProvidedToSerializer, but for a different enum type and through a
        /// separate switch.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, OnlineMeetingAccessLevelType value) {
            switch (value) {
                case OnlineMeetingAccessLevelType.Locked:
                    writer.WriteValue("Locked");
                    break;
                case OnlineMeetingAccessLevelType.Invited:
                    writer.WriteValue("Invited");
                    break;
                case OnlineMeetingAccessLevelType.Internal:
                    writer.WriteValue("Internal");
                    break;
                case OnlineMeetingAccessLevelType.Everyone:
                    writer.WriteValue("Everyone");
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same four strings as Write; Format(OnlineMeetingAccessLevelType.Invited)
        /// returns "Invited", and an unmatched value throws with the message built from the value's
        /// ToString.
        /// </summary>
        public static string Format(OnlineMeetingAccessLevelType value) {
            switch (value) {
                case OnlineMeetingAccessLevelType.Locked:
                    return "Locked";
                case OnlineMeetingAccessLevelType.Invited:
                    return "Invited";
                case OnlineMeetingAccessLevelType.Internal:
                    return "Internal";
                case OnlineMeetingAccessLevelType.Everyone:
                    return "Everyone";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
