/*
 * Converts strings into members of several enum types, with one small static parser class for each
 * enum. Each Parse method runs a C# string switch over a fixed set of literals, which compares
 * ordinally and case-sensitively, and returns the member whose name has exactly that spelling. Any
 * other input, including null, an empty string, or a variant in casing or whitespace, skips every
 * case and reaches an error path that names the value and the target enum, then throws
 * InvalidOperationException. The classes keep no state, so the parsers need no setup and no
 * particular call order.
 */
namespace Rebex.Exchange.Serialization
{
    using System;

    /// <summary>
    /// Accepts two spellings for BodyTypeType. The switch, message, argument array and throw seen
    /// here repeat unchanged in every parser in this namespace.
    /// </summary>
    internal class BodyTypeTypeParser
    {
        /// <summary>
        /// Returns as soon as a case matches. There is no default branch, so unmatched input leaves
        /// the switch and reaches the throw rather than producing a default enum value such as
        /// zero.
        /// </summary>
        public static BodyTypeType Parse(string value)
        {
            switch (value)
            {
                // Matching is exact: "HTML" maps to HTML, while "html" or "Html" match nothing and
                // throw. The two literals are cased differently from each other, so each must be
                // kept exactly as written.
                case "HTML":
                    return BodyTypeType.HTML;
                case "Text":
                    return BodyTypeType.Text;
            }
            // The {0} placeholder receives the rejected value. The enum name is typed into the
            // text by hand, so a copy of this block for a new enum needs that name edited as well.
            string message = "Could not parse string enum value \'{0}\' to enum type \'BodyTypeType\'.";
            // A one-element object array carries the rejected value as the only format argument.
            object[] args = new object[1];
            args[0] = value;
            // Callers that want to tolerate unknown strings must catch InvalidOperationException.
            // A null value also ends up here, because a string switch with no null case matches
            // nothing for null.
            throw new System.InvalidOperationException(StringUtil.Format(message, args));
        }
    }
    /// <summary>
    /// Accepts eight spellings for MailboxTypeType.
    /// </summary>
    internal class MailboxTypeTypeParser
    {
        public static MailboxTypeType Parse(string value)
        {
            switch (value)
            {
                // "Unknown" is an ordinary accepted literal, not a fallback. A string missing from
                // this switch still throws instead of becoming Unknown.
                case "Unknown":
                    return MailboxTypeType.Unknown;
                case "OneOff":
                    return MailboxTypeType.OneOff;
                case "Mailbox":
                    return MailboxTypeType.Mailbox;
                case "PublicDL":
                    return MailboxTypeType.PublicDL;
                case "PrivateDL":
                    return MailboxTypeType.PrivateDL;
                case "Contact":
                    return MailboxTypeType.Contact;
                case "PublicFolder":
                    return MailboxTypeType.PublicFolder;
                // Example: "GroupMailbox" returns GroupMailbox, but "Groupmailbox" differs in one
                // letter's case and throws.
                case "GroupMailbox":
                    return MailboxTypeType.GroupMailbox;
            }
            string message = "Could not parse string enum value \'{0}\' to enum type \'MailboxTypeType\'.";
            object[] args = new object[1];
            args[0] = value;
            throw new System.InvalidOperationException(StringUtil.Format(message, args));
        }
    }
    /// <summary>
    /// Accepts 41 spellings for DistinguishedFolderIdNameType. Every literal is entirely
    /// lower-case, and each one equals the name of the member it returns.
    /// </summary>
    internal class DistinguishedFolderIdNameTypeParser
    {
        public static DistinguishedFolderIdNameType Parse(string value)
        {
            switch (value)
            {
                // Because every key is lower-case, "Inbox" or "INBOX" throws and only "inbox"
                // succeeds. Callers must pass the value without changing its case.
                case "calendar":
                    return DistinguishedFolderIdNameType.calendar;
                case "contacts":
                    return DistinguishedFolderIdNameType.contacts;
                case "deleteditems":
                    return DistinguishedFolderIdNameType.deleteditems;
                case "drafts":
                    return DistinguishedFolderIdNameType.drafts;
                case "inbox":
                    return DistinguishedFolderIdNameType.inbox;
                case "journal":
                    return DistinguishedFolderIdNameType.journal;
                case "notes":
                    return DistinguishedFolderIdNameType.notes;
                case "outbox":
                    return DistinguishedFolderIdNameType.outbox;
                case "sentitems":
                    return DistinguishedFolderIdNameType.sentitems;
                case "tasks":
                    return DistinguishedFolderIdNameType.tasks;
                case "msgfolderroot":
                    return DistinguishedFolderIdNameType.msgfolderroot;
                case "publicfoldersroot":
                    return DistinguishedFolderIdNameType.publicfoldersroot;
                case "root":
                    return DistinguishedFolderIdNameType.root;
                case "junkemail":
                    return DistinguishedFolderIdNameType.junkemail;
                case "searchfolders":
                    return DistinguishedFolderIdNameType.searchfolders;
                case "voicemail":
                    return DistinguishedFolderIdNameType.voicemail;
                // Related keys such as "recoverableitemsroot" and "archiverecoverableitemsroot" do
                // not interfere with each other. A case matches the whole string, never a prefix
                // or suffix.
                case "recoverableitemsroot":
                    return DistinguishedFolderIdNameType.recoverableitemsroot;
                case "recoverableitemsdeletions":
                    return DistinguishedFolderIdNameType.recoverableitemsdeletions;
                case "recoverableitemsversions":
                    return DistinguishedFolderIdNameType.recoverableitemsversions;
                case "recoverableitemspurges":
                    return DistinguishedFolderIdNameType.recoverableitemspurges;
                case "archiveroot":
                    return DistinguishedFolderIdNameType.archiveroot;
                case "archivemsgfolderroot":
                    return DistinguishedFolderIdNameType.archivemsgfolderroot;
                case "archivedeleteditems":
                    return DistinguishedFolderIdNameType.archivedeleteditems;
                case "archiverecoverableitemsroot":
                    return DistinguishedFolderIdNameType.archiverecoverableitemsroot;
                case "archiverecoverableitemsdeletions":
                    return DistinguishedFolderIdNameType.archiverecoverableitemsdeletions;
                case "archiverecoverableitemsversions":
                    return DistinguishedFolderIdNameType.archiverecoverableitemsversions;
                case "archiverecoverableitemspurges":
                    return DistinguishedFolderIdNameType.archiverecoverableitemspurges;
                case "syncissues":
                    return DistinguishedFolderIdNameType.syncissues;
                case "conflicts":
                    return DistinguishedFolderIdNameType.conflicts;
                case "localfailures":
                    return DistinguishedFolderIdNameType.localfailures;
                case "serverfailures":
                    return DistinguishedFolderIdNameType.serverfailures;
                case "recipientcache":
                    return DistinguishedFolderIdNameType.recipientcache;
                case "quickcontacts":
                    return DistinguishedFolderIdNameType.quickcontacts;
                case "conversationhistory":
                    return DistinguishedFolderIdNameType.conversationhistory;
                case "adminauditlogs":
                    return DistinguishedFolderIdNameType.adminauditlogs;
                case "todosearch":
                    return DistinguishedFolderIdNameType.todosearch;
                case "mycontacts":
                    return DistinguishedFolderIdNameType.mycontacts;
                case "directory":
                    return DistinguishedFolderIdNameType.directory;
                case "imcontactlist":
                    return DistinguishedFolderIdNameType.imcontactlist;
                case "peopleconnect":
                    return DistinguishedFolderIdNameType.peopleconnect;
                case "favorites":
                    return DistinguishedFolderIdNameType.favorites;
            }
            // Unlike the other parsers, a value this enum does not list fails here even when it
            // looks like a plausible folder name.
            string message = "Could not parse string enum value \'{0}\' to enum type \'DistinguishedFolderIdNameType\'.";
            object[] args = new object[1];
            args[0] = value;
            throw new System.InvalidOperationException(StringUtil.Format(message, args));
        }
    }
    /// <summary>
    /// Accepts six spellings for LocationSourceType.
    /// </summary>
    internal class LocationSourceTypeParser
    {
        public static LocationSourceType Parse(string value)
        {
            switch (value)
            {
                // "None" is an explicit accepted literal that returns None. An empty or null
                // string does not map to None; it throws.
                case "None":
                    return LocationSourceType.None;
                case "LocationServices":
                    return LocationSourceType.LocationServices;
                case "PhonebookServices":
                    return LocationSourceType.PhonebookServices;
                case "Device":
                    return LocationSourceType.Device;
                // The literal "Contact" is also accepted by MailboxTypeTypeParser, where it
                // returns a MailboxTypeType. The string alone does not decide the enum; the
                // caller's choice of parser does.
                case "Contact":
                    return LocationSourceType.Contact;
                case "Resource":
                    return LocationSourceType.Resource;
            }
            string message = "Could not parse string enum value \'{0}\' to enum type \'LocationSourceType\'.";
            object[] args = new object[1];
            args[0] = value;
            throw new System.InvalidOperationException(StringUtil.Format(message, args));
        }
    }
    /// <summary>
    /// Accepts two spellings for ClientExtensionProvidedToType.
    /// </summary>
    internal class ClientExtensionProvidedToTypeParser
    {
        public static ClientExtensionProvidedToType Parse(string value)
        {
            switch (value)
            {
                case "Everyone":
                    return ClientExtensionProvidedToType.Everyone;
                case "SpecificUsers":
                    return ClientExtensionProvidedToType.SpecificUsers;
            }
            string message = "Could not parse string enum value \'{0}\' to enum type \'ClientExtensionProvidedToType\'.";
            object[] args = new object[1];
            args[0] = value;
            throw new System.InvalidOperationException(StringUtil.Format(message, args));
        }
    }
    /// <summary>
    /// Accepts three spellings for ClientExtensionTypeType.
    /// </summary>
    internal class ClientExtensionTypeTypeParser
    {
        public static ClientExtensionTypeType Parse(string value)
        {
            switch (value)
            {
                case "Default":
                    return ClientExtensionTypeType.Default;
                case "Private":
                    return ClientExtensionTypeType.Private;
                // The capital P is required: "Marketplace" does not match and throws.
                case "MarketPlace":
                    return ClientExtensionTypeType.MarketPlace;
            }
            string message = "Could not parse string enum value \'{0}\' to enum type \'ClientExtensionTypeType\'.";
            object[] args = new object[1];
            args[0] = value;
            throw new System.InvalidOperationException(StringUtil.Format(message, args));
        }
    }
    /// <summary>
    /// Accepts four spellings for ClientExtensionScopeType.
    /// </summary>
    internal class ClientExtensionScopeTypeParser
    {
        public static ClientExtensionScopeType Parse(string value)
        {
            switch (value)
            {
                case "None":
                    return ClientExtensionScopeType.None;
                case "User":
                    return ClientExtensionScopeType.User;
                case "Organization":
                    return ClientExtensionScopeType.Organization;
                // "Default" is also accepted by ClientExtensionTypeTypeParser. Each parser returns
                // its own enum's Default, so the two results are different types.
                case "Default":
                    return ClientExtensionScopeType.Default;
            }
            string message = "Could not parse string enum value \'{0}\' to enum type \'ClientExtensionScopeType\'.";
            object[] args = new object[1];
            args[0] = value;
            throw new System.InvalidOperationException(StringUtil.Format(message, args));
        }
    }
    /// <summary>
    /// Accepts three spellings for SendPromptType.
    /// </summary>
    internal class SendPromptTypeParser
    {
        public static SendPromptType Parse(string value)
        {
            switch (value)
            {
                case "None":
                    return SendPromptType.None;
                case "Send":
                    return SendPromptType.Send;
                case "VotingOption":
                    return SendPromptType.VotingOption;
            }
            string message = "Could not parse string enum value \'{0}\' to enum type \'SendPromptType\'.";
            object[] args = new object[1];
            args[0] = value;
            throw new System.InvalidOperationException(StringUtil.Format(message, args));
        }
    }
    /// <summary>
    /// Accepts four spellings for SensitivityChoicesType.
    /// </summary>
    internal class SensitivityChoicesTypeParser
    {
        /// <summary>
        /// The return type and every case name Rebex.Exchange.SensitivityChoicesType in full, yet
        /// the error message below uses only the short name.
        /// </summary>
        public static Rebex.Exchange.SensitivityChoicesType Parse(string value)
        {
            switch (value)
            {
                case "Normal":
                    return Rebex.Exchange.SensitivityChoicesType.Normal;
                case "Personal":
                    return Rebex.Exchange.SensitivityChoicesType.Personal;
                case "Private":
                    return Rebex.Exchange.SensitivityChoicesType.Private;
                case "Confidential":
                    return Rebex.Exchange.SensitivityChoicesType.Confidential;
            }
            string message = "Could not parse string enum value \'{0}\' to enum type \'SensitivityChoicesType\'.";
            object[] args = new object[1];
            args[0] = value;
            throw new System.InvalidOperationException(StringUtil.Format(message, args));
        }
    }
    /// <summary>
    /// Accepts six spellings for LegacyFreeBusyType.
    /// </summary>
    internal class LegacyFreeBusyTypeParser
    {
        public static LegacyFreeBusyType Parse(string value)
        {
            switch (value)
            {
                case "Free":
                    return LegacyFreeBusyType.Free;
                case "Tentative":
                    return LegacyFreeBusyType.Tentative;
                case "Busy":
                    return LegacyFreeBusyType.Busy;
                // "OOF" is matched in upper-case only, so "Oof" or "oof" throws.
                case "OOF":
                    return LegacyFreeBusyType.OOF;
                case "WorkingElsewhere":
                    return LegacyFreeBusyType.WorkingElsewhere;
                case "NoData":
                    return LegacyFreeBusyType.NoData;
            }
            string message = "Could not parse string enum value \'{0}\' to enum type \'LegacyFreeBusyType\'.";
            object[] args = new object[1];
            args[0] = value;
            throw new System.InvalidOperationException(StringUtil.Format(message, args));
        }
    }
    /// <summary>
    /// Accepts four spellings for CalendarItemTypeType.
    /// </summary>
    internal class CalendarItemTypeTypeParser
    {
        public static CalendarItemTypeType Parse(string value)
        {
            switch (value)
            {
                case "Single":
                    return CalendarItemTypeType.Single;
                case "Occurrence":
                    return CalendarItemTypeType.Occurrence;
                // "Exception" here is only a string literal that maps to an enum member. It has
                // nothing to do with System.Exception and cannot trigger the throw.
                case "Exception":
                    return CalendarItemTypeType.Exception;
                case "RecurringMaster":
                    return CalendarItemTypeType.RecurringMaster;
            }
            string message = "Could not parse string enum value \'{0}\' to enum type \'CalendarItemTypeType\'.";
            object[] args = new object[1];
            args[0] = value;
            throw new System.InvalidOperationException(StringUtil.Format(message, args));
        }
    }
    /// <summary>
    /// Accepts six spellings for ResponseTypeType.
    /// </summary>
    internal class ResponseTypeTypeParser
    {
        public static ResponseTypeType Parse(string value)
        {
            switch (value)
            {
                // As with MailboxTypeType, "Unknown" is an ordinary accepted value and is never
                // substituted for unrecognised input.
                case "Unknown":
                    return ResponseTypeType.Unknown;
                case "Organizer":
                    return ResponseTypeType.Organizer;
                case "Tentative":
                    return ResponseTypeType.Tentative;
                case "Accept":
                    return ResponseTypeType.Accept;
                case "Decline":
                    return ResponseTypeType.Decline;
                case "NoResponseReceived":
                    return ResponseTypeType.NoResponseReceived;
            }
            string message = "Could not parse string enum value \'{0}\' to enum type \'ResponseTypeType\'.";
            object[] args = new object[1];
            args[0] = value;
            throw new System.InvalidOperationException(StringUtil.Format(message, args));
        }
    }
    /// <summary>
    /// Accepts the twelve full English month names for MonthNamesType.
    /// </summary>
    internal class MonthNamesTypeParser
    {
        public static MonthNamesType Parse(string value)
        {
            switch (value)
            {
                // The switch performs no numeric or abbreviated parsing: "Jan", "1" and "january"
                // all throw. Only the full name with an initial capital, such as "January",
                // succeeds.
                case "January":
                    return MonthNamesType.January;
                case "February":
                    return MonthNamesType.February;
                case "March":
                    return MonthNamesType.March;
                case "April":
                    return MonthNamesType.April;
                case "May":
                    return MonthNamesType.May;
                case "June":
                    return MonthNamesType.June;
                case "July":
                    return MonthNamesType.July;
                case "August":
                    return MonthNamesType.August;
                case "September":
                    return MonthNamesType.September;
                case "October":
                    return MonthNamesType.October;
                case "November":
                    return MonthNamesType.November;
                case "December":
                    return MonthNamesType.December;
            }
            string message = "Could not parse string enum value \'{0}\' to enum type \'MonthNamesType\'.";
            object[] args = new object[1];
            args[0] = value;
            throw new System.InvalidOperationException(StringUtil.Format(message, args));
        }
    }
    /// <summary>
    /// Accepts five ordinal spellings for DayOfWeekIndexType.
    /// </summary>
    internal class DayOfWeekIndexTypeParser
    {
        public static DayOfWeekIndexType Parse(string value)
        {
            switch (value)
            {
                case "First":
                    return DayOfWeekIndexType.First;
                case "Second":
                    return DayOfWeekIndexType.Second;
                case "Third":
                    return DayOfWeekIndexType.Third;
                case "Fourth":
                    return DayOfWeekIndexType.Fourth;
                // The list goes straight from "Fourth" to "Last", so "Fifth" has no case and
                // throws.
                case "Last":
                    return DayOfWeekIndexType.Last;
            }
            string message = "Could not parse string enum value \'{0}\' to enum type \'DayOfWeekIndexType\'.";
            object[] args = new object[1];
            args[0] = value;
            throw new System.InvalidOperationException(StringUtil.Format(message, args));
        }
    }
    /// <summary>
    /// Accepts ten spellings for DayOfWeekType: the seven weekday names followed by three grouping
    /// values.
    /// </summary>
    internal class DayOfWeekTypeParser
    {
        public static DayOfWeekType Parse(string value)
        {
            switch (value)
            {
                case "Sunday":
                    return DayOfWeekType.Sunday;
                case "Monday":
                    return DayOfWeekType.Monday;
                case "Tuesday":
                    return DayOfWeekType.Tuesday;
                case "Wednesday":
                    return DayOfWeekType.Wednesday;
                case "Thursday":
                    return DayOfWeekType.Thursday;
                case "Friday":
                    return DayOfWeekType.Friday;
                case "Saturday":
                    return DayOfWeekType.Saturday;
                // "Day", "Weekday" and "WeekendDay" are separate literals. For example, "Weekend"
                // matches none of them and throws, and "weekday" fails on case.
                case "Day":
                    return DayOfWeekType.Day;
                case "Weekday":
                    return DayOfWeekType.Weekday;
                case "WeekendDay":
                    return DayOfWeekType.WeekendDay;
            }
            string message = "Could not parse string enum value \'{0}\' to enum type \'DayOfWeekType\'.";
            object[] args = new object[1];
            args[0] = value;
            throw new System.InvalidOperationException(StringUtil.Format(message, args));
        }
    }
    /// <summary>
    /// Accepts two spellings for TransitionTargetKindType.
    /// </summary>
    internal class TransitionTargetKindTypeParser
    {
        public static TransitionTargetKindType Parse(string value)
        {
            switch (value)
            {
                case "Period":
                    return TransitionTargetKindType.Period;
                case "Group":
                    return TransitionTargetKindType.Group;
            }
            string message = "Could not parse string enum value \'{0}\' to enum type \'TransitionTargetKindType\'.";
            object[] args = new object[1];
            args[0] = value;
            throw new System.InvalidOperationException(StringUtil.Format(message, args));
        }
    }
    /// <summary>
    /// Accepts two spellings for LobbyBypassType.
    /// </summary>
    internal class LobbyBypassTypeParser
    {
        public static LobbyBypassType Parse(string value)
        {
            switch (value)
            {
                case "Disabled":
                    return LobbyBypassType.Disabled;
                // The long literal must match in full, including every capital:
                // "EnabledForGatewayParticipants" succeeds, but a version with changed casing
                // throws.
                case "EnabledForGatewayParticipants":
                    return LobbyBypassType.EnabledForGatewayParticipants;
            }
            string message = "Could not parse string enum value \'{0}\' to enum type \'LobbyBypassType\'.";
            object[] args = new object[1];
            args[0] = value;
            throw new System.InvalidOperationException(StringUtil.Format(message, args));
        }
    }
    /// <summary>
    /// Accepts four spellings for OnlineMeetingAccessLevelType.
    /// </summary>
    internal class OnlineMeetingAccessLevelTypeParser
    {
        public static OnlineMeetingAccessLevelType Parse(string value)
        {
            switch (value)
            {
                case "Locked":
                    return OnlineMeetingAccessLevelType.Locked;
                case "Invited":
                    return OnlineMeetingAccessLevelType.Invited;
                // "Internal" and "Everyone" are also accepted by PresentersTypeParser. Each parser
                // returns its own enum type, so the results cannot be swapped between the two.
                case "Internal":
                    return OnlineMeetingAccessLevelType.Internal;
                case "Everyone":
                    return OnlineMeetingAccessLevelType.Everyone;
            }
            string message = "Could not parse string enum value \'{0}\' to enum type \'OnlineMeetingAccessLevelType\'.";
            object[] args = new object[1];
            args[0] = value;
            throw new System.InvalidOperationException(StringUtil.Format(message, args));
        }
    }
    /// <summary>
    /// Accepts three spellings for PresentersType.
    /// </summary>
    internal class PresentersTypeParser
    {
        public static PresentersType Parse(string value)
        {
            switch (value)
            {
                // "Disabled" is also a LobbyBypassType spelling. As with the other shared
                // literals, the parser the caller picks decides which enum comes back.
                case "Disabled":
                    return PresentersType.Disabled;
                case "Internal":
                    return PresentersType.Internal;
                case "Everyone":
                    return PresentersType.Everyone;
            }
            string message = "Could not parse string enum value \'{0}\' to enum type \'PresentersType\'.";
            object[] args = new object[1];
            args[0] = value;
            // Like every parser here, this one has no return path for unmatched input: it either
            // returns a listed member or throws.
            throw new System.InvalidOperationException(StringUtil.Format(message, args));
        }
    }
}
