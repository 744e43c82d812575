/*
 * Routes a boxed enum value to the XML writer routine for its exact enum type. WriteEnumValue
 * compares the runtime type of the value against a fixed chain of enum types. On the first match
 * it unboxes the value and passes it, with the caller's XmlWriter, to the static WriteXml of the
 * serializer class paired with that type, then returns. The class holds no state, so each call
 * depends only on its two arguments and on where the writer currently stands. A value whose type
 * is not in the chain reaches the end of it and leaves the writer untouched.
 */
using System;
using System.Xml;

namespace Rebex.Ews {
    /// <summary>
    /// Declares no fields, so nothing is shared between calls here; any shared state lies in the
    /// writer passed in or in the serializers it is handed to.
    /// </summary>
    internal class SerializationHelpers {
        /// <summary>
        /// Dispatches on value.GetType() with exact Type equality. Only a value whose runtime type
        /// is one of the listed enums gets written. The test looks at the type and not at the
        /// numeric value, so an unlisted enum, or another enum holding the same number, matches
        /// nothing. This method opens or closes no element and writes no text of its own.
        /// Everything that reaches the writer comes from the chosen serializer, so the caller must
        /// position the writer where that output belongs. value must be non-null; writer is passed
        /// through unchecked.
        /// </summary>
        public static void WriteEnumValue(System.Xml.XmlWriter writer, System.Enum value) {
            // A null value throws NullReferenceException here, before anything is written, because
            // GetType is called on the reference. Each branch calls GetType again. The runtime
            // type of a boxed value cannot change, so every call in one invocation returns the
            // same Type, and the branches see a consistent answer.
            if (value.GetType() == typeof(Rebex.Ews.AdditionalPropertyBaseShapeType)) {
                // The double cast views the argument as object and then unboxes it to the concrete
                // enum. The exact-type test just above ensures the serializer receives the value
                // under its own type. The same test-cast-call-return pattern repeats in every
                // branch below, each pairing one enum type with its own serializer class.
                Rebex.Ews.AdditionalPropertyBaseShapeTypeSerializer.WriteXml(writer, (Rebex.Ews.AdditionalPropertyBaseShapeType)(object)value);
                // Returning right after the serializer call ends the method with exactly one
                // WriteXml call for this value. This is the first of 128 branches, so a value of
                // this type is matched after a single comparison.
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.ResolveNamesSearchScopeType)) {
                // A ResolveNamesSearchScopeType value fails the first comparison and succeeds on
                // this second one, costing two GetType calls and two Type comparisons before
                // anything is written. In general, a type in branch n costs n comparisons, and an
                // unlisted type costs all 128 and writes nothing.
                Rebex.Ews.ResolveNamesSearchScopeTypeSerializer.WriteXml(writer, (Rebex.Ews.ResolveNamesSearchScopeType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.ItemResponseShapeDefaultShapeType)) {
                Rebex.Ews.ItemResponseShapeDefaultShapeTypeSerializer.WriteXml(writer, (Rebex.Ews.ItemResponseShapeDefaultShapeType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.ConversationResponseShapeDefaultShapeType)) {
                // Several ResponseShapeDefaultShapeType enums sit in this chain: item,
                // conversation and contacts view. They are still separate Type objects, so a value
                // of one can never reach another's serializer, even if their members look alike.
                Rebex.Ews.ConversationResponseShapeDefaultShapeTypeSerializer.WriteXml(writer, (Rebex.Ews.ConversationResponseShapeDefaultShapeType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.CalendarPermissionLevelType)) {
                Rebex.Ews.CalendarPermissionLevelTypeSerializer.WriteXml(writer, (Rebex.Ews.CalendarPermissionLevelType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.DelegateUserResponseMessageResultType)) {
                // Several ResponseMessageResultType enums appear in the chain: delegate user,
                // snooze reminder, exception and post item. Each is matched only by its own branch
                // and written only by its own serializer class.
                Rebex.Ews.DelegateUserResponseMessageResultTypeSerializer.WriteXml(writer, (Rebex.Ews.DelegateUserResponseMessageResultType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.DeliverMeetingRequestsType)) {
                Rebex.Ews.DeliverMeetingRequestsTypeSerializer.WriteXml(writer, (Rebex.Ews.DeliverMeetingRequestsType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.ResponseTypeType)) {
                // ResponseTypeType here and ResponseSchemaTypeType in the next branch are distinct
                // types. Type equality ignores similar names and underlying integers, so a
                // ResponseTypeType value whose number equals some ResponseSchemaTypeType member
                // still comes only here.
                Rebex.Ews.ResponseTypeTypeSerializer.WriteXml(writer, (Rebex.Ews.ResponseTypeType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.ResponseSchemaTypeType)) {
                Rebex.Ews.ResponseSchemaTypeTypeSerializer.WriteXml(writer, (Rebex.Ews.ResponseSchemaTypeType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.ContactsViewResponseShapeDefaultShapeType)) {
                Rebex.Ews.ContactsViewResponseShapeDefaultShapeTypeSerializer.WriteXml(writer, (Rebex.Ews.ContactsViewResponseShapeDefaultShapeType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.ResetMailTipConfigurationMailTipConfigurationValueType)) {
                Rebex.Ews.ResetMailTipConfigurationMailTipConfigurationValueTypeSerializer.WriteXml(writer, (Rebex.Ews.ResetMailTipConfigurationMailTipConfigurationValueType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.EffectiveRightsPropertyName)) {
                Rebex.Ews.EffectiveRightsPropertyNameSerializer.WriteXml(writer, (Rebex.Ews.EffectiveRightsPropertyName)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.NonIndexableItemDetailErrorKind)) {
                // NonIndexableItemDetailErrorKind here and NonIndexableItemDetailActionCodes
                // further down are separate branches with separate serializers. A value is written
                // by whichever one matches its own Type, never by both.
                Rebex.Ews.NonIndexableItemDetailErrorKindSerializer.WriteXml(writer, (Rebex.Ews.NonIndexableItemDetailErrorKind)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SnoozeReminderResponseMessageResultType)) {
                Rebex.Ews.SnoozeReminderResponseMessageResultTypeSerializer.WriteXml(writer, (Rebex.Ews.SnoozeReminderResponseMessageResultType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.MeetingTimeSuggestionConfidenceType)) {
                Rebex.Ews.MeetingTimeSuggestionConfidenceTypeSerializer.WriteXml(writer, (Rebex.Ews.MeetingTimeSuggestionConfidenceType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.FreeBusyViewOptionsRequestedViewType)) {
                // The serializer call is not wrapped in try or catch. An exception thrown inside
                // any WriteXml leaves through this method to the caller, and nothing here undoes
                // output the serializer already wrote before failing.
                Rebex.Ews.FreeBusyViewOptionsRequestedViewTypeSerializer.WriteXml(writer, (Rebex.Ews.FreeBusyViewOptionsRequestedViewType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.ExceptionResponseMessageResultType)) {
                Rebex.Ews.ExceptionResponseMessageResultTypeSerializer.WriteXml(writer, (Rebex.Ews.ExceptionResponseMessageResultType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.MeetingTimeSuggestionSuggestionQualityType)) {
                Rebex.Ews.MeetingTimeSuggestionSuggestionQualityTypeSerializer.WriteXml(writer, (Rebex.Ews.MeetingTimeSuggestionSuggestionQualityType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SignatureTypeType)) {
                Rebex.Ews.SignatureTypeTypeSerializer.WriteXml(writer, (Rebex.Ews.SignatureTypeType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) {
                // This is the only branch whose enum comes from the Rebex.Exchange namespace,
                // while its serializer still lives in Rebex.Ews. Matching is on the full Type, so
                // an enum with the same simple name in another namespace would not be caught by
                // this test.
                Rebex.Ews.SensitivityChoicesTypeSerializer.WriteXml(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.DaysOfWeekType)) {
                // DaysOfWeekType here and DayOfWeekType two branches below are different enums
                // with separate serializers. A value of one never reaches the other's WriteXml,
                // because each is selected only by its own exact Type.
                Rebex.Ews.DaysOfWeekTypeSerializer.WriteXml(writer, (Rebex.Ews.DaysOfWeekType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.DistinguishedFolderIdNameType)) {
                Rebex.Ews.DistinguishedFolderIdNameTypeSerializer.WriteXml(writer, (Rebex.Ews.DistinguishedFolderIdNameType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.DayOfWeekType)) {
                // Worked trace: a DayOfWeekType value boxed as Enum fails the 22 comparisons above
                // and matches here as the 23rd. It is unboxed to DayOfWeekType and written by
                // DayOfWeekTypeSerializer. The method then returns without evaluating the
                // remaining 105 branches.
                Rebex.Ews.DayOfWeekTypeSerializer.WriteXml(writer, (Rebex.Ews.DayOfWeekType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.FreeBusyViewOptionsMergedFreeBusyIntervalInMinutesType)) {
                Rebex.Ews.FreeBusyViewOptionsMergedFreeBusyIntervalInMinutesTypeSerializer.WriteXml(writer, (Rebex.Ews.FreeBusyViewOptionsMergedFreeBusyIntervalInMinutesType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.TroubleshootingContextCallerType)) {
                Rebex.Ews.TroubleshootingContextCallerTypeSerializer.WriteXml(writer, (Rebex.Ews.TroubleshootingContextCallerType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.ResolutionSetResolutionSource)) {
                Rebex.Ews.ResolutionSetResolutionSourceSerializer.WriteXml(writer, (Rebex.Ews.ResolutionSetResolutionSource)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.FileAsMappingType)) {
                Rebex.Ews.FileAsMappingTypeSerializer.WriteXml(writer, (Rebex.Ews.FileAsMappingType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SuggestionArrayElementSuggestionQuality)) {
                Rebex.Ews.SuggestionArrayElementSuggestionQualitySerializer.WriteXml(writer, (Rebex.Ews.SuggestionArrayElementSuggestionQuality)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.AdditionalPropertyBasePropertyServiceType)) {
                Rebex.Ews.AdditionalPropertyBasePropertyServiceTypeSerializer.WriteXml(writer, (Rebex.Ews.AdditionalPropertyBasePropertyServiceType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.KnownFolderIdNameType)) {
                // KnownFolderIdNameType and DistinguishedFolderIdNameType in branch 22 are
                // separate entries. Which serializer writes a folder name depends only on which of
                // the two enum types the caller's value actually has.
                Rebex.Ews.KnownFolderIdNameTypeSerializer.WriteXml(writer, (Rebex.Ews.KnownFolderIdNameType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.WeekIndexType)) {
                Rebex.Ews.WeekIndexTypeSerializer.WriteXml(writer, (Rebex.Ews.WeekIndexType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.NonIndexableItemDetailActionCodes)) {
                Rebex.Ews.NonIndexableItemDetailActionCodesSerializer.WriteXml(writer, (Rebex.Ews.NonIndexableItemDetailActionCodes)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.TroubleshootingContextClientTimeZoneOffsetType)) {
                Rebex.Ews.TroubleshootingContextClientTimeZoneOffsetTypeSerializer.WriteXml(writer, (Rebex.Ews.TroubleshootingContextClientTimeZoneOffsetType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.CustomerType)) {
                Rebex.Ews.CustomerTypeSerializer.WriteXml(writer, (Rebex.Ews.CustomerType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.MailTipsMailTipTypeType)) {
                Rebex.Ews.MailTipsMailTipTypeTypeSerializer.WriteXml(writer, (Rebex.Ews.MailTipsMailTipTypeType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.PostItemResponseMessageResultType)) {
                // A nullable enum that has a value boxes to its plain enum type and is matched
                // normally. One without a value arrives as a null reference and throws at the
                // first GetType call.
                Rebex.Ews.PostItemResponseMessageResultTypeSerializer.WriteXml(writer, (Rebex.Ews.PostItemResponseMessageResultType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.RecurrencePatternMonthlyTypeType)) {
                Rebex.Ews.RecurrencePatternMonthlyTypeTypeSerializer.WriteXml(writer, (Rebex.Ews.RecurrencePatternMonthlyTypeType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.PersonaType)) {
                Rebex.Ews.PersonaTypeSerializer.WriteXml(writer, (Rebex.Ews.PersonaType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.TimeZoneDefinitionTypeType)) {
                Rebex.Ews.TimeZoneDefinitionTypeTypeSerializer.WriteXml(writer, (Rebex.Ews.TimeZoneDefinitionTypeType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.NewBodyContentTypeType)) {
                // This is the last named enum. From the next branch on, the chain continues with
                // the SchemaEnum types in ascending numeric order, each handled exactly like the
                // named ones. Every listed type appears once, so order decides only how many
                // comparisons run before a match, not which serializer is chosen.
                Rebex.Ews.NewBodyContentTypeTypeSerializer.WriteXml(writer, (Rebex.Ews.NewBodyContentTypeType)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum041)) {
                // SchemaEnum041 is the 41st branch, so its numeric suffix equals its position in
                // the chain. The same holds for every SchemaEnum down to SchemaEnum128 in the last
                // branch.
                Rebex.Ews.SchemaEnum041Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum041)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum042)) {
                Rebex.Ews.SchemaEnum042Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum042)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum043)) {
                Rebex.Ews.SchemaEnum043Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum043)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum044)) {
                Rebex.Ews.SchemaEnum044Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum044)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum045)) {
                Rebex.Ews.SchemaEnum045Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum045)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum046)) {
                Rebex.Ews.SchemaEnum046Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum046)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum047)) {
                Rebex.Ews.SchemaEnum047Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum047)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum048)) {
                Rebex.Ews.SchemaEnum048Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum048)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum049)) {
                // Supporting another enum requires its own branch here plus a serializer class
                // with a static WriteXml taking the writer and that enum. Without the branch,
                // values of the new type are skipped silently.
                Rebex.Ews.SchemaEnum049Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum049)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum050)) {
                Rebex.Ews.SchemaEnum050Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum050)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum051)) {
                Rebex.Ews.SchemaEnum051Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum051)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum052)) {
                Rebex.Ews.SchemaEnum052Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum052)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum053)) {
                Rebex.Ews.SchemaEnum053Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum053)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum054)) {
                Rebex.Ews.SchemaEnum054Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum054)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum055)) {
                Rebex.Ews.SchemaEnum055Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum055)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum056)) {
                Rebex.Ews.SchemaEnum056Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum056)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum057)) {
                Rebex.Ews.SchemaEnum057Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum057)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum058)) {
                Rebex.Ews.SchemaEnum058Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum058)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum059)) {
                Rebex.Ews.SchemaEnum059Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum059)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum060)) {
                // Deleting any branch does not cause an error. Values of that type simply fall
                // through to the end and produce no XML.
                Rebex.Ews.SchemaEnum060Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum060)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum061)) {
                Rebex.Ews.SchemaEnum061Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum061)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum062)) {
                Rebex.Ews.SchemaEnum062Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum062)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum063)) {
                Rebex.Ews.SchemaEnum063Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum063)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum064)) {
                Rebex.Ews.SchemaEnum064Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum064)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum065)) {
                Rebex.Ews.SchemaEnum065Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum065)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum066)) {
                Rebex.Ews.SchemaEnum066Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum066)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum067)) {
                Rebex.Ews.SchemaEnum067Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum067)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum068)) {
                Rebex.Ews.SchemaEnum068Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum068)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum069)) {
                Rebex.Ews.SchemaEnum069Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum069)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum070)) {
                Rebex.Ews.SchemaEnum070Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum070)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum071)) {
                // Reordering branches keeps the output the same, because no type is listed twice.
                // Only the number of comparisons for a given type changes.
                Rebex.Ews.SchemaEnum071Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum071)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum072)) {
                Rebex.Ews.SchemaEnum072Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum072)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum073)) {
                Rebex.Ews.SchemaEnum073Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum073)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum074)) {
                Rebex.Ews.SchemaEnum074Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum074)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum075)) {
                Rebex.Ews.SchemaEnum075Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum075)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum076)) {
                Rebex.Ews.SchemaEnum076Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum076)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum077)) {
                Rebex.Ews.SchemaEnum077Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum077)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum078)) {
                Rebex.Ews.SchemaEnum078Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum078)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum079)) {
                Rebex.Ews.SchemaEnum079Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum079)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum080)) {
                Rebex.Ews.SchemaEnum080Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum080)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum081)) {
                Rebex.Ews.SchemaEnum081Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum081)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum082)) {
                // An enum value outside the declared members, such as one cast from an arbitrary
                // integer, still carries its enum's Type and is routed to that serializer. How
                // such a number is written is decided there, not here.
                Rebex.Ews.SchemaEnum082Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum082)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum083)) {
                Rebex.Ews.SchemaEnum083Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum083)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum084)) {
                Rebex.Ews.SchemaEnum084Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum084)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum085)) {
                Rebex.Ews.SchemaEnum085Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum085)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum086)) {
                Rebex.Ews.SchemaEnum086Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum086)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum087)) {
                Rebex.Ews.SchemaEnum087Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum087)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum088)) {
                Rebex.Ews.SchemaEnum088Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum088)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum089)) {
                Rebex.Ews.SchemaEnum089Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum089)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum090)) {
                Rebex.Ews.SchemaEnum090Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum090)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum091)) {
                Rebex.Ews.SchemaEnum091Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum091)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum092)) {
                Rebex.Ews.SchemaEnum092Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum092)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum093)) {
                // Enums cannot be derived from, so the exact == test on Type gives the same result
                // an is check would. No earlier branch can capture a later branch's type.
                Rebex.Ews.SchemaEnum093Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum093)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum094)) {
                Rebex.Ews.SchemaEnum094Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum094)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum095)) {
                Rebex.Ews.SchemaEnum095Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum095)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum096)) {
                Rebex.Ews.SchemaEnum096Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum096)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum097)) {
                Rebex.Ews.SchemaEnum097Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum097)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum098)) {
                Rebex.Ews.SchemaEnum098Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum098)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum099)) {
                Rebex.Ews.SchemaEnum099Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum099)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum100)) {
                Rebex.Ews.SchemaEnum100Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum100)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum101)) {
                Rebex.Ews.SchemaEnum101Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum101)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum102)) {
                Rebex.Ews.SchemaEnum102Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum102)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum103)) {
                Rebex.Ews.SchemaEnum103Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum103)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum104)) {
                // The method returns void, so callers get no signal whether a branch matched. Only
                // the writer's output shows whether anything was written.
                Rebex.Ews.SchemaEnum104Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum104)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum105)) {
                Rebex.Ews.SchemaEnum105Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum105)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum106)) {
                Rebex.Ews.SchemaEnum106Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum106)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum107)) {
                Rebex.Ews.SchemaEnum107Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum107)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum108)) {
                Rebex.Ews.SchemaEnum108Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum108)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum109)) {
                Rebex.Ews.SchemaEnum109Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum109)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum110)) {
                Rebex.Ews.SchemaEnum110Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum110)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum111)) {
                Rebex.Ews.SchemaEnum111Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum111)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum112)) {
                Rebex.Ews.SchemaEnum112Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum112)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum113)) {
                Rebex.Ews.SchemaEnum113Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum113)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum114)) {
                Rebex.Ews.SchemaEnum114Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum114)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum115)) {
                // The writer reference is never inspected in this method. A null or unusable
                // writer shows up, if at all, only inside the matched serializer, and with an
                // unmatched value it is not touched.
                Rebex.Ews.SchemaEnum115Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum115)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum116)) {
                Rebex.Ews.SchemaEnum116Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum116)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum117)) {
                Rebex.Ews.SchemaEnum117Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum117)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum118)) {
                Rebex.Ews.SchemaEnum118Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum118)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum119)) {
                Rebex.Ews.SchemaEnum119Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum119)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum120)) {
                Rebex.Ews.SchemaEnum120Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum120)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum121)) {
                Rebex.Ews.SchemaEnum121Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum121)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum122)) {
                Rebex.Ews.SchemaEnum122Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum122)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum123)) {
                Rebex.Ews.SchemaEnum123Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum123)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum124)) {
                Rebex.Ews.SchemaEnum124Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum124)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum125)) {
                // Near the end of the chain, each type pays for every failed comparison above it.
                // SchemaEnum125 is matched only on the 125th test.
                Rebex.Ews.SchemaEnum125Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum125)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum126)) {
                Rebex.Ews.SchemaEnum126Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum126)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum127)) {
                Rebex.Ews.SchemaEnum127Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum127)(object)value);
                return;
            }
            else if (value.GetType() == typeof(Rebex.Ews.SchemaEnum128)) {
                // Last branch: SchemaEnum128 is matched after 127 failed comparisons. If this test
                // also fails, control leaves the if-chain and the method ends normally, with
                // nothing written and no exception. A missing branch therefore shows up only as
                // absent XML in the output.
                Rebex.Ews.SchemaEnum128Serializer.WriteXml(writer, (Rebex.Ews.SchemaEnum128)(object)value);
                return;
            }
        }
    }
}
