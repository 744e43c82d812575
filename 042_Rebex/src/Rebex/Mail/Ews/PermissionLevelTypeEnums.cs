/*
 * Converts strings into enum values, with one static Parse per target type. Types with at most
 * five names use a plain case-sensitive string switch. Types with eight or more first look the
 * string up in a name-to-code dictionary, which is cached in a static field of EnumParserMaps and
 * built on the first call; the parser then switches on that code to pick the member. In both
 * schemes, null, empty, unknown or differently cased input ends in an InvalidOperationException
 * formatted with the input. Apart from the cached maps, the parsers share no state and need no
 * call order.
 */
namespace Rebex.Mail.Ews
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Accepts the four read-access levels from None to FullDetails. Matching is ordinal and
    /// case-sensitive, so "fullDetails" or " FullDetails" with a leading space is rejected rather
    /// than normalised.
    /// </summary>
    internal class CalendarPermissionReadAccessTypeParser
    {
        public static CalendarPermissionReadAccessType Parse(string p0)
        {
            switch (p0)
            {
                case "None":
                    return CalendarPermissionReadAccessType.None;

                case "TimeOnly":
                    return CalendarPermissionReadAccessType.TimeOnly;

                case "TimeAndSubjectAndLocation":
                    return CalendarPermissionReadAccessType.TimeAndSubjectAndLocation;

                case "FullDetails":
                    return CalendarPermissionReadAccessType.FullDetails;
            }
            // Null reaches this throw too, because a switch on a null string matches no case
            // label. The input is passed as the single format argument, so the rejected text
            // appears in the message.
            throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'CalendarPermissionReadAccessType'.", new object[] { p0 }));
        }
    }

    /// <summary>
    /// Uses a two-step lookup. The string is first turned into a private integer code through a
    /// lazily built dictionary, then that code is switched to the enum member. The codes mean
    /// nothing outside this method; they only have to agree between the map below and the switch.
    /// </summary>
    internal class CalendarPermissionLevelTypeParser
    {
        public static CalendarPermissionLevelType Parse(string p0)
        {
            int num;
            // The map is kept in a shared static field, so it is built once and reused by later
            // calls. If two threads reach this check together, each may build a map and the later
            // assignment wins. Both maps hold the same entries, so lookups give the same results
            // either way.
            if (EnumParserMaps.CalendarPermissionLevelMap == null)
            {
                // Capacity 12 equals the entry count. Keys use the default ordinal, case-sensitive
                // comparer. Each name must appear once, because a repeated key makes the
                // initializer's Add throw ArgumentException when the map is first built. Codes
                // must stay unique too, or two names would collapse onto one member.
                Dictionary<string, int> dictionary = new Dictionary<string, int>(12) {
                    { 
                        "None",
                        0
                    },
                    { 
                        "Owner",
                        1
                    },
                    { 
                        "PublishingEditor",
                        2
                    },
                    { 
                        "Editor",
                        3
                    },
                    { 
                        "PublishingAuthor",
                        4
                    },
                    { 
                        "Author",
                        5
                    },
                    { 
                        "NoneditingAuthor",
                        6
                    },
                    { 
                        "Reviewer",
                        7
                    },
                    { 
                        "Contributor",
                        8
                    },
                    { 
                        "FreeBusyTimeOnly",
                        9
                    },
                    { 
                        "FreeBusyTimeAndSubjectAndLocation",
                        10
                    },
                    { 
                        "Custom",
                        11
                    }
                };
                // Storing the finished map lets every later call skip the building block above.
                EnumParserMaps.CalendarPermissionLevelMap = dictionary;
            }
            // The null check is needed because Dictionary.TryGetValue throws ArgumentNullException
            // for a null key; with the check, null falls through to the InvalidOperationException
            // like any unknown name. Example: "Reviewer" yields code 7, and case 7 returns
            // CalendarPermissionLevelType.Reviewer.
            if (p0 != null && EnumParserMaps.CalendarPermissionLevelMap.TryGetValue(p0, out num))
            {
                // A code that is in the map but has no case here drops out of the switch to the
                // throw. Adding a name therefore means adding both a map entry and a case.
                switch (num)
                {
                    case 0:
                        return CalendarPermissionLevelType.None;

                    case 1:
                        return CalendarPermissionLevelType.Owner;

                    case 2:
                        return CalendarPermissionLevelType.PublishingEditor;

                    case 3:
                        return CalendarPermissionLevelType.Editor;

                    case 4:
                        return CalendarPermissionLevelType.PublishingAuthor;

                    case 5:
                        return CalendarPermissionLevelType.Author;

                    case 6:
                        return CalendarPermissionLevelType.NoneditingAuthor;

                    case 7:
                        return CalendarPermissionLevelType.Reviewer;

                    case 8:
                        return CalendarPermissionLevelType.Contributor;

                    case 9:
                        return CalendarPermissionLevelType.FreeBusyTimeOnly;

                    case 10:
                        return CalendarPermissionLevelType.FreeBusyTimeAndSubjectAndLocation;

                    case 11:
                        return CalendarPermissionLevelType.Custom;
                }
            }
            // Reached in three situations: null input, a name absent from the map, or a mapped
            // code with no case.
            throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'CalendarPermissionLevelType'.", new object[] { p0 }));
        }
    }

    /// <summary>
    /// Accepts exactly None, Owned and All. The same text "None" is accepted by several other
    /// parsers here, each returning its own enum's member, so callers must pick the parser that
    /// matches the field being read.
    /// </summary>
    internal class PermissionActionTypeParser
    {
        public static PermissionActionType Parse(string p0)
        {
            switch (p0)
            {
                case "None":
                    return PermissionActionType.None;

                case "Owned":
                    return PermissionActionType.Owned;

                case "All":
                    return PermissionActionType.All;
            }
            throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'PermissionActionType'.", new object[] { p0 }));
        }
    }

    /// <summary>
    /// Only two levels are accepted here. Intermediate names that
    /// CalendarPermissionReadAccessTypeParser takes, such as "TimeOnly" or
    /// "TimeAndSubjectAndLocation", throw InvalidOperationException instead.
    /// </summary>
    internal class PermissionReadAccessTypeParser
    {
        public static PermissionReadAccessType Parse(string p0)
        {
            switch (p0)
            {
                case "None":
                    return PermissionReadAccessType.None;

                case "FullDetails":
                    return PermissionReadAccessType.FullDetails;
            }
            throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'PermissionReadAccessType'.", new object[] { p0 }));
        }
    }

    /// <summary>
    /// Uses the same cached two-step lookup as CalendarPermissionLevelTypeParser, but with its own
    /// map and codes. It lacks the two FreeBusy names, so "Custom" is code 9 here and 11 there, and
    /// either FreeBusy name given to this parser throws.
    /// </summary>
    internal class PermissionLevelTypeParser
    {
        public static PermissionLevelType Parse(string p0)
        {
            int num;
            // Built on first use and kept in EnumParserMaps.PermissionLevelMap, separate from the
            // calendar map. Reusing the calendar map would resolve "Custom" to code 11, which this
            // switch does not handle.
            if (EnumParserMaps.PermissionLevelMap == null)
            {
                // Capacity 10 matches the ten entries. Keys must stay unique, or the initializer
                // throws ArgumentException when the map is first built.
                Dictionary<string, int> dictionary = new Dictionary<string, int>(10) {
                    { 
                        "None",
                        0
                    },
                    { 
                        "Owner",
                        1
                    },
                    { 
                        "PublishingEditor",
                        2
                    },
                    { 
                        "Editor",
                        3
                    },
                    { 
                        "PublishingAuthor",
                        4
                    },
                    { 
                        "Author",
                        5
                    },
                    { 
                        "NoneditingAuthor",
                        6
                    },
                    { 
                        "Reviewer",
                        7
                    },
                    { 
                        "Contributor",
                        8
                    },
                    { 
                        "Custom",
                        9
                    }
                };
                EnumParserMaps.PermissionLevelMap = dictionary;
            }
            // Guards TryGetValue against a null key. Example: "Custom" yields code 9, and case 9
            // returns PermissionLevelType.Custom; "FreeBusyTimeOnly" is not a key and goes to the
            // throw.
            if (p0 != null && EnumParserMaps.PermissionLevelMap.TryGetValue(p0, out num))
            {
                switch (num)
                {
                    case 0:
                        return PermissionLevelType.None;

                    case 1:
                        return PermissionLevelType.Owner;

                    case 2:
                        return PermissionLevelType.PublishingEditor;

                    case 3:
                        return PermissionLevelType.Editor;

                    case 4:
                        return PermissionLevelType.PublishingAuthor;

                    case 5:
                        return PermissionLevelType.Author;

                    case 6:
                        return PermissionLevelType.NoneditingAuthor;

                    case 7:
                        return PermissionLevelType.Reviewer;

                    case 8:
                        return PermissionLevelType.Contributor;

                    case 9:
                        return PermissionLevelType.Custom;
                }
            }
            // Reached for null, for names outside the map, and for any mapped code that lacks a
            // case.
            throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'PermissionLevelType'.", new object[] { p0 }));
        }
    }

    /// <summary>
    /// Parses five names with a plain switch and no cached map. Matching is exact and
    /// case-sensitive, so "prefixed" throws while "Prefixed" succeeds.
    /// </summary>
    internal class ContainmentModeTypeParser
    {
        public static ContainmentModeType Parse(string p0)
        {
            switch (p0)
            {
                case "FullString":
                    return ContainmentModeType.FullString;

                case "Prefixed":
                    return ContainmentModeType.Prefixed;

                case "Substring":
                    return ContainmentModeType.Substring;

                case "PrefixOnWords":
                    return ContainmentModeType.PrefixOnWords;

                case "ExactPhrase":
                    return ContainmentModeType.ExactPhrase;
            }
            // An empty string matches no label and ends here as well.
            throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ContainmentModeType'.", new object[] { p0 }));
        }
    }

    /// <summary>
    /// Turns a comparison name into ContainmentComparisonType through the map cached in
    /// EnumParserMaps.ContainmentComparisonMap. The compound names are separate keys, not
    /// combinations built from parts, so "IgnoreCase,Loose" or "LooseIgnoreCase" is not in the map
    /// and throws.
    /// </summary>
    internal class ContainmentComparisonTypeParser
    {
        public static ContainmentComparisonType Parse(string p0)
        {
            int num;
            if (EnumParserMaps.ContainmentComparisonMap == null)
            {
                // Eight entries, matching capacity 8. Codes 0 to 7 each have exactly one case
                // below, and a new entry needs both a unique key and a new case.
                Dictionary<string, int> dictionary = new Dictionary<string, int>(8) {
                    { 
                        "Exact",
                        0
                    },
                    { 
                        "IgnoreCase",
                        1
                    },
                    { 
                        "IgnoreNonSpacingCharacters",
                        2
                    },
                    { 
                        "Loose",
                        3
                    },
                    { 
                        "IgnoreCaseAndNonSpacingCharacters",
                        4
                    },
                    { 
                        "LooseAndIgnoreCase",
                        5
                    },
                    { 
                        "LooseAndIgnoreNonSpace",
                        6
                    },
                    { 
                        "LooseAndIgnoreCaseAndIgnoreNonSpace",
                        7
                    }
                };
                EnumParserMaps.ContainmentComparisonMap = dictionary;
            }
            // The null check keeps TryGetValue from throwing ArgumentNullException. Example:
            // "LooseAndIgnoreNonSpace" yields code 6, which returns
            // ContainmentComparisonType.LooseAndIgnoreNonSpace.
            if (p0 != null && EnumParserMaps.ContainmentComparisonMap.TryGetValue(p0, out num))
            {
                switch (num)
                {
                    case 0:
                        return ContainmentComparisonType.Exact;

                    case 1:
                        return ContainmentComparisonType.IgnoreCase;

                    case 2:
                        return ContainmentComparisonType.IgnoreNonSpacingCharacters;

                    case 3:
                        return ContainmentComparisonType.Loose;

                    case 4:
                        return ContainmentComparisonType.IgnoreCaseAndNonSpacingCharacters;

                    case 5:
                        return ContainmentComparisonType.LooseAndIgnoreCase;

                    case 6:
                        return ContainmentComparisonType.LooseAndIgnoreNonSpace;

                    case 7:
                        return ContainmentComparisonType.LooseAndIgnoreCaseAndIgnoreNonSpace;
                }
            }
            // Reached for null, for an unknown or differently cased name, or for a code with no
            // case.
            throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ContainmentComparisonType'.", new object[] { p0 }));
        }
    }

    /// <summary>
    /// Accepts only Shallow and Deep; any other text, including lower-case forms, throws.
    /// </summary>
    internal class SearchFolderTraversalTypeParser
    {
        public static SearchFolderTraversalType Parse(string p0)
        {
            switch (p0)
            {
                case "Shallow":
                    return SearchFolderTraversalType.Shallow;

                case "Deep":
                    return SearchFolderTraversalType.Deep;
            }
            throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'SearchFolderTraversalType'.", new object[] { p0 }));
        }
    }

    /// <summary>
    /// Takes the same names as ItemsChoiceType2Parser minus "ReadFlagChange", which throws here.
    /// </summary>
    internal class ItemsChoiceType1Parser
    {
        public static ItemsChoiceType1 Parse(string p0)
        {
            switch (p0)
            {
                case "Create":
                    return ItemsChoiceType1.Create;

                case "Delete":
                    return ItemsChoiceType1.Delete;

                case "Update":
                    return ItemsChoiceType1.Update;
            }
            throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ItemsChoiceType1'.", new object[] { p0 }));
        }
    }

    /// <summary>
    /// Maps event names, each ending in "Event", through the cached EnumParserMaps.ItemsChoiceMap.
    /// A name without that suffix, such as "Created", is not a key and throws.
    /// </summary>
    internal class ItemsChoiceTypeParser
    {
        public static ItemsChoiceType Parse(string p0)
        {
            int num;
            if (EnumParserMaps.ItemsChoiceMap == null)
            {
                // Eight entries for capacity 8, keyed by exact, case-sensitive names, with codes 0
                // to 7 matched one-to-one by the switch below.
                Dictionary<string, int> dictionary = new Dictionary<string, int>(8) {
                    { 
                        "CopiedEvent",
                        0
                    },
                    { 
                        "CreatedEvent",
                        1
                    },
                    { 
                        "DeletedEvent",
                        2
                    },
                    { 
                        "FreeBusyChangedEvent",
                        3
                    },
                    { 
                        "ModifiedEvent",
                        4
                    },
                    { 
                        "MovedEvent",
                        5
                    },
                    { 
                        "NewMailEvent",
                        6
                    },
                    { 
                        "StatusEvent",
                        7
                    }
                };
                EnumParserMaps.ItemsChoiceMap = dictionary;
            }
            // Example: "NewMailEvent" yields code 6, which returns ItemsChoiceType.NewMailEvent.
            // Null skips the lookup and goes straight to the throw.
            if (p0 != null && EnumParserMaps.ItemsChoiceMap.TryGetValue(p0, out num))
            {
                switch (num)
                {
                    case 0:
                        return ItemsChoiceType.CopiedEvent;

                    case 1:
                        return ItemsChoiceType.CreatedEvent;

                    case 2:
                        return ItemsChoiceType.DeletedEvent;

                    case 3:
                        return ItemsChoiceType.FreeBusyChangedEvent;

                    case 4:
                        return ItemsChoiceType.ModifiedEvent;

                    case 5:
                        return ItemsChoiceType.MovedEvent;

                    case 6:
                        return ItemsChoiceType.NewMailEvent;

                    case 7:
                        return ItemsChoiceType.StatusEvent;
                }
            }
            throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ItemsChoiceType'.", new object[] { p0 }));
        }
    }

    /// <summary>
    /// Accepts two names. The check is case-sensitive, so "Ok" throws where "OK" succeeds.
    /// </summary>
    internal class ConnectionStatusTypeParser
    {
        public static ConnectionStatusType Parse(string p0)
        {
            switch (p0)
            {
                case "OK":
                    return ConnectionStatusType.OK;

                case "Closed":
                    return ConnectionStatusType.Closed;
            }
            throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ConnectionStatusType'.", new object[] { p0 }));
        }
    }

    /// <summary>
    /// Uses the same cached two-step lookup, with its map in EnumParserMaps.PhoneCallStateMap,
    /// built on the first call and reused afterwards.
    /// </summary>
    internal class PhoneCallStateTypeParser
    {
        public static PhoneCallStateType Parse(string p0)
        {
            int num;
            if (EnumParserMaps.PhoneCallStateMap == null)
            {
                // Eight entries for capacity 8. Each of codes 0 to 7 must keep a matching case in
                // the switch below, or that name would end in the throw.
                Dictionary<string, int> dictionary = new Dictionary<string, int>(8) {
                    { 
                        "Idle",
                        0
                    },
                    { 
                        "Connecting",
                        1
                    },
                    { 
                        "Alerted",
                        2
                    },
                    { 
                        "Connected",
                        3
                    },
                    { 
                        "Disconnected",
                        4
                    },
                    { 
                        "Incoming",
                        5
                    },
                    { 
                        "Transferring",
                        6
                    },
                    { 
                        "Forwarding",
                        7
                    }
                };
                EnumParserMaps.PhoneCallStateMap = dictionary;
            }
            // Example: "Transferring" yields code 6, and case 6 returns
            // PhoneCallStateType.Transferring.
            if (p0 != null && EnumParserMaps.PhoneCallStateMap.TryGetValue(p0, out num))
            {
                switch (num)
                {
                    case 0:
                        return PhoneCallStateType.Idle;

                    case 1:
                        return PhoneCallStateType.Connecting;

                    case 2:
                        return PhoneCallStateType.Alerted;

                    case 3:
                        return PhoneCallStateType.Connected;

                    case 4:
                        return PhoneCallStateType.Disconnected;

                    case 5:
                        return PhoneCallStateType.Incoming;

                    case 6:
                        return PhoneCallStateType.Transferring;

                    case 7:
                        return PhoneCallStateType.Forwarding;
                }
            }
            // Reached for null, unmapped names, or codes with no case.
            throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'PhoneCallStateType'.", new object[] { p0 }));
        }
    }

    /// <summary>
    /// Parses five failure causes with a plain switch. "None" is a normal accepted value here, not
    /// a signal of missing input.
    /// </summary>
    internal class ConnectionFailureCauseTypeParser
    {
        public static ConnectionFailureCauseType Parse(string p0)
        {
            switch (p0)
            {
                case "None":
                    return ConnectionFailureCauseType.None;

                case "UserBusy":
                    return ConnectionFailureCauseType.UserBusy;

                case "NoAnswer":
                    return ConnectionFailureCauseType.NoAnswer;

                case "Unavailable":
                    return ConnectionFailureCauseType.Unavailable;

                case "Other":
                    return ConnectionFailureCauseType.Other;
            }
            throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ConnectionFailureCauseType'.", new object[] { p0 }));
        }
    }

    /// <summary>
    /// Parses one name at a time through the cached EnumParserMaps.MailTipTypesMap. The input is
    /// matched as a whole key and never split, so a list such as "OutOfOfficeMessage
    /// MaxMessageSize" or "All,Scope" throws.
    /// </summary>
    internal class MailTipTypesParser
    {
        public static MailTipTypes Parse(string p0)
        {
            int num;
            if (EnumParserMaps.MailTipTypesMap == null)
            {
                // Eleven entries for capacity 11, with codes 0 to 10.
                Dictionary<string, int> dictionary = new Dictionary<string, int>(11) {
                    { 
                        "All",
                        0
                    },
                    { 
                        "OutOfOfficeMessage",
                        1
                    },
                    { 
                        "MailboxFullStatus",
                        2
                    },
                    { 
                        "CustomMailTip",
                        3
                    },
                    { 
                        "ExternalMemberCount",
                        4
                    },
                    { 
                        "TotalMemberCount",
                        5
                    },
                    { 
                        "MaxMessageSize",
                        6
                    },
                    { 
                        "DeliveryRestriction",
                        7
                    },
                    { 
                        "ModerationStatus",
                        8
                    },
                    { 
                        "InvalidRecipient",
                        9
                    },
                    { 
                        "Scope",
                        10
                    }
                };
                EnumParserMaps.MailTipTypesMap = dictionary;
            }
            // Example: "Scope" yields code 10, and case 10 returns MailTipTypes.Scope. Null
            // bypasses TryGetValue and goes to the throw.
            if (p0 != null && EnumParserMaps.MailTipTypesMap.TryGetValue(p0, out num))
            {
                switch (num)
                {
                    case 0:
                        return MailTipTypes.All;

                    case 1:
                        return MailTipTypes.OutOfOfficeMessage;

                    case 2:
                        return MailTipTypes.MailboxFullStatus;

                    case 3:
                        return MailTipTypes.CustomMailTip;

                    case 4:
                        return MailTipTypes.ExternalMemberCount;

                    case 5:
                        return MailTipTypes.TotalMemberCount;

                    case 6:
                        return MailTipTypes.MaxMessageSize;

                    case 7:
                        return MailTipTypes.DeliveryRestriction;

                    case 8:
                        return MailTipTypes.ModerationStatus;

                    case 9:
                        return MailTipTypes.InvalidRecipient;

                    case 10:
                        return MailTipTypes.Scope;
                }
            }
            throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'MailTipTypes'.", new object[] { p0 }));
        }
    }

    /// <summary>
    /// Accepts three token kinds through a plain case-sensitive switch.
    /// </summary>
    internal class ClientAccessTokenTypeTypeParser
    {
        public static ClientAccessTokenTypeType Parse(string p0)
        {
            switch (p0)
            {
                case "CallerIdentity":
                    return ClientAccessTokenTypeType.CallerIdentity;

                case "ExtensionCallback":
                    return ClientAccessTokenTypeType.ExtensionCallback;

                case "ScopedToken":
                    return ClientAccessTokenTypeType.ScopedToken;
            }
            throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ClientAccessTokenTypeType'.", new object[] { p0 }));
        }
    }

    /// <summary>
    /// Accepts four group types, "None" included, through a plain switch.
    /// </summary>
    internal class FederatedDirectoryGroupTypeTypeParser
    {
        public static FederatedDirectoryGroupTypeType Parse(string p0)
        {
            switch (p0)
            {
                case "None":
                    return FederatedDirectoryGroupTypeType.None;

                case "Private":
                    return FederatedDirectoryGroupTypeType.Private;

                case "Secret":
                    return FederatedDirectoryGroupTypeType.Secret;

                case "Public":
                    return FederatedDirectoryGroupTypeType.Public;
            }
            throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'FederatedDirectoryGroupTypeType'.", new object[] { p0 }));
        }
    }

    /// <summary>
    /// Accepts Disabled, Enabled and Scheduled; any other text, null included, throws.
    /// </summary>
    internal class OofStateParser
    {
        public static OofState Parse(string p0)
        {
            switch (p0)
            {
                case "Disabled":
                    return OofState.Disabled;

                case "Enabled":
                    return OofState.Enabled;

                case "Scheduled":
                    return OofState.Scheduled;
            }
            throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'OofState'.", new object[] { p0 }));
        }
    }

    /// <summary>
    /// Accepts None, Known and All, each compared exactly against the input.
    /// </summary>
    internal class ExternalAudienceParser
    {
        public static ExternalAudience Parse(string p0)
        {
            switch (p0)
            {
                case "None":
                    return ExternalAudience.None;

                case "Known":
                    return ExternalAudience.Known;

                case "All":
                    return ExternalAudience.All;
            }
            // No parser here has a fallback value. A caller that wants a default for unknown text
            // must catch InvalidOperationException itself.
            throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ExternalAudience'.", new object[] { p0 }));
        }
    }
}
