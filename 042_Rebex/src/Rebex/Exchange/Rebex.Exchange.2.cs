/*
 * Writes Exchange enum values as XML text. Eleven small writer classes each handle one enum type.
 * Each uses a switch that writes a fixed string literal for each listed member through
 * XmlWriter.WriteValue and throws ArgumentOutOfRangeException for anything not listed.
 * EnumValueWriter is the entry point for a value typed only as System.Enum: it compares the
 * value's runtime type against a long chain of enum types and passes the cast value to the static
 * R method of the matching class, with the writers defined here tested last. Every method is
 * static and no field holds state, so calls are independent and can come in any order.
 */
namespace Rebex.Exchange
{
    // this class knows valid values of ResolveNamesSearchScopeType and
    // can serialize them.
    internal class ResolveNamesSearchScopeTypeWriter
    {
        /// <summary>
        /// The value's text goes to the writer's current position, and the method returns right
        /// after, so the throw at the end runs only when no case matched and nothing has been
        /// written. Each literal equals the member name, e.g.
        /// ResolveNamesSearchScopeType.ContactsActiveDirectory writes ContactsActiveDirectory.
        /// Because the text is a literal and not value.ToString(), renaming a member does not
        /// change the output. A newly added member needs its own case here, or every call with it
        /// throws.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, ResolveNamesSearchScopeType value)
        {
            // A switch on an enum compares the underlying numbers, so a number cast to this type
            // that equals no listed member matches no case and drops through to the throw.
            switch (value)
            {
                // ActiveDirectory and ActiveDirectoryContacts are separate cases with separate
                // literals; the shorter name is not a prefix match for the longer one.
                case ResolveNamesSearchScopeType.ActiveDirectory:
                    writer.WriteValue("ActiveDirectory");
                    return;
                case ResolveNamesSearchScopeType.ActiveDirectoryContacts:
                    writer.WriteValue("ActiveDirectoryContacts");
                    return;
                case ResolveNamesSearchScopeType.Contacts:
                    writer.WriteValue("Contacts");
                    return;
                case ResolveNamesSearchScopeType.ContactsActiveDirectory:
                    writer.WriteValue("ContactsActiveDirectory");
                    return;
            }
            // Reached for any value without a case. The parameter name "value" becomes the
            // exception's ParamName, and the message embeds the value's ToString() through
            // string.Format.
            throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }

    // see ResolveNamesSearchScopeTypeWriter for more information
    internal class ConversationQueryTraversalTypeWriter
    {
        /// <summary>
        /// Same scheme with two cases, Shallow and Deep. This enum is a different type from
        /// ItemQueryTraversalType and FolderQueryTraversalType, even though all three write the
        /// text Shallow, so each type needs its own writer and its own branch in EnumValueWriter.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, ConversationQueryTraversalType value)
        {
            switch (value)
            {
                // ConversationQueryTraversalType.Shallow writes the same text as the Shallow
                // members of the other traversal enums; the output does not show which enum it
                // came from.
                case ConversationQueryTraversalType.Shallow:
                    writer.WriteValue("Shallow");
                    return;
                case ConversationQueryTraversalType.Deep:
                    writer.WriteValue("Deep");
                    return;
            }
            // Any value other than Shallow or Deep ends here with the formatted value in the
            // message.
            throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }

    // see ResolveNamesSearchScopeTypeWriter for more information
    internal class ViewFilterTypeWriter
    {
        /// <summary>
        /// This switch has ten cases, the most in this file. Names are written exactly as spelled,
        /// with no spacing or case change, e.g. ViewFilterType.ToOrCcMe writes ToOrCcMe and
        /// ViewFilterType.HasAttachment writes HasAttachment.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, ViewFilterType value)
        {
            switch (value)
            {
                case ViewFilterType.All:
                    writer.WriteValue("All");
                    return;
                case ViewFilterType.Flagged:
                    writer.WriteValue("Flagged");
                    return;
                case ViewFilterType.HasAttachment:
                    writer.WriteValue("HasAttachment");
                    return;
                case ViewFilterType.ToOrCcMe:
                    writer.WriteValue("ToOrCcMe");
                    return;
                case ViewFilterType.Unread:
                    writer.WriteValue("Unread");
                    return;
                // The three task filters, TaskActive, TaskOverdue and TaskCompleted, each have
                // their own case and literal.
                case ViewFilterType.TaskActive:
                    writer.WriteValue("TaskActive");
                    return;
                case ViewFilterType.TaskOverdue:
                    writer.WriteValue("TaskOverdue");
                    return;
                case ViewFilterType.TaskCompleted:
                    writer.WriteValue("TaskCompleted");
                    return;
                // NoClutter and Clutter are separate members and write different literals; neither
                // one is derived from the other.
                case ViewFilterType.NoClutter:
                    writer.WriteValue("NoClutter");
                    return;
                case ViewFilterType.Clutter:
                    writer.WriteValue("Clutter");
                    return;
            }
            // A value outside the ten listed members, such as a number cast to ViewFilterType that
            // no case lists, throws here.
            throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }

    // see ResolveNamesSearchScopeTypeWriter for more information
    internal class ItemQueryTraversalTypeWriter
    {
        /// <summary>
        /// Three cases: Shallow, SoftDeleted and Associated. FolderQueryTraversalType lists
        /// Shallow, Deep and SoftDeleted instead. No Deep case is listed here, so only these three
        /// names can be written for items.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, ItemQueryTraversalType value)
        {
            switch (value)
            {
                case ItemQueryTraversalType.Shallow:
                    writer.WriteValue("Shallow");
                    return;
                // SoftDeleted is written with the same literal as in
                // FolderQueryTraversalTypeWriter, though it belongs to a different enum type.
                case ItemQueryTraversalType.SoftDeleted:
                    writer.WriteValue("SoftDeleted");
                    return;
                case ItemQueryTraversalType.Associated:
                    writer.WriteValue("Associated");
                    return;
            }
            // Any ItemQueryTraversalType other than the three listed members throws.
            throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }

    // see ResolveNamesSearchScopeTypeWriter for more information
    internal class CalendarItemCreateOrDeleteOperationTypeWriter
    {
        /// <summary>
        /// Three cases. CalendarItemUpdateOperationTypeWriter covers a separate enum that adds
        /// SendOnlyToChanged and SendToChangedAndSaveCopy; the three names both enums share produce
        /// the same text in both writers.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, CalendarItemCreateOrDeleteOperationType value)
        {
            switch (value)
            {
                // CalendarItemCreateOrDeleteOperationType.SendToNone writes SendToNone, the same
                // text CalendarItemUpdateOperationType.SendToNone produces.
                case CalendarItemCreateOrDeleteOperationType.SendToNone:
                    writer.WriteValue("SendToNone");
                    return;
                case CalendarItemCreateOrDeleteOperationType.SendOnlyToAll:
                    writer.WriteValue("SendOnlyToAll");
                    return;
                case CalendarItemCreateOrDeleteOperationType.SendToAllAndSaveCopy:
                    writer.WriteValue("SendToAllAndSaveCopy");
                    return;
            }
            // Values beyond the three listed members throw.
            throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }

    // see ResolveNamesSearchScopeTypeWriter for more information
    internal class AffectedTaskOccurrencesTypeWriter
    {
        /// <summary>
        /// Two cases, AllOccurrences and SpecifiedOccurrenceOnly, written exactly as spelled.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, AffectedTaskOccurrencesType value)
        {
            switch (value)
            {
                case AffectedTaskOccurrencesType.AllOccurrences:
                    writer.WriteValue("AllOccurrences");
                    return;
                case AffectedTaskOccurrencesType.SpecifiedOccurrenceOnly:
                    writer.WriteValue("SpecifiedOccurrenceOnly");
                    return;
            }
            // Any other AffectedTaskOccurrencesType value, including a number cast to the type,
            // throws.
            throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }

    // see ResolveNamesSearchScopeTypeWriter for more information
    internal class ConflictResolutionTypeWriter
    {
        /// <summary>
        /// Three cases. ConflictResolutionType.AutoResolve writes AutoResolve; the order of the
        /// cases does not matter because each one returns.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, ConflictResolutionType value)
        {
            switch (value)
            {
                case ConflictResolutionType.NeverOverwrite:
                    writer.WriteValue("NeverOverwrite");
                    return;
                case ConflictResolutionType.AutoResolve:
                    writer.WriteValue("AutoResolve");
                    return;
                case ConflictResolutionType.AlwaysOverwrite:
                    writer.WriteValue("AlwaysOverwrite");
                    return;
            }
            // Unlisted ConflictResolutionType values throw instead of falling back to any of the
            // three names.
            throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }

    // see ResolveNamesSearchScopeTypeWriter for more information
    internal class MessageDispositionTypeWriter
    {
        /// <summary>
        /// Three cases: SaveOnly, SendOnly and SendAndSaveCopy. Each writes its literal and
        /// returns.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, MessageDispositionType value)
        {
            switch (value)
            {
                case MessageDispositionType.SaveOnly:
                    writer.WriteValue("SaveOnly");
                    return;
                case MessageDispositionType.SendOnly:
                    writer.WriteValue("SendOnly");
                    return;
                case MessageDispositionType.SendAndSaveCopy:
                    writer.WriteValue("SendAndSaveCopy");
                    return;
            }
            // Any other MessageDispositionType value throws.
            throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }

    // see ResolveNamesSearchScopeTypeWriter for more information
    internal class CalendarItemUpdateOperationTypeWriter
    {
        /// <summary>
        /// Five cases. They are the three names shared with CalendarItemCreateOrDeleteOperationType
        /// plus SendOnlyToChanged and SendToChangedAndSaveCopy, e.g.
        /// CalendarItemUpdateOperationType.SendToChangedAndSaveCopy writes
        /// SendToChangedAndSaveCopy.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, CalendarItemUpdateOperationType value)
        {
            switch (value)
            {
                case CalendarItemUpdateOperationType.SendToNone:
                    writer.WriteValue("SendToNone");
                    return;
                case CalendarItemUpdateOperationType.SendOnlyToAll:
                    writer.WriteValue("SendOnlyToAll");
                    return;
                case CalendarItemUpdateOperationType.SendOnlyToChanged:
                    writer.WriteValue("SendOnlyToChanged");
                    return;
                case CalendarItemUpdateOperationType.SendToAllAndSaveCopy:
                    writer.WriteValue("SendToAllAndSaveCopy");
                    return;
                case CalendarItemUpdateOperationType.SendToChangedAndSaveCopy:
                    writer.WriteValue("SendToChangedAndSaveCopy");
                    return;
            }
            // Values outside the five listed members throw.
            throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }

    // see ResolveNamesSearchScopeTypeWriter for more information
    internal class FolderQueryTraversalTypeWriter
    {
        /// <summary>
        /// Three cases: Shallow, Deep and SoftDeleted. The type is separate from
        /// ConversationQueryTraversalType and ItemQueryTraversalType, so it has its own dispatch
        /// branch.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, FolderQueryTraversalType value)
        {
            switch (value)
            {
                case FolderQueryTraversalType.Shallow:
                    writer.WriteValue("Shallow");
                    return;
                case FolderQueryTraversalType.Deep:
                    writer.WriteValue("Deep");
                    return;
                case FolderQueryTraversalType.SoftDeleted:
                    writer.WriteValue("SoftDeleted");
                    return;
            }
            // Unlisted FolderQueryTraversalType values throw.
            throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }

    // see ResolveNamesSearchScopeTypeWriter for more information
    internal class ExchangeVersionTypeWriter
    {
        /// <summary>
        /// Seven cases. The underscore in the service-pack names is part of the literal, e.g.
        /// ExchangeVersionType.Exchange2010_SP2 writes Exchange2010_SP2, not a spaced or dotted
        /// form.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, ExchangeVersionType value)
        {
            switch (value)
            {
                // Exchange2007 and Exchange2007_SP1 are distinct members with distinct literals;
                // the base name is not written for the service-pack member.
                case ExchangeVersionType.Exchange2007:
                    writer.WriteValue("Exchange2007");
                    return;
                case ExchangeVersionType.Exchange2007_SP1:
                    writer.WriteValue("Exchange2007_SP1");
                    return;
                case ExchangeVersionType.Exchange2010:
                    writer.WriteValue("Exchange2010");
                    return;
                case ExchangeVersionType.Exchange2010_SP1:
                    writer.WriteValue("Exchange2010_SP1");
                    return;
                case ExchangeVersionType.Exchange2010_SP2:
                    writer.WriteValue("Exchange2010_SP2");
                    return;
                case ExchangeVersionType.Exchange2013:
                    writer.WriteValue("Exchange2013");
                    return;
                case ExchangeVersionType.Exchange2013_SP1:
                    writer.WriteValue("Exchange2013_SP1");
                    return;
            }
            // A number cast to ExchangeVersionType that matches none of the seven members throws
            // here.
            throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }

    /// <summary>
    /// Dispatches a boxed enum to the writer for its exact type, so a caller that only has a
    /// System.Enum does not need to know which writer applies.
    /// </summary>
    internal class EnumValueWriter
    {
        /// <summary>
        /// Each test calls value.GetType() afresh and compares it with typeof(...) for equality, so
        /// a value matches only its own enum type. At most one branch can apply, and the order of
        /// the branches changes only how many comparisons run, not the output. A null value throws
        /// NullReferenceException at the first GetType() call. The cast inside each branch unboxes
        /// to the type just tested, so it cannot fail. There are 128 tests in the chain; an
        /// ExchangeVersionType value passes through 127 failed comparisons before it reaches its
        /// own.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, System.Enum value)
        {
            // ResponseCodeType, ResponseClassType and later ResponseTypeType are distinct types,
            // each tested on its own.
            if (value.GetType() == typeof(ResponseCodeType))
            {
                // The cast value is passed to the static R method of YPK together with the same
                // writer; every branch uses a different class.
                YPK.R(writer, (ResponseCodeType)value);
                return;
            }
            if (value.GetType() == typeof(ResponseClassType))
            {
                ZPK.R(writer, (ResponseClassType)value);
                return;
            }
            if (value.GetType() == typeof(UMMailboxTranscriptionEnabledSetting))
            {
                TPK.R(writer, (UMMailboxTranscriptionEnabledSetting)value);
                return;
            }
            if (value.GetType() == typeof(ClientIntentMeetingInquiryActionType))
            {
                NPK.R(writer, (ClientIntentMeetingInquiryActionType)value);
                return;
            }
            if (value.GetType() == typeof(ElcFolderType))
            {
                APK.R(writer, (ElcFolderType)value);
                return;
            }
            if (value.GetType() == typeof(RetentionActionType))
            {
                LPK.R(writer, (RetentionActionType)value);
                return;
            }
            if (value.GetType() == typeof(DistinguishedPropertySetType))
            {
                MPK.R(writer, (DistinguishedPropertySetType)value);
                return;
            }
            // MapiPropertyTypeType is matched by exact type like every other branch; a different
            // enum with the same member values would not match here.
            if (value.GetType() == typeof(MapiPropertyTypeType))
            {
                HPK.R(writer, (MapiPropertyTypeType)value);
                return;
            }
            // ExceptionPropertyURIType, DictionaryURIType and UnindexedFieldURIType are three
            // separate enum types with three separate handlers.
            if (value.GetType() == typeof(ExceptionPropertyURIType))
            {
                PPK.R(writer, (ExceptionPropertyURIType)value);
                return;
            }
            if (value.GetType() == typeof(DictionaryURIType))
            {
                BPK.R(writer, (DictionaryURIType)value);
                return;
            }
            if (value.GetType() == typeof(UnindexedFieldURIType))
            {
                OPK.R(writer, (UnindexedFieldURIType)value);
                return;
            }
            // BodyTypeType here and BodyTypeResponseType further down are different types, so each
            // one has its own test.
            if (value.GetType() == typeof(BodyTypeType))
            {
                GPK.R(writer, (BodyTypeType)value);
                return;
            }
            if (value.GetType() == typeof(MailboxTypeType))
            {
                UPK.R(writer, (MailboxTypeType)value);
                return;
            }
            if (value.GetType() == typeof(DistinguishedFolderIdNameType))
            {
                IPK.R(writer, (DistinguishedFolderIdNameType)value);
                return;
            }
            if (value.GetType() == typeof(LocationSourceType))
            {
                VPK.R(writer, (LocationSourceType)value);
                return;
            }
            if (value.GetType() == typeof(ClientExtensionProvidedToType))
            {
                XPK.R(writer, (ClientExtensionProvidedToType)value);
                return;
            }
            if (value.GetType() == typeof(ClientExtensionTypeType))
            {
                QPK.R(writer, (ClientExtensionTypeType)value);
                return;
            }
            if (value.GetType() == typeof(ClientExtensionScopeType))
            {
                EPK.R(writer, (ClientExtensionScopeType)value);
                return;
            }
            if (value.GetType() == typeof(SendPromptType))
            {
                WBK.R(writer, (SendPromptType)value);
                return;
            }
            if (value.GetType() == typeof(SensitivityChoicesType))
            {
                RBK.R(writer, (SensitivityChoicesType)value);
                return;
            }
            if (value.GetType() == typeof(LegacyFreeBusyType))
            {
                KBK.R(writer, (LegacyFreeBusyType)value);
                return;
            }
            if (value.GetType() == typeof(CalendarItemTypeType))
            {
                JBK.R(writer, (CalendarItemTypeType)value);
                return;
            }
            if (value.GetType() == typeof(ResponseTypeType))
            {
                SBK.R(writer, (ResponseTypeType)value);
                return;
            }
            if (value.GetType() == typeof(MonthNamesType))
            {
                FBK.R(writer, (MonthNamesType)value);
                return;
            }
            // DayOfWeekIndexType and DayOfWeekType are tested separately, and the value is cast to
            // whichever one matched.
            if (value.GetType() == typeof(DayOfWeekIndexType))
            {
                DBK.R(writer, (DayOfWeekIndexType)value);
                return;
            }
            if (value.GetType() == typeof(DayOfWeekType))
            {
                CBK.R(writer, (DayOfWeekType)value);
                return;
            }
            if (value.GetType() == typeof(TransitionTargetKindType))
            {
                YBK.R(writer, (TransitionTargetKindType)value);
                return;
            }
            if (value.GetType() == typeof(LobbyBypassType))
            {
                ZBK.R(writer, (LobbyBypassType)value);
                return;
            }
            if (value.GetType() == typeof(OnlineMeetingAccessLevelType))
            {
                TBK.R(writer, (OnlineMeetingAccessLevelType)value);
                return;
            }
            if (value.GetType() == typeof(PresentersType))
            {
                NBK.R(writer, (PresentersType)value);
                return;
            }
            if (value.GetType() == typeof(FileAsMappingType))
            {
                ABK.R(writer, (FileAsMappingType)value);
                return;
            }
            if (value.GetType() == typeof(EmailAddressKeyType))
            {
                LBK.R(writer, (EmailAddressKeyType)value);
                return;
            }
            if (value.GetType() == typeof(PhysicalAddressKeyType))
            {
                MBK.R(writer, (PhysicalAddressKeyType)value);
                return;
            }
            if (value.GetType() == typeof(PhoneNumberKeyType))
            {
                HBK.R(writer, (PhoneNumberKeyType)value);
                return;
            }
            if (value.GetType() == typeof(ContactSourceType))
            {
                PBK.R(writer, (ContactSourceType)value);
                return;
            }
            if (value.GetType() == typeof(ImAddressKeyType))
            {
                BBK.R(writer, (ImAddressKeyType)value);
                return;
            }
            if (value.GetType() == typeof(PhysicalAddressIndexType))
            {
                OBK.R(writer, (PhysicalAddressIndexType)value);
                return;
            }
            if (value.GetType() == typeof(MeetingRequestTypeType))
            {
                GBK.R(writer, (MeetingRequestTypeType)value);
                return;
            }
            if (value.GetType() == typeof(TaskDelegateStateType))
            {
                UBK.R(writer, (TaskDelegateStateType)value);
                return;
            }
            if (value.GetType() == typeof(TaskStatusType))
            {
                IBK.R(writer, (TaskStatusType)value);
                return;
            }
            if (value.GetType() == typeof(ImportanceChoicesType))
            {
                VBK.R(writer, (ImportanceChoicesType)value);
                return;
            }
            if (value.GetType() == typeof(FlagStatusType))
            {
                XBK.R(writer, (FlagStatusType)value);
                return;
            }
            if (value.GetType() == typeof(EmailPositionType))
            {
                QBK.R(writer, (EmailPositionType)value);
                return;
            }
            if (value.GetType() == typeof(PredictedMessageActionType))
            {
                EBK.R(writer, (PredictedMessageActionType)value);
                return;
            }
            if (value.GetType() == typeof(PredictedActionReasonType))
            {
                WOK.R(writer, (PredictedActionReasonType)value);
                return;
            }
            if (value.GetType() == typeof(IconIndexType))
            {
                ROK.R(writer, (IconIndexType)value);
                return;
            }
            if (value.GetType() == typeof(MemberStatusType))
            {
                KOK.R(writer, (MemberStatusType)value);
                return;
            }
            if (value.GetType() == typeof(ItemIndexErrorType))
            {
                JOK.R(writer, (ItemIndexErrorType)value);
                return;
            }
            if (value.GetType() == typeof(HoldStatusType))
            {
                SOK.R(writer, (HoldStatusType)value);
                return;
            }
            if (value.GetType() == typeof(MailboxSearchLocationType))
            {
                FOK.R(writer, (MailboxSearchLocationType)value);
                return;
            }
            if (value.GetType() == typeof(SearchResultType))
            {
                DOK.R(writer, (SearchResultType)value);
                return;
            }
            if (value.GetType() == typeof(RuleFieldURIType))
            {
                COK.R(writer, (RuleFieldURIType)value);
                return;
            }
            if (value.GetType() == typeof(RuleValidationErrorCodeType))
            {
                YOK.R(writer, (RuleValidationErrorCodeType)value);
                return;
            }
            if (value.GetType() == typeof(FlaggedForActionType))
            {
                ZOK.R(writer, (FlaggedForActionType)value);
                return;
            }
            // ItemsChoiceType3 and the other numbered ItemsChoiceType enums, tested further down,
            // are all distinct types. Exact type equality keeps ItemsChoiceType3 from matching the
            // ItemsChoiceType test.
            if (value.GetType() == typeof(ItemsChoiceType3))
            {
                TOK.R(writer, (ItemsChoiceType3)value);
                return;
            }
            if (value.GetType() == typeof(ItemChoiceType))
            {
                NOK.R(writer, (ItemChoiceType)value);
                return;
            }
            if (value.GetType() == typeof(ProtectionRuleActionKindType))
            {
                AOK.R(writer, (ProtectionRuleActionKindType)value);
                return;
            }
            if (value.GetType() == typeof(ReminderGroupType))
            {
                LOK.R(writer, (ReminderGroupType)value);
                return;
            }
            if (value.GetType() == typeof(UserConfigurationDictionaryObjectTypesType))
            {
                MOK.R(writer, (UserConfigurationDictionaryObjectTypesType)value);
                return;
            }
            if (value.GetType() == typeof(InvalidRecipientResponseCodeType))
            {
                HOK.R(writer, (InvalidRecipientResponseCodeType)value);
                return;
            }
            if (value.GetType() == typeof(DistinguishedUserType))
            {
                POK.R(writer, (DistinguishedUserType)value);
                return;
            }
            if (value.GetType() == typeof(DelegateFolderPermissionLevelType))
            {
                BOK.R(writer, (DelegateFolderPermissionLevelType)value);
                return;
            }
            if (value.GetType() == typeof(DeliverMeetingRequestsType))
            {
                OOK.R(writer, (DeliverMeetingRequestsType)value);
                return;
            }
            if (value.GetType() == typeof(IdFormatType))
            {
                GOK.R(writer, (IdFormatType)value);
                return;
            }
            // ItemsChoiceType2 has its own branch and handler, separate from ItemsChoiceType3
            // above.
            if (value.GetType() == typeof(ItemsChoiceType2))
            {
                UOK.R(writer, (ItemsChoiceType2)value);
                return;
            }
            if (value.GetType() == typeof(CalendarPermissionReadAccessType))
            {
                IOK.R(writer, (CalendarPermissionReadAccessType)value);
                return;
            }
            if (value.GetType() == typeof(CalendarPermissionLevelType))
            {
                VOK.R(writer, (CalendarPermissionLevelType)value);
                return;
            }
            if (value.GetType() == typeof(PermissionActionType))
            {
                XOK.R(writer, (PermissionActionType)value);
                return;
            }
            if (value.GetType() == typeof(PermissionReadAccessType))
            {
                QOK.R(writer, (PermissionReadAccessType)value);
                return;
            }
            // PermissionLevelType and CalendarPermissionLevelType are tested separately; the
            // calendar variant is not treated as this one.
            if (value.GetType() == typeof(PermissionLevelType))
            {
                EOK.R(writer, (PermissionLevelType)value);
                return;
            }
            // ContainmentModeType and ContainmentComparisonType are two different enums and go to
            // two different handlers.
            if (value.GetType() == typeof(ContainmentModeType))
            {
                WGK.R(writer, (ContainmentModeType)value);
                return;
            }
            if (value.GetType() == typeof(ContainmentComparisonType))
            {
                RGK.R(writer, (ContainmentComparisonType)value);
                return;
            }
            if (value.GetType() == typeof(SearchFolderTraversalType))
            {
                KGK.R(writer, (SearchFolderTraversalType)value);
                return;
            }
            if (value.GetType() == typeof(ItemsChoiceType1))
            {
                JGK.R(writer, (ItemsChoiceType1)value);
                return;
            }
            // The unnumbered ItemsChoiceType is tested after ItemsChoiceType1. Order does not
            // matter, because only the exact runtime type can match.
            if (value.GetType() == typeof(ItemsChoiceType))
            {
                SGK.R(writer, (ItemsChoiceType)value);
                return;
            }
            if (value.GetType() == typeof(ConnectionStatusType))
            {
                FGK.R(writer, (ConnectionStatusType)value);
                return;
            }
            if (value.GetType() == typeof(PhoneCallStateType))
            {
                DGK.R(writer, (PhoneCallStateType)value);
                return;
            }
            if (value.GetType() == typeof(ConnectionFailureCauseType))
            {
                CGK.R(writer, (ConnectionFailureCauseType)value);
                return;
            }
            if (value.GetType() == typeof(MailTipTypes))
            {
                YGK.R(writer, (MailTipTypes)value);
                return;
            }
            if (value.GetType() == typeof(ClientAccessTokenTypeType))
            {
                ZGK.R(writer, (ClientAccessTokenTypeType)value);
                return;
            }
            if (value.GetType() == typeof(FederatedDirectoryGroupTypeType))
            {
                TGK.R(writer, (FederatedDirectoryGroupTypeType)value);
                return;
            }
            if (value.GetType() == typeof(OofState))
            {
                NGK.R(writer, (OofState)value);
                return;
            }
            if (value.GetType() == typeof(ExternalAudience))
            {
                AGK.R(writer, (ExternalAudience)value);
                return;
            }
            if (value.GetType() == typeof(SuggestionQuality))
            {
                LGK.R(writer, (SuggestionQuality)value);
                return;
            }
            if (value.GetType() == typeof(FreeBusyViewType))
            {
                MGK.R(writer, (FreeBusyViewType)value);
                return;
            }
            // ItemsChoiceType4 completes the numbered set; each numbered type has exactly one
            // branch in this chain.
            if (value.GetType() == typeof(ItemsChoiceType4))
            {
                HGK.R(writer, (ItemsChoiceType4)value);
                return;
            }
            if (value.GetType() == typeof(SetClientExtensionActionIdType))
            {
                PGK.R(writer, (SetClientExtensionActionIdType)value);
                return;
            }
            if (value.GetType() == typeof(PreviewItemBaseShapeType))
            {
                BGK.R(writer, (PreviewItemBaseShapeType)value);
                return;
            }
            if (value.GetType() == typeof(ReminderActionType))
            {
                OGK.R(writer, (ReminderActionType)value);
                return;
            }
            if (value.GetType() == typeof(MeetingAttendeeType))
            {
                GGK.R(writer, (MeetingAttendeeType)value);
                return;
            }
            if (value.GetType() == typeof(NotificationEventTypeType))
            {
                UGK.R(writer, (NotificationEventTypeType)value);
                return;
            }
            if (value.GetType() == typeof(BodyTypeResponseType))
            {
                IGK.R(writer, (BodyTypeResponseType)value);
                return;
            }
            if (value.GetType() == typeof(ModernGroupTypeType))
            {
                VGK.R(writer, (ModernGroupTypeType)value);
                return;
            }
            if (value.GetType() == typeof(DefaultShapeNamesType))
            {
                XGK.R(writer, (DefaultShapeNamesType)value);
                return;
            }
            if (value.GetType() == typeof(ConversationActionTypeType))
            {
                QGK.R(writer, (ConversationActionTypeType)value);
                return;
            }
            if (value.GetType() == typeof(DisposalType))
            {
                EGK.R(writer, (DisposalType)value);
                return;
            }
            if (value.GetType() == typeof(RetentionType))
            {
                WUK.R(writer, (RetentionType)value);
                return;
            }
            if (value.GetType() == typeof(SortDirectionType))
            {
                RUK.R(writer, (SortDirectionType)value);
                return;
            }
            if (value.GetType() == typeof(AggregateType))
            {
                KUK.R(writer, (AggregateType)value);
                return;
            }
            if (value.GetType() == typeof(StandardGroupByType))
            {
                JUK.R(writer, (StandardGroupByType)value);
                return;
            }
            if (value.GetType() == typeof(IndexBasePointType))
            {
                SUK.R(writer, (IndexBasePointType)value);
                return;
            }
            if (value.GetType() == typeof(CreateActionType))
            {
                FUK.R(writer, (CreateActionType)value);
                return;
            }
            if (value.GetType() == typeof(UMCDRGroupByType))
            {
                DUK.R(writer, (UMCDRGroupByType)value);
                return;
            }
            if (value.GetType() == typeof(UMCDRFilterByType))
            {
                CUK.R(writer, (UMCDRFilterByType)value);
                return;
            }
            if (value.GetType() == typeof(UserPhotoSizeType))
            {
                YUK.R(writer, (UserPhotoSizeType)value);
                return;
            }
            if (value.GetType() == typeof(DisableReasonType))
            {
                ZUK.R(writer, (DisableReasonType)value);
                return;
            }
            if (value.GetType() == typeof(ConversationNodeSortOrder))
            {
                TUK.R(writer, (ConversationNodeSortOrder)value);
                return;
            }
            if (value.GetType() == typeof(SearchPageDirectionType))
            {
                NUK.R(writer, (SearchPageDirectionType)value);
                return;
            }
            if (value.GetType() == typeof(HoldActionType))
            {
                AUK.R(writer, (HoldActionType)value);
                return;
            }
            if (value.GetType() == typeof(SearchItemKindType))
            {
                LUK.R(writer, (SearchItemKindType)value);
                return;
            }
            if (value.GetType() == typeof(MessageTrackingReportTemplateType))
            {
                MUK.R(writer, (MessageTrackingReportTemplateType)value);
                return;
            }
            if (value.GetType() == typeof(ServiceConfigurationType))
            {
                HUK.R(writer, (ServiceConfigurationType)value);
                return;
            }
            if (value.GetType() == typeof(GetRemindersTypeReminderType))
            {
                PUK.R(writer, (GetRemindersTypeReminderType)value);
                return;
            }
            if (value.GetType() == typeof(TeamMailboxLifecycleStateType))
            {
                BUK.R(writer, (TeamMailboxLifecycleStateType)value);
                return;
            }
            if (value.GetType() == typeof(UserConfigurationPropertyType))
            {
                OUK.R(writer, (UserConfigurationPropertyType)value);
                return;
            }
            if (value.GetType() == typeof(SharingDataType))
            {
                GUK.R(writer, (SharingDataType)value);
                return;
            }
            if (value.GetType() == typeof(SyncFolderItemsScopeType))
            {
                UUK.R(writer, (SyncFolderItemsScopeType)value);
                return;
            }
            // From here on, values go to the writers defined above, so an unlisted member of these
            // enums raises ArgumentOutOfRangeException out of this method, with nothing written.
            if (value.GetType() == typeof(ResolveNamesSearchScopeType))
            {
                // ResolveNamesSearchScopeTypeWriter.Write does the member-to-text mapping for this
                // type; the branch only unboxes and forwards.
                ResolveNamesSearchScopeTypeWriter.Write(writer, (ResolveNamesSearchScopeType)value);
                return;
            }
            if (value.GetType() == typeof(ConversationQueryTraversalType))
            {
                ConversationQueryTraversalTypeWriter.Write(writer, (ConversationQueryTraversalType)value);
                return;
            }
            if (value.GetType() == typeof(ViewFilterType))
            {
                ViewFilterTypeWriter.Write(writer, (ViewFilterType)value);
                return;
            }
            if (value.GetType() == typeof(ItemQueryTraversalType))
            {
                ItemQueryTraversalTypeWriter.Write(writer, (ItemQueryTraversalType)value);
                return;
            }
            if (value.GetType() == typeof(CalendarItemCreateOrDeleteOperationType))
            {
                CalendarItemCreateOrDeleteOperationTypeWriter.Write(writer, (CalendarItemCreateOrDeleteOperationType)value);
                return;
            }
            if (value.GetType() == typeof(AffectedTaskOccurrencesType))
            {
                AffectedTaskOccurrencesTypeWriter.Write(writer, (AffectedTaskOccurrencesType)value);
                return;
            }
            if (value.GetType() == typeof(ConflictResolutionType))
            {
                ConflictResolutionTypeWriter.Write(writer, (ConflictResolutionType)value);
                return;
            }
            if (value.GetType() == typeof(MessageDispositionType))
            {
                MessageDispositionTypeWriter.Write(writer, (MessageDispositionType)value);
                return;
            }
            if (value.GetType() == typeof(CalendarItemUpdateOperationType))
            {
                CalendarItemUpdateOperationTypeWriter.Write(writer, (CalendarItemUpdateOperationType)value);
                return;
            }
            if (value.GetType() == typeof(FolderQueryTraversalType))
            {
                FolderQueryTraversalTypeWriter.Write(writer, (FolderQueryTraversalType)value);
                return;
            }
            // This last branch needs no return because the method ends after it. An enum of any
            // type that is not in this chain fails every test, and the method returns without
            // writing anything and without throwing.
            if (value.GetType() == typeof(ExchangeVersionType))
            {
                ExchangeVersionTypeWriter.Write(writer, (ExchangeVersionType)value);
            }
        }
    }
}
