/*
 * Converts schema enumeration strings, as read from XML, into the internal enum types declared
 * here. Each enum has its own parser class with one static Parse method, and those methods share
 * no state, so they can be called in any order. Each parser matches its input against a fixed list
 * of exact strings and returns the matching member; any other input throws
 * InvalidOperationException. The enum types carry no string attributes, so the mapping between a
 * wire value and a member exists only in the parser's switch. For most types the wire string
 * equals the member name, but the URI types strip colons and change capitalisation, so a member
 * name cannot stand in for its wire string.
 */
using System;

namespace Rebex.Mail.Ews.Generic.Implementation
{
    // <simpleType name="ResponseClassType">
    internal enum ResponseClassType
    {
        // <enumeration value="Success"/>
        Success,
        // <enumeration value="Warning"/>
        Warning,
        // <enumeration value="Error"/>
        Error
    };

    // <simpleType name="UMMailboxTranscriptionEnabledSetting">
    internal enum UMMailboxTranscriptionEnabledSetting
    {
        // <enumeration value="Disabled"/>
        Disabled,
        // <enumeration value="Enabled"/>
        Enabled,
        // <enumeration value="Unknown"/>
        Unknown
    };

    // <simpleType name="ClientIntentMeetingInquiryActionType">
    internal enum ClientIntentMeetingInquiryActionType
    {
        // <enumeration value="SendCancellation"/>
        SendCancellation,
        // <enumeration value="ReviveMeeting"/>
        ReviveMeeting,
        // <enumeration value="SendUpdateForMaster"/>
        SendUpdateForMaster,
        // <enumeration value="MeetingAlreadyExists"/>
        MeetingAlreadyExists,
        // <enumeration value="ExistingOccurrence"/>
        ExistingOccurrence,
        // <enumeration value="HasDelegates"/>
        HasDelegates,
        // <enumeration value="DeletedVersionNotFound"/>
        DeletedVersionNotFound,
        // <enumeration value="PairedCancellationFound"/>
        PairedCancellationFound,
        // <enumeration value="FailedToRevive"/>
        FailedToRevive
    };

    // <simpleType name="ElcFolderType">
    internal enum ElcFolderType
    {
        // <enumeration value="Calendar"/>
        Calendar,
        // <enumeration value="Contacts"/>
        Contacts,
        // <enumeration value="DeletedItems"/>
        DeletedItems,
        // <enumeration value="Drafts"/>
        Drafts,
        // <enumeration value="Inbox"/>
        Inbox,
        // <enumeration value="JunkEmail"/>
        JunkEmail,
        // <enumeration value="Journal"/>
        Journal,
        // <enumeration value="Notes"/>
        Notes,
        // <enumeration value="Outbox"/>
        Outbox,
        // <enumeration value="SentItems"/>
        SentItems,
        // <enumeration value="Tasks"/>
        Tasks,
        // <enumeration value="All"/>
        All,
        // <enumeration value="ManagedCustomFolder"/>
        ManagedCustomFolder,
        // <enumeration value="RssSubscriptions"/>
        RssSubscriptions,
        // <enumeration value="SyncIssues"/>
        SyncIssues,
        // <enumeration value="ConversationHistory"/>
        ConversationHistory,
        // <enumeration value="Personal"/>
        Personal,
        // <enumeration value="RecoverableItems"/>
        RecoverableItems,
        // <enumeration value="NonIpmRoot"/>
        NonIpmRoot
    };

    // <simpleType name="RetentionActionType">
    internal enum RetentionActionType
    {
        // <enumeration value="None"/>
        None,
        // <enumeration value="MoveToDeletedItems"/>
        MoveToDeletedItems,
        // <enumeration value="MoveToFolder"/>
        MoveToFolder,
        // <enumeration value="DeleteAndAllowRecovery"/>
        DeleteAndAllowRecovery,
        // <enumeration value="PermanentlyDelete"/>
        PermanentlyDelete,
        // <enumeration value="MarkAsPastRetentionLimit"/>
        MarkAsPastRetentionLimit,
        // <enumeration value="MoveToArchive"/>
        MoveToArchive
    };

    // <simpleType name="DistinguishedPropertySetType">
    internal enum DistinguishedPropertySetType
    {
        // <enumeration value="Meeting"/>
        Meeting,
        // <enumeration value="Appointment"/>
        Appointment,
        // <enumeration value="Common"/>
        Common,
        // <enumeration value="PublicStrings"/>
        PublicStrings,
        // <enumeration value="Address"/>
        Address,
        // <enumeration value="InternetHeaders"/>
        InternetHeaders,
        // <enumeration value="CalendarAssistant"/>
        CalendarAssistant,
        // <enumeration value="UnifiedMessaging"/>
        UnifiedMessaging,
        // <enumeration value="Task"/>
        Task,
        // <enumeration value="Sharing"/>
        Sharing
    };

    // <simpleType name="MapiPropertyTypeType">
    internal enum MapiPropertyTypeType
    {
        // <enumeration value="ApplicationTime"/>
        ApplicationTime,
        // <enumeration value="ApplicationTimeArray"/>
        ApplicationTimeArray,
        // <enumeration value="Binary"/>
        Binary,
        // <enumeration value="BinaryArray"/>
        BinaryArray,
        // <enumeration value="Boolean"/>
        Boolean,
        // <enumeration value="CLSID"/>
        CLSID,
        // <enumeration value="CLSIDArray"/>
        CLSIDArray,
        // <enumeration value="Currency"/>
        Currency,
        // <enumeration value="CurrencyArray"/>
        CurrencyArray,
        // <enumeration value="Double"/>
        Double,
        // <enumeration value="DoubleArray"/>
        DoubleArray,
        // <enumeration value="Error"/>
        Error,
        // <enumeration value="Float"/>
        Float,
        // <enumeration value="FloatArray"/>
        FloatArray,
        // <enumeration value="Integer"/>
        Integer,
        // <enumeration value="IntegerArray"/>
        IntegerArray,
        // <enumeration value="Long"/>
        Long,
        // <enumeration value="LongArray"/>
        LongArray,
        // <enumeration value="Null"/>
        Null,
        // <enumeration value="Object"/>
        Object,
        // <enumeration value="ObjectArray"/>
        ObjectArray,
        // <enumeration value="Short"/>
        Short,
        // <enumeration value="ShortArray"/>
        ShortArray,
        // <enumeration value="SystemTime"/>
        SystemTime,
        // <enumeration value="SystemTimeArray"/>
        SystemTimeArray,
        // <enumeration value="String"/>
        String,
        // <enumeration value="StringArray"/>
        StringArray
    };

    // <simpleType name="ExceptionPropertyURIType">
    internal enum ExceptionPropertyURIType
    {
        // <enumeration value="attachment:Name"/>
        AttachmentName,
        // <enumeration value="attachment:ContentType"/>
        AttachmentContentType,
        // <enumeration value="attachment:Content"/>
        AttachmentContent,
        // <enumeration value="recurrence:Month"/>
        RecurrenceMonth,
        // <enumeration value="recurrence:DayOfWeekIndex"/>
        RecurrenceDayOfWeekIndex,
        // <enumeration value="recurrence:DaysOfWeek"/>
        RecurrenceDaysOfWeek,
        // <enumeration value="recurrence:DayOfMonth"/>
        RecurrenceDayOfMonth,
        // <enumeration value="recurrence:Interval"/>
        RecurrenceInterval,
        // <enumeration value="recurrence:NumberOfOccurrences"/>
        RecurrenceNumberOfOccurrences,
        // <enumeration value="timezone:Offset"/>
        TimeZoneOffset
    };

    // <simpleType name="DictionaryURIType">
    internal enum DictionaryURIType
    {
        // <enumeration value="item:InternetMessageHeader"/>
        ItemInternetMessageHeader,
        // <enumeration value="contacts:ImAddress"/>
        ContactsImAddress,
        // <enumeration value="contacts:PhysicalAddress:Street"/>
        ContactsPhysicalAddressStreet,
        // <enumeration value="contacts:PhysicalAddress:City"/>
        ContactsPhysicalAddressCity,
        // <enumeration value="contacts:PhysicalAddress:State"/>
        ContactsPhysicalAddressState,
        // <enumeration value="contacts:PhysicalAddress:CountryOrRegion"/>
        ContactsPhysicalAddressCountryOrRegion,
        // <enumeration value="contacts:PhysicalAddress:PostalCode"/>
        ContactsPhysicalAddressPostalCode,
        // <enumeration value="contacts:PhoneNumber"/>
        ContactsPhoneNumber,
        // <enumeration value="contacts:EmailAddress"/>
        ContactsEmailAddress,
        // <enumeration value="distributionlist:Members:Member"/>
        DistributionListMembersMember
    };

    /// <summary>
    /// Has no fields or constructor logic, only the static Parse below, so there is nothing to set
    /// up or dispose before use.
    /// </summary>
    internal class ResponseClassTypeParser
    {
        /// <summary>
        /// Worked example: Parse("Warning") returns ResponseClassType.Warning, whose numeric value
        /// is 1 because the enum members take 0, 1 and 2 in declaration order. Parse("warning") or
        /// Parse(" Warning") throws, because matching is exact.
        /// </summary>
        public static ResponseClassType Parse(string value)
        {
            // A C# string switch compares ordinally and is case-sensitive. A null value matches
            // none of the case labels, so null skips the switch and reaches the throw below
            // instead of raising a NullReferenceException here.
            switch (value)
            {
                case "Success":
                    return ResponseClassType.Success;
                case "Warning":
                    return ResponseClassType.Warning;
                case "Error":
                    return ResponseClassType.Error;
            }
            // Every input that misses all three cases ends here, including the empty string. The
            // message template and the raw value, wrapped in a one-element object array, are
            // handed to njxjd.gdgwo, and its return value becomes the exception message. No
            // default member is ever returned in place of an error.
            throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'ResponseClassType'.", new object[] { value }));
        }
    }

    /// <summary>
    /// Same exact-match pattern as the response-class parser, applied to the three transcription
    /// setting strings.
    /// </summary>
    internal class UMMailboxTranscriptionEnabledSettingParser
    {
        /// <summary>
        /// The enum has a member called Unknown, but only the literal string "Unknown" produces it.
        /// Any unrecognised input, for example "Pending", still throws rather than falling back to
        /// Unknown.
        /// </summary>
        public static UMMailboxTranscriptionEnabledSetting Parse(string value)
        {
            // The switch is the only link between these strings and the enum. Adding a member to
            // UMMailboxTranscriptionEnabledSetting without adding a case here makes that value
            // throw when parsed.
            switch (value)
            {
                case "Disabled":
                    return UMMailboxTranscriptionEnabledSetting.Disabled;
                case "Enabled":
                    return UMMailboxTranscriptionEnabledSetting.Enabled;
                case "Unknown":
                    return UMMailboxTranscriptionEnabledSetting.Unknown;
            }
            // Reached for null, empty, differently-cased or unlisted strings. The type name in the
            // message is part of the literal text, so it must be edited by hand if the enum is
            // renamed.
            throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'UMMailboxTranscriptionEnabledSetting'.", new object[] { value }));
        }
    }

    /// <summary>
    /// Maps the nine meeting-inquiry action strings. Each string is spelled exactly like its member
    /// name, so the cases can be checked against the enum one for one.
    /// </summary>
    internal class ClientIntentMeetingInquiryActionTypeParser
    {
        /// <summary>
        /// Example: Parse("PairedCancellationFound") returns
        /// ClientIntentMeetingInquiryActionType.PairedCancellationFound, which has the value 7 by
        /// declaration order. The result depends only on the matched string, not on the order of
        /// the case labels.
        /// </summary>
        public static ClientIntentMeetingInquiryActionType Parse(string value)
        {
            switch (value)
            {
                case "SendCancellation":
                    return ClientIntentMeetingInquiryActionType.SendCancellation;
                case "ReviveMeeting":
                    return ClientIntentMeetingInquiryActionType.ReviveMeeting;
                case "SendUpdateForMaster":
                    return ClientIntentMeetingInquiryActionType.SendUpdateForMaster;
                case "MeetingAlreadyExists":
                    return ClientIntentMeetingInquiryActionType.MeetingAlreadyExists;
                case "ExistingOccurrence":
                    return ClientIntentMeetingInquiryActionType.ExistingOccurrence;
                case "HasDelegates":
                    return ClientIntentMeetingInquiryActionType.HasDelegates;
                case "DeletedVersionNotFound":
                    return ClientIntentMeetingInquiryActionType.DeletedVersionNotFound;
                case "PairedCancellationFound":
                    return ClientIntentMeetingInquiryActionType.PairedCancellationFound;
                // FailedToRevive is the last declared member and the last case. Adding a new
                // member after it needs a matching case placed before the closing brace, or that
                // member can never be produced.
                case "FailedToRevive":
                    return ClientIntentMeetingInquiryActionType.FailedToRevive;
            }
            // Any text outside the nine listed strings throws, including a value that differs only
            // in letter case.
            throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'ClientIntentMeetingInquiryActionType'.", new object[] { value }));
        }
    }

    /// <summary>
    /// Covers all nineteen ElcFolderType members, and each member is reachable by exactly one
    /// string.
    /// </summary>
    internal class ElcFolderTypeParser
    {
        /// <summary>
        /// Example: Parse("JunkEmail") returns ElcFolderType.JunkEmail, which has the value 5.
        /// Parse("Junk Email") throws, because the space makes it a different string.
        /// </summary>
        public static ElcFolderType Parse(string value)
        {
            // All is matched as an ordinary string and returned as its own member. No code here
            // widens it to, or combines it with, the other folder members.
            switch (value)
            {
                case "Calendar":
                    return ElcFolderType.Calendar;
                case "Contacts":
                    return ElcFolderType.Contacts;
                case "DeletedItems":
                    return ElcFolderType.DeletedItems;
                case "Drafts":
                    return ElcFolderType.Drafts;
                case "Inbox":
                    return ElcFolderType.Inbox;
                case "JunkEmail":
                    return ElcFolderType.JunkEmail;
                case "Journal":
                    return ElcFolderType.Journal;
                case "Notes":
                    return ElcFolderType.Notes;
                case "Outbox":
                    return ElcFolderType.Outbox;
                case "SentItems":
                    return ElcFolderType.SentItems;
                case "Tasks":
                    return ElcFolderType.Tasks;
                case "All":
                    return ElcFolderType.All;
                case "ManagedCustomFolder":
                    return ElcFolderType.ManagedCustomFolder;
                case "RssSubscriptions":
                    return ElcFolderType.RssSubscriptions;
                case "SyncIssues":
                    return ElcFolderType.SyncIssues;
                case "ConversationHistory":
                    return ElcFolderType.ConversationHistory;
                case "Personal":
                    return ElcFolderType.Personal;
                case "RecoverableItems":
                    return ElcFolderType.RecoverableItems;
                case "NonIpmRoot":
                    return ElcFolderType.NonIpmRoot;
            }
            // Reached for any folder string not listed above. Nothing is trimmed or normalised
            // before matching.
            throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'ElcFolderType'.", new object[] { value }));
        }
    }

    /// <summary>
    /// Maps the seven retention action strings to members with the same spelling.
    /// </summary>
    internal class RetentionActionTypeParser
    {
        /// <summary>
        /// "None" returns RetentionActionType.None, which has the value 0. That is also
        /// default(RetentionActionType), so a successfully parsed "None" holds the same value as an
        /// enum field that was never assigned.
        /// </summary>
        public static RetentionActionType Parse(string value)
        {
            // Example: "MoveToArchive" returns the member with value 6. "MoveToArchive" and
            // "MoveToFolder" share a prefix, but the switch compares whole strings, so neither can
            // match the other.
            switch (value)
            {
                case "None":
                    return RetentionActionType.None;
                case "MoveToDeletedItems":
                    return RetentionActionType.MoveToDeletedItems;
                case "MoveToFolder":
                    return RetentionActionType.MoveToFolder;
                case "DeleteAndAllowRecovery":
                    return RetentionActionType.DeleteAndAllowRecovery;
                case "PermanentlyDelete":
                    return RetentionActionType.PermanentlyDelete;
                case "MarkAsPastRetentionLimit":
                    return RetentionActionType.MarkAsPastRetentionLimit;
                case "MoveToArchive":
                    return RetentionActionType.MoveToArchive;
            }
            // An empty string does not map to None; it throws here like any other unlisted value.
            throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'RetentionActionType'.", new object[] { value }));
        }
    }

    /// <summary>
    /// Maps the ten distinguished property set names. Each case string equals its member name.
    /// </summary>
    internal class DistinguishedPropertySetTypeParser
    {
        /// <summary>
        /// Example: "PublicStrings" returns DistinguishedPropertySetType.PublicStrings, which has
        /// the value 3. "Task" returns the member of the same name, which has the value 8.
        /// </summary>
        public static DistinguishedPropertySetType Parse(string value)
        {
            // The strings are matched exactly and never trimmed, so surrounding whitespace in the
            // XML text makes the call throw.
            switch (value)
            {
                case "Meeting":
                    return DistinguishedPropertySetType.Meeting;
                case "Appointment":
                    return DistinguishedPropertySetType.Appointment;
                case "Common":
                    return DistinguishedPropertySetType.Common;
                case "PublicStrings":
                    return DistinguishedPropertySetType.PublicStrings;
                case "Address":
                    return DistinguishedPropertySetType.Address;
                case "InternetHeaders":
                    return DistinguishedPropertySetType.InternetHeaders;
                case "CalendarAssistant":
                    return DistinguishedPropertySetType.CalendarAssistant;
                case "UnifiedMessaging":
                    return DistinguishedPropertySetType.UnifiedMessaging;
                case "Task":
                    return DistinguishedPropertySetType.Task;
                case "Sharing":
                    return DistinguishedPropertySetType.Sharing;
            }
            // Unlisted set names throw instead of being passed through, so only these ten sets can
            // be represented.
            throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'DistinguishedPropertySetType'.", new object[] { value }));
        }
    }

    /// <summary>
    /// Maps all twenty-seven MAPI property type strings. They form scalar and array pairs, plus
    /// Error, Null and Object.
    /// </summary>
    internal class MapiPropertyTypeTypeParser
    {
        /// <summary>
        /// Example: "CLSIDArray" returns MapiPropertyTypeType.CLSIDArray. "ClsidArray" throws,
        /// because the upper-case CLSID spelling must match exactly.
        /// </summary>
        public static MapiPropertyTypeType Parse(string value)
        {
            // The string "Error" also appears in ResponseClassTypeParser. Which enum it becomes
            // depends only on which parser the caller invokes: here it gives
            // MapiPropertyTypeType.Error, which has the value 11.
            switch (value)
            {
                case "ApplicationTime":
                    return MapiPropertyTypeType.ApplicationTime;
                case "ApplicationTimeArray":
                    return MapiPropertyTypeType.ApplicationTimeArray;
                case "Binary":
                    return MapiPropertyTypeType.Binary;
                case "BinaryArray":
                    return MapiPropertyTypeType.BinaryArray;
                case "Boolean":
                    return MapiPropertyTypeType.Boolean;
                case "CLSID":
                    return MapiPropertyTypeType.CLSID;
                case "CLSIDArray":
                    return MapiPropertyTypeType.CLSIDArray;
                case "Currency":
                    return MapiPropertyTypeType.Currency;
                case "CurrencyArray":
                    return MapiPropertyTypeType.CurrencyArray;
                case "Double":
                    return MapiPropertyTypeType.Double;
                case "DoubleArray":
                    return MapiPropertyTypeType.DoubleArray;
                // Parsing "Error" returns the Error member normally; it does not throw.
                case "Error":
                    return MapiPropertyTypeType.Error;
                case "Float":
                    return MapiPropertyTypeType.Float;
                case "FloatArray":
                    return MapiPropertyTypeType.FloatArray;
                case "Integer":
                    return MapiPropertyTypeType.Integer;
                case "IntegerArray":
                    return MapiPropertyTypeType.IntegerArray;
                case "Long":
                    return MapiPropertyTypeType.Long;
                case "LongArray":
                    return MapiPropertyTypeType.LongArray;
                // "Null" is an ordinary listed string. It gives the member Null, which is separate
                // from a null reference; a null input still falls through to the throw.
                case "Null":
                    return MapiPropertyTypeType.Null;
                case "Object":
                    return MapiPropertyTypeType.Object;
                case "ObjectArray":
                    return MapiPropertyTypeType.ObjectArray;
                case "Short":
                    return MapiPropertyTypeType.Short;
                case "ShortArray":
                    return MapiPropertyTypeType.ShortArray;
                case "SystemTime":
                    return MapiPropertyTypeType.SystemTime;
                case "SystemTimeArray":
                    return MapiPropertyTypeType.SystemTimeArray;
                case "String":
                    return MapiPropertyTypeType.String;
                case "StringArray":
                    return MapiPropertyTypeType.StringArray;
            }
            // Any type string outside the twenty-seven listed throws, including a scalar name with
            // an array suffix that has no matching case.
            throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'MapiPropertyTypeType'.", new object[] { value }));
        }
    }

    /// <summary>
    /// Unlike the earlier parsers, these input strings have a prefix and a colon that the member
    /// names do not.
    /// </summary>
    internal class ExceptionPropertyURITypeParser
    {
        /// <summary>
        /// Example: "timezone:Offset" returns ExceptionPropertyURIType.TimeZoneOffset, with the Z
        /// capitalised even though the input has a lower-case z. So ToString() on the result gives
        /// "TimeZoneOffset", not the original wire string.
        /// </summary>
        public static ExceptionPropertyURIType Parse(string value)
        {
            // Only the full prefixed form matches. A bare "Offset" or "Name" without its prefix
            // throws.
            switch (value)
            {
                case "attachment:Name":
                    return ExceptionPropertyURIType.AttachmentName;
                case "attachment:ContentType":
                    return ExceptionPropertyURIType.AttachmentContentType;
                case "attachment:Content":
                    return ExceptionPropertyURIType.AttachmentContent;
                case "recurrence:Month":
                    return ExceptionPropertyURIType.RecurrenceMonth;
                case "recurrence:DayOfWeekIndex":
                    return ExceptionPropertyURIType.RecurrenceDayOfWeekIndex;
                case "recurrence:DaysOfWeek":
                    return ExceptionPropertyURIType.RecurrenceDaysOfWeek;
                case "recurrence:DayOfMonth":
                    return ExceptionPropertyURIType.RecurrenceDayOfMonth;
                case "recurrence:Interval":
                    return ExceptionPropertyURIType.RecurrenceInterval;
                case "recurrence:NumberOfOccurrences":
                    return ExceptionPropertyURIType.RecurrenceNumberOfOccurrences;
                case "timezone:Offset":
                    return ExceptionPropertyURIType.TimeZoneOffset;
            }
            // An unlisted URI string, or a listed one whose prefix differs in case, ends here.
            throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'ExceptionPropertyURIType'.", new object[] { value }));
        }
    }

    /// <summary>
    /// Maps dictionary field URIs. Several of them have three colon-separated parts.
    /// </summary>
    internal class DictionaryURITypeParser
    {
        /// <summary>
        /// Example: "contacts:PhysicalAddress:City" returns ContactsPhysicalAddressCity, and
        /// "distributionlist:Members:Member" returns DistributionListMembersMember with an
        /// upper-case L. Each colon is dropped and each part is capitalised to form the member
        /// name.
        /// </summary>
        public static DictionaryURIType Parse(string value)
        {
            // The whole URI is matched as one string. The parts are never split, so a URI with
            // extra or reordered parts throws instead of matching part of it.
            switch (value)
            {
                case "item:InternetMessageHeader":
                    return DictionaryURIType.ItemInternetMessageHeader;
                case "contacts:ImAddress":
                    return DictionaryURIType.ContactsImAddress;
                case "contacts:PhysicalAddress:Street":
                    return DictionaryURIType.ContactsPhysicalAddressStreet;
                case "contacts:PhysicalAddress:City":
                    return DictionaryURIType.ContactsPhysicalAddressCity;
                case "contacts:PhysicalAddress:State":
                    return DictionaryURIType.ContactsPhysicalAddressState;
                case "contacts:PhysicalAddress:CountryOrRegion":
                    return DictionaryURIType.ContactsPhysicalAddressCountryOrRegion;
                case "contacts:PhysicalAddress:PostalCode":
                    return DictionaryURIType.ContactsPhysicalAddressPostalCode;
                case "contacts:PhoneNumber":
                    return DictionaryURIType.ContactsPhoneNumber;
                case "contacts:EmailAddress":
                    return DictionaryURIType.ContactsEmailAddress;
                case "distributionlist:Members:Member":
                    return DictionaryURIType.DistributionListMembersMember;
            }
            // Reached for null, empty or unrecognised URIs. The thrown exception carries the raw
            // input in its message arguments.
            throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'DictionaryURIType'.", new object[] { value }));
        }
    }
}
