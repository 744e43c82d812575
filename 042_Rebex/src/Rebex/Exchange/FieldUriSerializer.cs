/*
 * Maps each value of the UnindexedFieldURIType enum to a fixed field URI string of the form
 * "prefix:Name", such as "item:Subject" or "calendar:Start". The same 340-entry table appears
 * twice. WriteFieldUri pushes the chosen string into an XmlWriter as a text value, and
 * ToFieldUriString returns it to the caller. Both methods are static and read no fields, so no
 * state carries over between calls and their order does not matter. Both throw
 * ArgumentOutOfRangeException with parameter name "value" for any enum value the table does not
 * list.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Xml;

	/// <summary>
	/// Holds no fields, only the two static lookups. The two switch statements are independent
	/// copies of one table. When a case is added, removed or retyped in one method, the same edit
	/// has to be made in the other. Otherwise writing a field to XML and converting it to a string
	/// would disagree for that value, or one method would throw where the other succeeds.
	/// </summary>
	internal class FieldUriSerializer
	{
		/// <summary>
		/// Does nothing and sets up nothing. Both members are static, so callers reach them through
		/// the type name, and an instance made here carries no data they could use.
		/// </summary>
		public FieldUriSerializer()
		{
		}

		/// <summary>
		/// Writes exactly one text value, the field URI for the given enum value, at the writer's
		/// current position. It never starts or ends an element or attribute, so the caller must
		/// already have opened the element or attribute that should contain the text and must close
		/// it afterwards. XmlWriter.WriteValue escapes the text for XML, but none of the strings
		/// here contain characters that need it. Example: itemSubject leads to
		/// writer.WriteValue("item:Subject") and nothing else.
		/// </summary>
		public static void WriteFieldUri(XmlWriter writer, UnindexedFieldURIType value)
		{
			// The switch tests this local copy, while the exception message further down formats
			// the parameter itself. Both hold the same value, so either gives the same result.
			UnindexedFieldURIType unindexedFieldURIType = value;
			// Each case makes one WriteValue call and then breaks, so a single call never writes
			// two strings. The cases are grouped by prefix (folder, item, message, meeting,
			// meetingRequest, calendar, task, contacts, distributionlist, postitem, conversation,
			// persona). The grouping is only for reading, because a C# switch on an enum picks the
			// matching case whatever its position.
			switch (unindexedFieldURIType)
			{
			// The 15 "folder:" entries run from here down to folderArchiveTag. The enum member
			// name is the prefix followed by the property name, so folderFolderId becomes
			// "folder:FolderId", with the word doubled in the member name but not in the output.
			case UnindexedFieldURIType.folderFolderId:
				writer.WriteValue("folder:FolderId");
				break;
			// "folder:ParentFolderId" and "item:ParentFolderId" share the part after the colon.
			// Only the prefix keeps them apart, so the full string, prefix included, has to be
			// written.
			case UnindexedFieldURIType.folderParentFolderId:
				writer.WriteValue("folder:ParentFolderId");
				break;
			// "DisplayName" occurs after three prefixes: folder here, and contacts and persona
			// further down. Each enum member maps to its own full string, so changing this case
			// affects only folderDisplayName.
			case UnindexedFieldURIType.folderDisplayName:
				writer.WriteValue("folder:DisplayName");
				break;
			// "folder:UnreadCount" has a twin in the conversation group,
			// "conversation:UnreadCount". They are separate cases with separate strings, and
			// neither can stand in for the other.
			case UnindexedFieldURIType.folderUnreadCount:
				writer.WriteValue("folder:UnreadCount");
				break;
			case UnindexedFieldURIType.folderTotalCount:
				writer.WriteValue("folder:TotalCount");
				break;
			case UnindexedFieldURIType.folderChildFolderCount:
				writer.WriteValue("folder:ChildFolderCount");
				break;
			case UnindexedFieldURIType.folderFolderClass:
				writer.WriteValue("folder:FolderClass");
				break;
			case UnindexedFieldURIType.folderSearchParameters:
				writer.WriteValue("folder:SearchParameters");
				break;
			case UnindexedFieldURIType.folderManagedFolderInformation:
				writer.WriteValue("folder:ManagedFolderInformation");
				break;
			case UnindexedFieldURIType.folderPermissionSet:
				writer.WriteValue("folder:PermissionSet");
				break;
			// "folder:EffectiveRights" and "folder:SharingEffectiveRights" are two distinct
			// entries, and an item-level "item:EffectiveRights" also exists. Each needs its exact
			// text, because a dropped or extra word simply produces a different string.
			case UnindexedFieldURIType.folderEffectiveRights:
				writer.WriteValue("folder:EffectiveRights");
				break;
			case UnindexedFieldURIType.folderSharingEffectiveRights:
				writer.WriteValue("folder:SharingEffectiveRights");
				break;
			case UnindexedFieldURIType.folderDistinguishedFolderId:
				writer.WriteValue("folder:DistinguishedFolderId");
				break;
			// PolicyTag and ArchiveTag appear under both the folder and item prefixes. The folder
			// pair ends the folder group, and the item pair sits later among the item entries.
			case UnindexedFieldURIType.folderPolicyTag:
				writer.WriteValue("folder:PolicyTag");
				break;
			case UnindexedFieldURIType.folderArchiveTag:
				writer.WriteValue("folder:ArchiveTag");
				break;
			// The 56 "item:" entries begin here and run through itemIconIndex, the largest group
			// apart from persona. As with the folder group, itemItemId shows that the member name
			// repeats the word that the string writes once: "item:ItemId".
			case UnindexedFieldURIType.itemItemId:
				writer.WriteValue("item:ItemId");
				break;
			case UnindexedFieldURIType.itemParentFolderId:
				writer.WriteValue("item:ParentFolderId");
				break;
			case UnindexedFieldURIType.itemItemClass:
				writer.WriteValue("item:ItemClass");
				break;
			case UnindexedFieldURIType.itemMimeContent:
				writer.WriteValue("item:MimeContent");
				break;
			case UnindexedFieldURIType.itemAttachments:
				writer.WriteValue("item:Attachments");
				break;
			case UnindexedFieldURIType.itemSubject:
				writer.WriteValue("item:Subject");
				break;
			// Item timestamps are spelled with "DateTime" leading ("DateTimeReceived",
			// "DateTimeSent", "DateTimeCreated"), while "LastModifiedTime" and "ReminderNextTime"
			// end in "Time". The strings must be copied exactly as shown, not rebuilt from a
			// naming rule.
			case UnindexedFieldURIType.itemDateTimeReceived:
				writer.WriteValue("item:DateTimeReceived");
				break;
			case UnindexedFieldURIType.itemSize:
				writer.WriteValue("item:Size");
				break;
			case UnindexedFieldURIType.itemCategories:
				writer.WriteValue("item:Categories");
				break;
			case UnindexedFieldURIType.itemHasAttachments:
				writer.WriteValue("item:HasAttachments");
				break;
			case UnindexedFieldURIType.itemImportance:
				writer.WriteValue("item:Importance");
				break;
			case UnindexedFieldURIType.itemInReplyTo:
				writer.WriteValue("item:InReplyTo");
				break;
			case UnindexedFieldURIType.itemInternetMessageHeaders:
				writer.WriteValue("item:InternetMessageHeaders");
				break;
			// The run of "Is" flags from here through itemIsUnmodified gives six separate strings.
			// Each case writes only its own flag name, so adding a new flag means adding a new
			// case, not changing any of these.
			case UnindexedFieldURIType.itemIsAssociated:
				writer.WriteValue("item:IsAssociated");
				break;
			case UnindexedFieldURIType.itemIsDraft:
				writer.WriteValue("item:IsDraft");
				break;
			case UnindexedFieldURIType.itemIsFromMe:
				writer.WriteValue("item:IsFromMe");
				break;
			case UnindexedFieldURIType.itemIsResend:
				writer.WriteValue("item:IsResend");
				break;
			case UnindexedFieldURIType.itemIsSubmitted:
				writer.WriteValue("item:IsSubmitted");
				break;
			case UnindexedFieldURIType.itemIsUnmodified:
				writer.WriteValue("item:IsUnmodified");
				break;
			case UnindexedFieldURIType.itemDateTimeSent:
				writer.WriteValue("item:DateTimeSent");
				break;
			case UnindexedFieldURIType.itemDateTimeCreated:
				writer.WriteValue("item:DateTimeCreated");
				break;
			// "item:Body", "item:UniqueBody", "item:NormalizedBody" and "item:TextBody" are four
			// different entries. They are spread through the group rather than kept next to each
			// other, so a search for one of them will not turn up the others.
			case UnindexedFieldURIType.itemBody:
				writer.WriteValue("item:Body");
				break;
			case UnindexedFieldURIType.itemResponseObjects:
				writer.WriteValue("item:ResponseObjects");
				break;
			case UnindexedFieldURIType.itemSensitivity:
				writer.WriteValue("item:Sensitivity");
				break;
			// The four reminder entries (DueBy, IsSet, NextTime, MinutesBeforeStart) share the
			// "Reminder" stem, but each is a complete, separate field name after the "item:"
			// prefix.
			case UnindexedFieldURIType.itemReminderDueBy:
				writer.WriteValue("item:ReminderDueBy");
				break;
			case UnindexedFieldURIType.itemReminderIsSet:
				writer.WriteValue("item:ReminderIsSet");
				break;
			case UnindexedFieldURIType.itemReminderNextTime:
				writer.WriteValue("item:ReminderNextTime");
				break;
			case UnindexedFieldURIType.itemReminderMinutesBeforeStart:
				writer.WriteValue("item:ReminderMinutesBeforeStart");
				break;
			// "DisplayTo" and "DisplayCc" keep mixed case with a lower-case second "c" in "Cc".
			// The output is case-sensitive text, so writing "DisplayCC" would give a different
			// string.
			case UnindexedFieldURIType.itemDisplayTo:
				writer.WriteValue("item:DisplayTo");
				break;
			case UnindexedFieldURIType.itemDisplayCc:
				writer.WriteValue("item:DisplayCc");
				break;
			case UnindexedFieldURIType.itemCulture:
				writer.WriteValue("item:Culture");
				break;
			case UnindexedFieldURIType.itemEffectiveRights:
				writer.WriteValue("item:EffectiveRights");
				break;
			case UnindexedFieldURIType.itemLastModifiedName:
				writer.WriteValue("item:LastModifiedName");
				break;
			case UnindexedFieldURIType.itemLastModifiedTime:
				writer.WriteValue("item:LastModifiedTime");
				break;
			// "item:ConversationId" is not the same string as "conversation:ConversationId" in the
			// conversation group. The two enum members are distinct and write different text.
			case UnindexedFieldURIType.itemConversationId:
				writer.WriteValue("item:ConversationId");
				break;
			case UnindexedFieldURIType.itemUniqueBody:
				writer.WriteValue("item:UniqueBody");
				break;
			case UnindexedFieldURIType.itemFlag:
				writer.WriteValue("item:Flag");
				break;
			case UnindexedFieldURIType.itemStoreEntryId:
				writer.WriteValue("item:StoreEntryId");
				break;
			case UnindexedFieldURIType.itemInstanceKey:
				writer.WriteValue("item:InstanceKey");
				break;
			case UnindexedFieldURIType.itemNormalizedBody:
				writer.WriteValue("item:NormalizedBody");
				break;
			case UnindexedFieldURIType.itemEntityExtractionResult:
				writer.WriteValue("item:EntityExtractionResult");
				break;
			case UnindexedFieldURIType.itemPolicyTag:
				writer.WriteValue("item:PolicyTag");
				break;
			case UnindexedFieldURIType.itemArchiveTag:
				writer.WriteValue("item:ArchiveTag");
				break;
			case UnindexedFieldURIType.itemRetentionDate:
				writer.WriteValue("item:RetentionDate");
				break;
			case UnindexedFieldURIType.itemPreview:
				writer.WriteValue("item:Preview");
				break;
			case UnindexedFieldURIType.itemNextPredictedAction:
				writer.WriteValue("item:NextPredictedAction");
				break;
			case UnindexedFieldURIType.itemGroupingAction:
				writer.WriteValue("item:GroupingAction");
				break;
			case UnindexedFieldURIType.itemPredictedActionReasons:
				writer.WriteValue("item:PredictedActionReasons");
				break;
			case UnindexedFieldURIType.itemIsClutter:
				writer.WriteValue("item:IsClutter");
				break;
			case UnindexedFieldURIType.itemRightsManagementLicenseData:
				writer.WriteValue("item:RightsManagementLicenseData");
				break;
			case UnindexedFieldURIType.itemBlockStatus:
				writer.WriteValue("item:BlockStatus");
				break;
			case UnindexedFieldURIType.itemHasBlockedImages:
				writer.WriteValue("item:HasBlockedImages");
				break;
			// The two WebClient form query-string names are the longest in the item group. The
			// read-form and edit-form entries differ only in "Read" versus "Edit".
			case UnindexedFieldURIType.itemWebClientReadFormQueryString:
				writer.WriteValue("item:WebClientReadFormQueryString");
				break;
			case UnindexedFieldURIType.itemWebClientEditFormQueryString:
				writer.WriteValue("item:WebClientEditFormQueryString");
				break;
			case UnindexedFieldURIType.itemTextBody:
				writer.WriteValue("item:TextBody");
				break;
			// itemIconIndex closes the item group. "conversation:IconIndex" and
			// "conversation:GlobalIconIndex" later reuse the same property name under another
			// prefix.
			case UnindexedFieldURIType.itemIconIndex:
				writer.WriteValue("item:IconIndex");
				break;
			// The 19 "message:" entries start here and end at messageReminderMessageData. The
			// prefix is the single word "message", so messageConversationIndex yields
			// "message:ConversationIndex".
			case UnindexedFieldURIType.messageConversationIndex:
				writer.WriteValue("message:ConversationIndex");
				break;
			case UnindexedFieldURIType.messageConversationTopic:
				writer.WriteValue("message:ConversationTopic");
				break;
			case UnindexedFieldURIType.messageInternetMessageId:
				writer.WriteValue("message:InternetMessageId");
				break;
			// "message:IsRead", "message:IsReadReceiptRequested" and
			// "message:IsDeliveryReceiptRequested" all begin alike. Each is matched and written on
			// its own, so a shorter name is never written for a longer one.
			case UnindexedFieldURIType.messageIsRead:
				writer.WriteValue("message:IsRead");
				break;
			// "IsResponseRequested" appears here under "message:" and again under "calendar:".
			// Each enum member writes only the string with its own prefix.
			case UnindexedFieldURIType.messageIsResponseRequested:
				writer.WriteValue("message:IsResponseRequested");
				break;
			case UnindexedFieldURIType.messageIsReadReceiptRequested:
				writer.WriteValue("message:IsReadReceiptRequested");
				break;
			case UnindexedFieldURIType.messageIsDeliveryReceiptRequested:
				writer.WriteValue("message:IsDeliveryReceiptRequested");
				break;
			case UnindexedFieldURIType.messageReceivedBy:
				writer.WriteValue("message:ReceivedBy");
				break;
			case UnindexedFieldURIType.messageReceivedRepresenting:
				writer.WriteValue("message:ReceivedRepresenting");
				break;
			case UnindexedFieldURIType.messageReferences:
				writer.WriteValue("message:References");
				break;
			case UnindexedFieldURIType.messageReplyTo:
				writer.WriteValue("message:ReplyTo");
				break;
			case UnindexedFieldURIType.messageFrom:
				writer.WriteValue("message:From");
				break;
			case UnindexedFieldURIType.messageSender:
				writer.WriteValue("message:Sender");
				break;
			// The To, Cc and Bcc recipient entries sit together and differ only in their first
			// word. "CcRecipients" and "BccRecipients" keep lower-case letters after the leading
			// capital.
			case UnindexedFieldURIType.messageToRecipients:
				writer.WriteValue("message:ToRecipients");
				break;
			case UnindexedFieldURIType.messageCcRecipients:
				writer.WriteValue("message:CcRecipients");
				break;
			case UnindexedFieldURIType.messageBccRecipients:
				writer.WriteValue("message:BccRecipients");
				break;
			case UnindexedFieldURIType.messageApprovalRequestData:
				writer.WriteValue("message:ApprovalRequestData");
				break;
			case UnindexedFieldURIType.messageVotingInformation:
				writer.WriteValue("message:VotingInformation");
				break;
			case UnindexedFieldURIType.messageReminderMessageData:
				writer.WriteValue("message:ReminderMessageData");
				break;
			// The seven "meeting:" entries run through meetingProposedEnd. This prefix is distinct
			// from the "meetingRequest:" prefix that follows.
			case UnindexedFieldURIType.meetingAssociatedCalendarItemId:
				writer.WriteValue("meeting:AssociatedCalendarItemId");
				break;
			case UnindexedFieldURIType.meetingIsDelegated:
				writer.WriteValue("meeting:IsDelegated");
				break;
			case UnindexedFieldURIType.meetingIsOutOfDate:
				writer.WriteValue("meeting:IsOutOfDate");
				break;
			case UnindexedFieldURIType.meetingHasBeenProcessed:
				writer.WriteValue("meeting:HasBeenProcessed");
				break;
			case UnindexedFieldURIType.meetingResponseType:
				writer.WriteValue("meeting:ResponseType");
				break;
			case UnindexedFieldURIType.meetingProposedStart:
				writer.WriteValue("meeting:ProposedStart");
				break;
			case UnindexedFieldURIType.meetingProposedEnd:
				writer.WriteValue("meeting:ProposedEnd");
				break;
			// Here the prefix is "meetingRequest" with an inner capital, so the member
			// meetingRequestMeetingRequestType becomes "meetingRequest:MeetingRequestType". A rule
			// that splits member names at the first capital letter would give the wrong prefix.
			// The mapping is therefore spelled out per case instead of computed. There are three
			// meetingRequest entries.
			case UnindexedFieldURIType.meetingRequestMeetingRequestType:
				writer.WriteValue("meetingRequest:MeetingRequestType");
				break;
			case UnindexedFieldURIType.meetingRequestIntendedFreeBusyStatus:
				writer.WriteValue("meetingRequest:IntendedFreeBusyStatus");
				break;
			case UnindexedFieldURIType.meetingRequestChangeHighlights:
				writer.WriteValue("meetingRequest:ChangeHighlights");
				break;
			// The 51 "calendar:" entries begin here and run to calendarIsOrganizer. calendarStart
			// gives "calendar:Start" and calendarEnd gives "calendar:End".
			case UnindexedFieldURIType.calendarStart:
				writer.WriteValue("calendar:Start");
				break;
			case UnindexedFieldURIType.calendarEnd:
				writer.WriteValue("calendar:End");
				break;
			case UnindexedFieldURIType.calendarOriginalStart:
				writer.WriteValue("calendar:OriginalStart");
				break;
			// "StartWallClock" and "EndWallClock" are separate entries from the plain
			// "calendar:Start" and "calendar:End" above. Each member writes only its own string.
			case UnindexedFieldURIType.calendarStartWallClock:
				writer.WriteValue("calendar:StartWallClock");
				break;
			case UnindexedFieldURIType.calendarEndWallClock:
				writer.WriteValue("calendar:EndWallClock");
				break;
			// Several related time-zone names follow in this group: StartTimeZoneId,
			// EndTimeZoneId, TimeZone, MeetingTimeZone, StartTimeZone and EndTimeZone. They are
			// six distinct strings, and the ones with and without "Id" must not be swapped.
			case UnindexedFieldURIType.calendarStartTimeZoneId:
				writer.WriteValue("calendar:StartTimeZoneId");
				break;
			case UnindexedFieldURIType.calendarEndTimeZoneId:
				writer.WriteValue("calendar:EndTimeZoneId");
				break;
			case UnindexedFieldURIType.calendarIsAllDayEvent:
				writer.WriteValue("calendar:IsAllDayEvent");
				break;
			case UnindexedFieldURIType.calendarLegacyFreeBusyStatus:
				writer.WriteValue("calendar:LegacyFreeBusyStatus");
				break;
			case UnindexedFieldURIType.calendarLocation:
				writer.WriteValue("calendar:Location");
				break;
			case UnindexedFieldURIType.calendarEnhancedLocation:
				writer.WriteValue("calendar:EnhancedLocation");
				break;
			case UnindexedFieldURIType.calendarWhen:
				writer.WriteValue("calendar:When");
				break;
			case UnindexedFieldURIType.calendarIsMeeting:
				writer.WriteValue("calendar:IsMeeting");
				break;
			case UnindexedFieldURIType.calendarIsCancelled:
				writer.WriteValue("calendar:IsCancelled");
				break;
			case UnindexedFieldURIType.calendarIsRecurring:
				writer.WriteValue("calendar:IsRecurring");
				break;
			case UnindexedFieldURIType.calendarMeetingRequestWasSent:
				writer.WriteValue("calendar:MeetingRequestWasSent");
				break;
			case UnindexedFieldURIType.calendarIsResponseRequested:
				writer.WriteValue("calendar:IsResponseRequested");
				break;
			// calendarCalendarItemType doubles "Calendar" in the member name. As with the other
			// doubled names, the string writes the word once after the prefix:
			// "calendar:CalendarItemType".
			case UnindexedFieldURIType.calendarCalendarItemType:
				writer.WriteValue("calendar:CalendarItemType");
				break;
			case UnindexedFieldURIType.calendarMyResponseType:
				writer.WriteValue("calendar:MyResponseType");
				break;
			case UnindexedFieldURIType.calendarOrganizer:
				writer.WriteValue("calendar:Organizer");
				break;
			case UnindexedFieldURIType.calendarRequiredAttendees:
				writer.WriteValue("calendar:RequiredAttendees");
				break;
			case UnindexedFieldURIType.calendarOptionalAttendees:
				writer.WriteValue("calendar:OptionalAttendees");
				break;
			case UnindexedFieldURIType.calendarResources:
				writer.WriteValue("calendar:Resources");
				break;
			// Counts and lists come as separate entries: "ConflictingMeetingCount" and
			// "AdjacentMeetingCount" here, then "ConflictingMeetings" and "AdjacentMeetings" just
			// after. Each is its own case.
			case UnindexedFieldURIType.calendarConflictingMeetingCount:
				writer.WriteValue("calendar:ConflictingMeetingCount");
				break;
			case UnindexedFieldURIType.calendarAdjacentMeetingCount:
				writer.WriteValue("calendar:AdjacentMeetingCount");
				break;
			case UnindexedFieldURIType.calendarConflictingMeetings:
				writer.WriteValue("calendar:ConflictingMeetings");
				break;
			case UnindexedFieldURIType.calendarAdjacentMeetings:
				writer.WriteValue("calendar:AdjacentMeetings");
				break;
			case UnindexedFieldURIType.calendarDuration:
				writer.WriteValue("calendar:Duration");
				break;
			case UnindexedFieldURIType.calendarTimeZone:
				writer.WriteValue("calendar:TimeZone");
				break;
			case UnindexedFieldURIType.calendarAppointmentReplyTime:
				writer.WriteValue("calendar:AppointmentReplyTime");
				break;
			case UnindexedFieldURIType.calendarAppointmentSequenceNumber:
				writer.WriteValue("calendar:AppointmentSequenceNumber");
				break;
			case UnindexedFieldURIType.calendarAppointmentState:
				writer.WriteValue("calendar:AppointmentState");
				break;
			// Recurrence, FirstOccurrence, LastOccurrence, ModifiedOccurrences and
			// DeletedOccurrences sit together. The task group later has its own "task:Recurrence",
			// which is a different string because of its prefix.
			case UnindexedFieldURIType.calendarRecurrence:
				writer.WriteValue("calendar:Recurrence");
				break;
			case UnindexedFieldURIType.calendarFirstOccurrence:
				writer.WriteValue("calendar:FirstOccurrence");
				break;
			case UnindexedFieldURIType.calendarLastOccurrence:
				writer.WriteValue("calendar:LastOccurrence");
				break;
			case UnindexedFieldURIType.calendarModifiedOccurrences:
				writer.WriteValue("calendar:ModifiedOccurrences");
				break;
			case UnindexedFieldURIType.calendarDeletedOccurrences:
				writer.WriteValue("calendar:DeletedOccurrences");
				break;
			case UnindexedFieldURIType.calendarMeetingTimeZone:
				writer.WriteValue("calendar:MeetingTimeZone");
				break;
			case UnindexedFieldURIType.calendarConferenceType:
				writer.WriteValue("calendar:ConferenceType");
				break;
			case UnindexedFieldURIType.calendarAllowNewTimeProposal:
				writer.WriteValue("calendar:AllowNewTimeProposal");
				break;
			case UnindexedFieldURIType.calendarIsOnlineMeeting:
				writer.WriteValue("calendar:IsOnlineMeeting");
				break;
			case UnindexedFieldURIType.calendarMeetingWorkspaceUrl:
				writer.WriteValue("calendar:MeetingWorkspaceUrl");
				break;
			case UnindexedFieldURIType.calendarNetShowUrl:
				writer.WriteValue("calendar:NetShowUrl");
				break;
			// "calendar:UID" is written in all capitals after the colon. Because the value is
			// copied exactly, a mixed-case spelling would give a different string.
			case UnindexedFieldURIType.calendarUID:
				writer.WriteValue("calendar:UID");
				break;
			case UnindexedFieldURIType.calendarRecurrenceId:
				writer.WriteValue("calendar:RecurrenceId");
				break;
			case UnindexedFieldURIType.calendarDateTimeStamp:
				writer.WriteValue("calendar:DateTimeStamp");
				break;
			case UnindexedFieldURIType.calendarStartTimeZone:
				writer.WriteValue("calendar:StartTimeZone");
				break;
			case UnindexedFieldURIType.calendarEndTimeZone:
				writer.WriteValue("calendar:EndTimeZone");
				break;
			case UnindexedFieldURIType.calendarJoinOnlineMeetingUrl:
				writer.WriteValue("calendar:JoinOnlineMeetingUrl");
				break;
			case UnindexedFieldURIType.calendarOnlineMeetingSettings:
				writer.WriteValue("calendar:OnlineMeetingSettings");
				break;
			case UnindexedFieldURIType.calendarIsOrganizer:
				writer.WriteValue("calendar:IsOrganizer");
				break;
			// The 22 "task:" entries start here and end at taskTotalWork. taskActualWork gives
			// "task:ActualWork".
			case UnindexedFieldURIType.taskActualWork:
				writer.WriteValue("task:ActualWork");
				break;
			case UnindexedFieldURIType.taskAssignedTime:
				writer.WriteValue("task:AssignedTime");
				break;
			case UnindexedFieldURIType.taskBillingInformation:
				writer.WriteValue("task:BillingInformation");
				break;
			case UnindexedFieldURIType.taskChangeCount:
				writer.WriteValue("task:ChangeCount");
				break;
			// "task:Companies" and "task:Mileage" share their property names with
			// "contacts:Companies" and "contacts:Mileage". Only the prefix tells each pair apart.
			case UnindexedFieldURIType.taskCompanies:
				writer.WriteValue("task:Companies");
				break;
			case UnindexedFieldURIType.taskCompleteDate:
				writer.WriteValue("task:CompleteDate");
				break;
			case UnindexedFieldURIType.taskContacts:
				writer.WriteValue("task:Contacts");
				break;
			case UnindexedFieldURIType.taskDelegationState:
				writer.WriteValue("task:DelegationState");
				break;
			case UnindexedFieldURIType.taskDelegator:
				writer.WriteValue("task:Delegator");
				break;
			case UnindexedFieldURIType.taskDueDate:
				writer.WriteValue("task:DueDate");
				break;
			case UnindexedFieldURIType.taskIsAssignmentEditable:
				writer.WriteValue("task:IsAssignmentEditable");
				break;
			case UnindexedFieldURIType.taskIsComplete:
				writer.WriteValue("task:IsComplete");
				break;
			// "task:IsRecurring" and "task:Recurrence" mirror the calendar entries of the same
			// names. Each enum member writes only the text with its own prefix.
			case UnindexedFieldURIType.taskIsRecurring:
				writer.WriteValue("task:IsRecurring");
				break;
			case UnindexedFieldURIType.taskIsTeamTask:
				writer.WriteValue("task:IsTeamTask");
				break;
			case UnindexedFieldURIType.taskMileage:
				writer.WriteValue("task:Mileage");
				break;
			case UnindexedFieldURIType.taskOwner:
				writer.WriteValue("task:Owner");
				break;
			case UnindexedFieldURIType.taskPercentComplete:
				writer.WriteValue("task:PercentComplete");
				break;
			case UnindexedFieldURIType.taskRecurrence:
				writer.WriteValue("task:Recurrence");
				break;
			case UnindexedFieldURIType.taskStartDate:
				writer.WriteValue("task:StartDate");
				break;
			case UnindexedFieldURIType.taskStatus:
				writer.WriteValue("task:Status");
				break;
			case UnindexedFieldURIType.taskStatusDescription:
				writer.WriteValue("task:StatusDescription");
				break;
			case UnindexedFieldURIType.taskTotalWork:
				writer.WriteValue("task:TotalWork");
				break;
			// The 43 "contacts:" entries begin here; the prefix is the plural "contacts", not
			// "contact". contactsAlias gives "contacts:Alias".
			case UnindexedFieldURIType.contactsAlias:
				writer.WriteValue("contacts:Alias");
				break;
			case UnindexedFieldURIType.contactsAssistantName:
				writer.WriteValue("contacts:AssistantName");
				break;
			case UnindexedFieldURIType.contactsBirthday:
				writer.WriteValue("contacts:Birthday");
				break;
			case UnindexedFieldURIType.contactsBusinessHomePage:
				writer.WriteValue("contacts:BusinessHomePage");
				break;
			case UnindexedFieldURIType.contactsChildren:
				writer.WriteValue("contacts:Children");
				break;
			case UnindexedFieldURIType.contactsCompanies:
				writer.WriteValue("contacts:Companies");
				break;
			case UnindexedFieldURIType.contactsCompanyName:
				writer.WriteValue("contacts:CompanyName");
				break;
			case UnindexedFieldURIType.contactsCompleteName:
				writer.WriteValue("contacts:CompleteName");
				break;
			case UnindexedFieldURIType.contactsContactSource:
				writer.WriteValue("contacts:ContactSource");
				break;
			// "contacts:Culture" and "item:Culture" are different strings. Which one is written
			// depends only on which enum member is passed.
			case UnindexedFieldURIType.contactsCulture:
				writer.WriteValue("contacts:Culture");
				break;
			case UnindexedFieldURIType.contactsDepartment:
				writer.WriteValue("contacts:Department");
				break;
			case UnindexedFieldURIType.contactsDisplayName:
				writer.WriteValue("contacts:DisplayName");
				break;
			case UnindexedFieldURIType.contactsDirectoryId:
				writer.WriteValue("contacts:DirectoryId");
				break;
			case UnindexedFieldURIType.contactsDirectReports:
				writer.WriteValue("contacts:DirectReports");
				break;
			case UnindexedFieldURIType.contactsEmailAddresses:
				writer.WriteValue("contacts:EmailAddresses");
				break;
			case UnindexedFieldURIType.contactsFileAs:
				writer.WriteValue("contacts:FileAs");
				break;
			case UnindexedFieldURIType.contactsFileAsMapping:
				writer.WriteValue("contacts:FileAsMapping");
				break;
			case UnindexedFieldURIType.contactsGeneration:
				writer.WriteValue("contacts:Generation");
				break;
			case UnindexedFieldURIType.contactsGivenName:
				writer.WriteValue("contacts:GivenName");
				break;
			case UnindexedFieldURIType.contactsImAddresses:
				writer.WriteValue("contacts:ImAddresses");
				break;
			case UnindexedFieldURIType.contactsInitials:
				writer.WriteValue("contacts:Initials");
				break;
			case UnindexedFieldURIType.contactsJobTitle:
				writer.WriteValue("contacts:JobTitle");
				break;
			case UnindexedFieldURIType.contactsManager:
				writer.WriteValue("contacts:Manager");
				break;
			case UnindexedFieldURIType.contactsManagerMailbox:
				writer.WriteValue("contacts:ManagerMailbox");
				break;
			case UnindexedFieldURIType.contactsMiddleName:
				writer.WriteValue("contacts:MiddleName");
				break;
			case UnindexedFieldURIType.contactsMileage:
				writer.WriteValue("contacts:Mileage");
				break;
			// "MSExchangeCertificate" and "UserSMIMECertificate" contain runs of capitals that
			// have to be copied exactly. The text is written as is, with no case folding.
			case UnindexedFieldURIType.contactsMSExchangeCertificate:
				writer.WriteValue("contacts:MSExchangeCertificate");
				break;
			case UnindexedFieldURIType.contactsNickname:
				writer.WriteValue("contacts:Nickname");
				break;
			case UnindexedFieldURIType.contactsNotes:
				writer.WriteValue("contacts:Notes");
				break;
			case UnindexedFieldURIType.contactsOfficeLocation:
				writer.WriteValue("contacts:OfficeLocation");
				break;
			case UnindexedFieldURIType.contactsPhoneNumbers:
				writer.WriteValue("contacts:PhoneNumbers");
				break;
			// The three phonetic name entries differ only in FullName, FirstName and LastName
			// after "Phonetic".
			case UnindexedFieldURIType.contactsPhoneticFullName:
				writer.WriteValue("contacts:PhoneticFullName");
				break;
			case UnindexedFieldURIType.contactsPhoneticFirstName:
				writer.WriteValue("contacts:PhoneticFirstName");
				break;
			case UnindexedFieldURIType.contactsPhoneticLastName:
				writer.WriteValue("contacts:PhoneticLastName");
				break;
			case UnindexedFieldURIType.contactsPhoto:
				writer.WriteValue("contacts:Photo");
				break;
			case UnindexedFieldURIType.contactsPhysicalAddresses:
				writer.WriteValue("contacts:PhysicalAddresses");
				break;
			case UnindexedFieldURIType.contactsPostalAddressIndex:
				writer.WriteValue("contacts:PostalAddressIndex");
				break;
			case UnindexedFieldURIType.contactsProfession:
				writer.WriteValue("contacts:Profession");
				break;
			case UnindexedFieldURIType.contactsSpouseName:
				writer.WriteValue("contacts:SpouseName");
				break;
			case UnindexedFieldURIType.contactsSurname:
				writer.WriteValue("contacts:Surname");
				break;
			case UnindexedFieldURIType.contactsWeddingAnniversary:
				writer.WriteValue("contacts:WeddingAnniversary");
				break;
			case UnindexedFieldURIType.contactsUserSMIMECertificate:
				writer.WriteValue("contacts:UserSMIMECertificate");
				break;
			// contactsHasPicture ends the contacts group. It is not the same string as
			// "contacts:Photo" a few entries earlier.
			case UnindexedFieldURIType.contactsHasPicture:
				writer.WriteValue("contacts:HasPicture");
				break;
			// "distributionlist" and "postitem" are written in all lower case and have one entry
			// each. The member distributionlistMembers therefore writes "distributionlist:Members"
			// with no capital "L".
			case UnindexedFieldURIType.distributionlistMembers:
				writer.WriteValue("distributionlist:Members");
				break;
			case UnindexedFieldURIType.postitemPostedTime:
				writer.WriteValue("postitem:PostedTime");
				break;
			// The 39 "conversation:" entries start here. conversationConversationId writes
			// "conversation:ConversationId", keeping the word once after the colon even though the
			// member name holds it twice.
			case UnindexedFieldURIType.conversationConversationId:
				writer.WriteValue("conversation:ConversationId");
				break;
			case UnindexedFieldURIType.conversationConversationTopic:
				writer.WriteValue("conversation:ConversationTopic");
				break;
			case UnindexedFieldURIType.conversationUniqueRecipients:
				writer.WriteValue("conversation:UniqueRecipients");
				break;
			// Fifteen conversation fields have a "Global" twin listed right after the plain one,
			// for example "conversation:UniqueRecipients" followed by
			// "conversation:GlobalUniqueRecipients". The other 24 conversation entries have no
			// such twin, so a Global string cannot be assumed for every field.
			case UnindexedFieldURIType.conversationGlobalUniqueRecipients:
				writer.WriteValue("conversation:GlobalUniqueRecipients");
				break;
			case UnindexedFieldURIType.conversationUniqueUnreadSenders:
				writer.WriteValue("conversation:UniqueUnreadSenders");
				break;
			case UnindexedFieldURIType.conversationGlobalUniqueUnreadSenders:
				writer.WriteValue("conversation:GlobalUniqueUnreadSenders");
				break;
			case UnindexedFieldURIType.conversationUniqueSenders:
				writer.WriteValue("conversation:UniqueSenders");
				break;
			case UnindexedFieldURIType.conversationGlobalUniqueSenders:
				writer.WriteValue("conversation:GlobalUniqueSenders");
				break;
			case UnindexedFieldURIType.conversationLastDeliveryTime:
				writer.WriteValue("conversation:LastDeliveryTime");
				break;
			case UnindexedFieldURIType.conversationGlobalLastDeliveryTime:
				writer.WriteValue("conversation:GlobalLastDeliveryTime");
				break;
			case UnindexedFieldURIType.conversationCategories:
				writer.WriteValue("conversation:Categories");
				break;
			case UnindexedFieldURIType.conversationGlobalCategories:
				writer.WriteValue("conversation:GlobalCategories");
				break;
			case UnindexedFieldURIType.conversationFlagStatus:
				writer.WriteValue("conversation:FlagStatus");
				break;
			case UnindexedFieldURIType.conversationGlobalFlagStatus:
				writer.WriteValue("conversation:GlobalFlagStatus");
				break;
			case UnindexedFieldURIType.conversationHasAttachments:
				writer.WriteValue("conversation:HasAttachments");
				break;
			case UnindexedFieldURIType.conversationGlobalHasAttachments:
				writer.WriteValue("conversation:GlobalHasAttachments");
				break;
			// "HasIrm" keeps "rm" in lower case. The Global variant follows the same casing:
			// "conversation:GlobalHasIrm".
			case UnindexedFieldURIType.conversationHasIrm:
				writer.WriteValue("conversation:HasIrm");
				break;
			case UnindexedFieldURIType.conversationGlobalHasIrm:
				writer.WriteValue("conversation:GlobalHasIrm");
				break;
			case UnindexedFieldURIType.conversationMessageCount:
				writer.WriteValue("conversation:MessageCount");
				break;
			case UnindexedFieldURIType.conversationGlobalMessageCount:
				writer.WriteValue("conversation:GlobalMessageCount");
				break;
			case UnindexedFieldURIType.conversationUnreadCount:
				writer.WriteValue("conversation:UnreadCount");
				break;
			case UnindexedFieldURIType.conversationGlobalUnreadCount:
				writer.WriteValue("conversation:GlobalUnreadCount");
				break;
			case UnindexedFieldURIType.conversationSize:
				writer.WriteValue("conversation:Size");
				break;
			case UnindexedFieldURIType.conversationGlobalSize:
				writer.WriteValue("conversation:GlobalSize");
				break;
			case UnindexedFieldURIType.conversationItemClasses:
				writer.WriteValue("conversation:ItemClasses");
				break;
			case UnindexedFieldURIType.conversationGlobalItemClasses:
				writer.WriteValue("conversation:GlobalItemClasses");
				break;
			case UnindexedFieldURIType.conversationImportance:
				writer.WriteValue("conversation:Importance");
				break;
			case UnindexedFieldURIType.conversationGlobalImportance:
				writer.WriteValue("conversation:GlobalImportance");
				break;
			case UnindexedFieldURIType.conversationItemIds:
				writer.WriteValue("conversation:ItemIds");
				break;
			case UnindexedFieldURIType.conversationGlobalItemIds:
				writer.WriteValue("conversation:GlobalItemIds");
				break;
			case UnindexedFieldURIType.conversationLastModifiedTime:
				writer.WriteValue("conversation:LastModifiedTime");
				break;
			case UnindexedFieldURIType.conversationInstanceKey:
				writer.WriteValue("conversation:InstanceKey");
				break;
			case UnindexedFieldURIType.conversationPreview:
				writer.WriteValue("conversation:Preview");
				break;
			case UnindexedFieldURIType.conversationNextPredictedAction:
				writer.WriteValue("conversation:NextPredictedAction");
				break;
			case UnindexedFieldURIType.conversationGroupingAction:
				writer.WriteValue("conversation:GroupingAction");
				break;
			case UnindexedFieldURIType.conversationIconIndex:
				writer.WriteValue("conversation:IconIndex");
				break;
			case UnindexedFieldURIType.conversationGlobalIconIndex:
				writer.WriteValue("conversation:GlobalIconIndex");
				break;
			case UnindexedFieldURIType.conversationDraftItemIds:
				writer.WriteValue("conversation:DraftItemIds");
				break;
			// "conversation:HasClutter" is the last conversation entry. It differs from
			// "item:IsClutter" in both prefix and verb.
			case UnindexedFieldURIType.conversationHasClutter:
				writer.WriteValue("conversation:HasClutter");
				break;
			// The persona group starts here and has 83 entries, the most of any prefix.
			// personaPersonaId gives "persona:PersonaId".
			case UnindexedFieldURIType.personaPersonaId:
				writer.WriteValue("persona:PersonaId");
				break;
			case UnindexedFieldURIType.personaPersonaType:
				writer.WriteValue("persona:PersonaType");
				break;
			case UnindexedFieldURIType.personaGivenName:
				writer.WriteValue("persona:GivenName");
				break;
			case UnindexedFieldURIType.personaCompanyName:
				writer.WriteValue("persona:CompanyName");
				break;
			case UnindexedFieldURIType.personaSurname:
				writer.WriteValue("persona:Surname");
				break;
			case UnindexedFieldURIType.personaDisplayName:
				writer.WriteValue("persona:DisplayName");
				break;
			// Persona has many singular and plural pairs that differ only at the end, such as
			// "EmailAddress" and "EmailAddresses", "FileAs" and "FileAses", or "GivenName" and
			// "GivenNames". A dropped or added "s" would still look like a plausible name, so
			// these entries must be checked letter by letter.
			case UnindexedFieldURIType.personaEmailAddress:
				writer.WriteValue("persona:EmailAddress");
				break;
			case UnindexedFieldURIType.personaFileAs:
				writer.WriteValue("persona:FileAs");
				break;
			case UnindexedFieldURIType.personaHomeCity:
				writer.WriteValue("persona:HomeCity");
				break;
			case UnindexedFieldURIType.personaCreationTime:
				writer.WriteValue("persona:CreationTime");
				break;
			case UnindexedFieldURIType.personaRelevanceScore:
				writer.WriteValue("persona:RelevanceScore");
				break;
			case UnindexedFieldURIType.personaWorkCity:
				writer.WriteValue("persona:WorkCity");
				break;
			case UnindexedFieldURIType.personaPersonaObjectStatus:
				writer.WriteValue("persona:PersonaObjectStatus");
				break;
			case UnindexedFieldURIType.personaFileAsId:
				writer.WriteValue("persona:FileAsId");
				break;
			case UnindexedFieldURIType.personaDisplayNamePrefix:
				writer.WriteValue("persona:DisplayNamePrefix");
				break;
			case UnindexedFieldURIType.personaYomiCompanyName:
				writer.WriteValue("persona:YomiCompanyName");
				break;
			case UnindexedFieldURIType.personaYomiFirstName:
				writer.WriteValue("persona:YomiFirstName");
				break;
			case UnindexedFieldURIType.personaYomiLastName:
				writer.WriteValue("persona:YomiLastName");
				break;
			case UnindexedFieldURIType.personaTitle:
				writer.WriteValue("persona:Title");
				break;
			case UnindexedFieldURIType.personaEmailAddresses:
				writer.WriteValue("persona:EmailAddresses");
				break;
			case UnindexedFieldURIType.personaPhoneNumber:
				writer.WriteValue("persona:PhoneNumber");
				break;
			case UnindexedFieldURIType.personaImAddress:
				writer.WriteValue("persona:ImAddress");
				break;
			case UnindexedFieldURIType.personaImAddresses:
				writer.WriteValue("persona:ImAddresses");
				break;
			// Numbered variants "ImAddresses2" and "ImAddresses3" follow the unnumbered
			// "ImAddresses". There is no entry ending in "1" for this name. The number is part of
			// the text that is written.
			case UnindexedFieldURIType.personaImAddresses2:
				writer.WriteValue("persona:ImAddresses2");
				break;
			case UnindexedFieldURIType.personaImAddresses3:
				writer.WriteValue("persona:ImAddresses3");
				break;
			case UnindexedFieldURIType.personaFolderIds:
				writer.WriteValue("persona:FolderIds");
				break;
			case UnindexedFieldURIType.personaAttributions:
				writer.WriteValue("persona:Attributions");
				break;
			case UnindexedFieldURIType.personaDisplayNames:
				writer.WriteValue("persona:DisplayNames");
				break;
			case UnindexedFieldURIType.personaInitials:
				writer.WriteValue("persona:Initials");
				break;
			case UnindexedFieldURIType.personaFileAses:
				writer.WriteValue("persona:FileAses");
				break;
			case UnindexedFieldURIType.personaFileAsIds:
				writer.WriteValue("persona:FileAsIds");
				break;
			case UnindexedFieldURIType.personaDisplayNamePrefixes:
				writer.WriteValue("persona:DisplayNamePrefixes");
				break;
			case UnindexedFieldURIType.personaGivenNames:
				writer.WriteValue("persona:GivenNames");
				break;
			case UnindexedFieldURIType.personaMiddleNames:
				writer.WriteValue("persona:MiddleNames");
				break;
			case UnindexedFieldURIType.personaSurnames:
				writer.WriteValue("persona:Surnames");
				break;
			case UnindexedFieldURIType.personaGenerations:
				writer.WriteValue("persona:Generations");
				break;
			case UnindexedFieldURIType.personaNicknames:
				writer.WriteValue("persona:Nicknames");
				break;
			case UnindexedFieldURIType.personaYomiCompanyNames:
				writer.WriteValue("persona:YomiCompanyNames");
				break;
			case UnindexedFieldURIType.personaYomiFirstNames:
				writer.WriteValue("persona:YomiFirstNames");
				break;
			case UnindexedFieldURIType.personaYomiLastNames:
				writer.WriteValue("persona:YomiLastNames");
				break;
			// The phone lists come as unnumbered entries and, for some, a "2" version
			// (BusinessPhoneNumbers2, HomePhones2, MobilePhones2). Each numbered entry is its own
			// case.
			case UnindexedFieldURIType.personaBusinessPhoneNumbers:
				writer.WriteValue("persona:BusinessPhoneNumbers");
				break;
			case UnindexedFieldURIType.personaBusinessPhoneNumbers2:
				writer.WriteValue("persona:BusinessPhoneNumbers2");
				break;
			case UnindexedFieldURIType.personaHomePhones:
				writer.WriteValue("persona:HomePhones");
				break;
			case UnindexedFieldURIType.personaHomePhones2:
				writer.WriteValue("persona:HomePhones2");
				break;
			case UnindexedFieldURIType.personaMobilePhones:
				writer.WriteValue("persona:MobilePhones");
				break;
			case UnindexedFieldURIType.personaMobilePhones2:
				writer.WriteValue("persona:MobilePhones2");
				break;
			case UnindexedFieldURIType.personaAssistantPhoneNumbers:
				writer.WriteValue("persona:AssistantPhoneNumbers");
				break;
			case UnindexedFieldURIType.personaCallbackPhones:
				writer.WriteValue("persona:CallbackPhones");
				break;
			case UnindexedFieldURIType.personaCarPhones:
				writer.WriteValue("persona:CarPhones");
				break;
			case UnindexedFieldURIType.personaHomeFaxes:
				writer.WriteValue("persona:HomeFaxes");
				break;
			case UnindexedFieldURIType.personaOrganizationMainPhones:
				writer.WriteValue("persona:OrganizationMainPhones");
				break;
			case UnindexedFieldURIType.personaOtherFaxes:
				writer.WriteValue("persona:OtherFaxes");
				break;
			// "persona:OtherTelephones" and "persona:OtherPhones2" use different stems. Each is
			// written exactly as listed here.
			case UnindexedFieldURIType.personaOtherTelephones:
				writer.WriteValue("persona:OtherTelephones");
				break;
			case UnindexedFieldURIType.personaOtherPhones2:
				writer.WriteValue("persona:OtherPhones2");
				break;
			case UnindexedFieldURIType.personaPagers:
				writer.WriteValue("persona:Pagers");
				break;
			case UnindexedFieldURIType.personaRadioPhones:
				writer.WriteValue("persona:RadioPhones");
				break;
			case UnindexedFieldURIType.personaTelexNumbers:
				writer.WriteValue("persona:TelexNumbers");
				break;
			case UnindexedFieldURIType.personaWorkFaxes:
				writer.WriteValue("persona:WorkFaxes");
				break;
			// "Emails1", "Emails2" and "Emails3" all carry a number, unlike the ImAddresses run
			// above.
			case UnindexedFieldURIType.personaEmails1:
				writer.WriteValue("persona:Emails1");
				break;
			case UnindexedFieldURIType.personaEmails2:
				writer.WriteValue("persona:Emails2");
				break;
			case UnindexedFieldURIType.personaEmails3:
				writer.WriteValue("persona:Emails3");
				break;
			case UnindexedFieldURIType.personaBusinessHomePages:
				writer.WriteValue("persona:BusinessHomePages");
				break;
			case UnindexedFieldURIType.personaSchool:
				writer.WriteValue("persona:School");
				break;
			case UnindexedFieldURIType.personaPersonalHomePages:
				writer.WriteValue("persona:PersonalHomePages");
				break;
			case UnindexedFieldURIType.personaOfficeLocations:
				writer.WriteValue("persona:OfficeLocations");
				break;
			case UnindexedFieldURIType.personaBusinessAddresses:
				writer.WriteValue("persona:BusinessAddresses");
				break;
			case UnindexedFieldURIType.personaHomeAddresses:
				writer.WriteValue("persona:HomeAddresses");
				break;
			case UnindexedFieldURIType.personaOtherAddresses:
				writer.WriteValue("persona:OtherAddresses");
				break;
			case UnindexedFieldURIType.personaTitles:
				writer.WriteValue("persona:Titles");
				break;
			case UnindexedFieldURIType.personaDepartments:
				writer.WriteValue("persona:Departments");
				break;
			case UnindexedFieldURIType.personaCompanyNames:
				writer.WriteValue("persona:CompanyNames");
				break;
			case UnindexedFieldURIType.personaManagers:
				writer.WriteValue("persona:Managers");
				break;
			case UnindexedFieldURIType.personaAssistantNames:
				writer.WriteValue("persona:AssistantNames");
				break;
			case UnindexedFieldURIType.personaProfessions:
				writer.WriteValue("persona:Professions");
				break;
			case UnindexedFieldURIType.personaSpouseNames:
				writer.WriteValue("persona:SpouseNames");
				break;
			case UnindexedFieldURIType.personaHobbies:
				writer.WriteValue("persona:Hobbies");
				break;
			case UnindexedFieldURIType.personaWeddingAnniversaries:
				writer.WriteValue("persona:WeddingAnniversaries");
				break;
			case UnindexedFieldURIType.personaBirthdays:
				writer.WriteValue("persona:Birthdays");
				break;
			case UnindexedFieldURIType.personaChildren:
				writer.WriteValue("persona:Children");
				break;
			case UnindexedFieldURIType.personaLocations:
				writer.WriteValue("persona:Locations");
				break;
			case UnindexedFieldURIType.personaExtendedProperties:
				writer.WriteValue("persona:ExtendedProperties");
				break;
			case UnindexedFieldURIType.personaPostalAddress:
				writer.WriteValue("persona:PostalAddress");
				break;
			// personaBodies is the last listed value. Anything that matches none of the cases
			// above falls through to the default branch below.
			case UnindexedFieldURIType.personaBodies:
				writer.WriteValue("persona:Bodies");
				break;
			// No text reaches the writer on this path, so an unknown value leaves the XML output
			// untouched. The throw happens before the writer is used, so a null writer with an
			// unknown value also raises ArgumentOutOfRangeException. With a listed value, the same
			// null writer fails at its WriteValue call instead.
			default:
				// string.Format inserts the value through the enum's ToString, so the message
				// shows the member name or the enum's number text. The parameter name passed is
				// "value", which matches this method's argument.
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the same field URI text that WriteFieldUri writes, for callers that need a
		/// string instead of XML output. The cases match WriteFieldUri one for one, with 340 in
		/// each, so for example itemSubject gives "item:Subject" here and writes "item:Subject"
		/// there. Each result is a string literal, so the call builds no new string.
		/// </summary>
		public static string ToFieldUriString(UnindexedFieldURIType value)
		{
			// As in WriteFieldUri, the switch reads this copy while the exception message formats
			// the parameter itself. The two always hold the same value.
			UnindexedFieldURIType unindexedFieldURIType = value;
			// Each case assigns result, and the default case throws. C# definite-assignment rules
			// therefore let the return below compile. A new case that forgets to assign result
			// would fail to build.
			string result;
			// The case order and grouping follow WriteFieldUri exactly, which makes it easier to
			// compare the two tables side by side when keeping them in step.
			switch (unindexedFieldURIType)
			{
			// The 15 folder cases run from here through folderArchiveTag, the same members in the
			// same order as the folder block of WriteFieldUri.
			case UnindexedFieldURIType.folderFolderId:
				result = "folder:FolderId";
				break;
			case UnindexedFieldURIType.folderParentFolderId:
				result = "folder:ParentFolderId";
				break;
			case UnindexedFieldURIType.folderDisplayName:
				result = "folder:DisplayName";
				break;
			case UnindexedFieldURIType.folderUnreadCount:
				result = "folder:UnreadCount";
				break;
			case UnindexedFieldURIType.folderTotalCount:
				result = "folder:TotalCount";
				break;
			case UnindexedFieldURIType.folderChildFolderCount:
				result = "folder:ChildFolderCount";
				break;
			case UnindexedFieldURIType.folderFolderClass:
				result = "folder:FolderClass";
				break;
			case UnindexedFieldURIType.folderSearchParameters:
				result = "folder:SearchParameters";
				break;
			case UnindexedFieldURIType.folderManagedFolderInformation:
				result = "folder:ManagedFolderInformation";
				break;
			case UnindexedFieldURIType.folderPermissionSet:
				result = "folder:PermissionSet";
				break;
			case UnindexedFieldURIType.folderEffectiveRights:
				result = "folder:EffectiveRights";
				break;
			case UnindexedFieldURIType.folderSharingEffectiveRights:
				result = "folder:SharingEffectiveRights";
				break;
			case UnindexedFieldURIType.folderDistinguishedFolderId:
				result = "folder:DistinguishedFolderId";
				break;
			case UnindexedFieldURIType.folderPolicyTag:
				result = "folder:PolicyTag";
				break;
			case UnindexedFieldURIType.folderArchiveTag:
				result = "folder:ArchiveTag";
				break;
			// The 56 item cases start here. The same property names reappear under other prefixes
			// (Culture, ConversationId, Preview, InstanceKey), so the prefix in each returned
			// string is what keeps them apart.
			case UnindexedFieldURIType.itemItemId:
				result = "item:ItemId";
				break;
			case UnindexedFieldURIType.itemParentFolderId:
				result = "item:ParentFolderId";
				break;
			case UnindexedFieldURIType.itemItemClass:
				result = "item:ItemClass";
				break;
			case UnindexedFieldURIType.itemMimeContent:
				result = "item:MimeContent";
				break;
			case UnindexedFieldURIType.itemAttachments:
				result = "item:Attachments";
				break;
			case UnindexedFieldURIType.itemSubject:
				result = "item:Subject";
				break;
			case UnindexedFieldURIType.itemDateTimeReceived:
				result = "item:DateTimeReceived";
				break;
			case UnindexedFieldURIType.itemSize:
				result = "item:Size";
				break;
			case UnindexedFieldURIType.itemCategories:
				result = "item:Categories";
				break;
			case UnindexedFieldURIType.itemHasAttachments:
				result = "item:HasAttachments";
				break;
			case UnindexedFieldURIType.itemImportance:
				result = "item:Importance";
				break;
			case UnindexedFieldURIType.itemInReplyTo:
				result = "item:InReplyTo";
				break;
			case UnindexedFieldURIType.itemInternetMessageHeaders:
				result = "item:InternetMessageHeaders";
				break;
			case UnindexedFieldURIType.itemIsAssociated:
				result = "item:IsAssociated";
				break;
			case UnindexedFieldURIType.itemIsDraft:
				result = "item:IsDraft";
				break;
			case UnindexedFieldURIType.itemIsFromMe:
				result = "item:IsFromMe";
				break;
			case UnindexedFieldURIType.itemIsResend:
				result = "item:IsResend";
				break;
			case UnindexedFieldURIType.itemIsSubmitted:
				result = "item:IsSubmitted";
				break;
			case UnindexedFieldURIType.itemIsUnmodified:
				result = "item:IsUnmodified";
				break;
			case UnindexedFieldURIType.itemDateTimeSent:
				result = "item:DateTimeSent";
				break;
			case UnindexedFieldURIType.itemDateTimeCreated:
				result = "item:DateTimeCreated";
				break;
			// The four body variants in this group are separate results: "item:Body",
			// "item:UniqueBody", "item:NormalizedBody" and "item:TextBody".
			case UnindexedFieldURIType.itemBody:
				result = "item:Body";
				break;
			case UnindexedFieldURIType.itemResponseObjects:
				result = "item:ResponseObjects";
				break;
			case UnindexedFieldURIType.itemSensitivity:
				result = "item:Sensitivity";
				break;
			case UnindexedFieldURIType.itemReminderDueBy:
				result = "item:ReminderDueBy";
				break;
			case UnindexedFieldURIType.itemReminderIsSet:
				result = "item:ReminderIsSet";
				break;
			case UnindexedFieldURIType.itemReminderNextTime:
				result = "item:ReminderNextTime";
				break;
			case UnindexedFieldURIType.itemReminderMinutesBeforeStart:
				result = "item:ReminderMinutesBeforeStart";
				break;
			case UnindexedFieldURIType.itemDisplayTo:
				result = "item:DisplayTo";
				break;
			case UnindexedFieldURIType.itemDisplayCc:
				result = "item:DisplayCc";
				break;
			case UnindexedFieldURIType.itemCulture:
				result = "item:Culture";
				break;
			case UnindexedFieldURIType.itemEffectiveRights:
				result = "item:EffectiveRights";
				break;
			case UnindexedFieldURIType.itemLastModifiedName:
				result = "item:LastModifiedName";
				break;
			case UnindexedFieldURIType.itemLastModifiedTime:
				result = "item:LastModifiedTime";
				break;
			// Returns "item:ConversationId". The conversation group returns
			// "conversation:ConversationId" for conversationConversationId, and the two strings
			// differ.
			case UnindexedFieldURIType.itemConversationId:
				result = "item:ConversationId";
				break;
			case UnindexedFieldURIType.itemUniqueBody:
				result = "item:UniqueBody";
				break;
			case UnindexedFieldURIType.itemFlag:
				result = "item:Flag";
				break;
			case UnindexedFieldURIType.itemStoreEntryId:
				result = "item:StoreEntryId";
				break;
			case UnindexedFieldURIType.itemInstanceKey:
				result = "item:InstanceKey";
				break;
			case UnindexedFieldURIType.itemNormalizedBody:
				result = "item:NormalizedBody";
				break;
			case UnindexedFieldURIType.itemEntityExtractionResult:
				result = "item:EntityExtractionResult";
				break;
			case UnindexedFieldURIType.itemPolicyTag:
				result = "item:PolicyTag";
				break;
			case UnindexedFieldURIType.itemArchiveTag:
				result = "item:ArchiveTag";
				break;
			case UnindexedFieldURIType.itemRetentionDate:
				result = "item:RetentionDate";
				break;
			case UnindexedFieldURIType.itemPreview:
				result = "item:Preview";
				break;
			case UnindexedFieldURIType.itemNextPredictedAction:
				result = "item:NextPredictedAction";
				break;
			case UnindexedFieldURIType.itemGroupingAction:
				result = "item:GroupingAction";
				break;
			case UnindexedFieldURIType.itemPredictedActionReasons:
				result = "item:PredictedActionReasons";
				break;
			case UnindexedFieldURIType.itemIsClutter:
				result = "item:IsClutter";
				break;
			case UnindexedFieldURIType.itemRightsManagementLicenseData:
				result = "item:RightsManagementLicenseData";
				break;
			case UnindexedFieldURIType.itemBlockStatus:
				result = "item:BlockStatus";
				break;
			case UnindexedFieldURIType.itemHasBlockedImages:
				result = "item:HasBlockedImages";
				break;
			case UnindexedFieldURIType.itemWebClientReadFormQueryString:
				result = "item:WebClientReadFormQueryString";
				break;
			case UnindexedFieldURIType.itemWebClientEditFormQueryString:
				result = "item:WebClientEditFormQueryString";
				break;
			case UnindexedFieldURIType.itemTextBody:
				result = "item:TextBody";
				break;
			case UnindexedFieldURIType.itemIconIndex:
				result = "item:IconIndex";
				break;
			// The 19 message cases begin here, with the single-word prefix "message".
			case UnindexedFieldURIType.messageConversationIndex:
				result = "message:ConversationIndex";
				break;
			case UnindexedFieldURIType.messageConversationTopic:
				result = "message:ConversationTopic";
				break;
			case UnindexedFieldURIType.messageInternetMessageId:
				result = "message:InternetMessageId";
				break;
			case UnindexedFieldURIType.messageIsRead:
				result = "message:IsRead";
				break;
			case UnindexedFieldURIType.messageIsResponseRequested:
				result = "message:IsResponseRequested";
				break;
			case UnindexedFieldURIType.messageIsReadReceiptRequested:
				result = "message:IsReadReceiptRequested";
				break;
			case UnindexedFieldURIType.messageIsDeliveryReceiptRequested:
				result = "message:IsDeliveryReceiptRequested";
				break;
			case UnindexedFieldURIType.messageReceivedBy:
				result = "message:ReceivedBy";
				break;
			case UnindexedFieldURIType.messageReceivedRepresenting:
				result = "message:ReceivedRepresenting";
				break;
			case UnindexedFieldURIType.messageReferences:
				result = "message:References";
				break;
			case UnindexedFieldURIType.messageReplyTo:
				result = "message:ReplyTo";
				break;
			case UnindexedFieldURIType.messageFrom:
				result = "message:From";
				break;
			case UnindexedFieldURIType.messageSender:
				result = "message:Sender";
				break;
			case UnindexedFieldURIType.messageToRecipients:
				result = "message:ToRecipients";
				break;
			case UnindexedFieldURIType.messageCcRecipients:
				result = "message:CcRecipients";
				break;
			case UnindexedFieldURIType.messageBccRecipients:
				result = "message:BccRecipients";
				break;
			case UnindexedFieldURIType.messageApprovalRequestData:
				result = "message:ApprovalRequestData";
				break;
			case UnindexedFieldURIType.messageVotingInformation:
				result = "message:VotingInformation";
				break;
			case UnindexedFieldURIType.messageReminderMessageData:
				result = "message:ReminderMessageData";
				break;
			// The seven meeting cases come first, followed by three under the camel-case prefix
			// "meetingRequest".
			case UnindexedFieldURIType.meetingAssociatedCalendarItemId:
				result = "meeting:AssociatedCalendarItemId";
				break;
			case UnindexedFieldURIType.meetingIsDelegated:
				result = "meeting:IsDelegated";
				break;
			case UnindexedFieldURIType.meetingIsOutOfDate:
				result = "meeting:IsOutOfDate";
				break;
			case UnindexedFieldURIType.meetingHasBeenProcessed:
				result = "meeting:HasBeenProcessed";
				break;
			case UnindexedFieldURIType.meetingResponseType:
				result = "meeting:ResponseType";
				break;
			case UnindexedFieldURIType.meetingProposedStart:
				result = "meeting:ProposedStart";
				break;
			case UnindexedFieldURIType.meetingProposedEnd:
				result = "meeting:ProposedEnd";
				break;
			// The prefix "meetingRequest" has a capital R. Lower-casing it or splitting the member
			// name at its first capital would not give this string.
			case UnindexedFieldURIType.meetingRequestMeetingRequestType:
				result = "meetingRequest:MeetingRequestType";
				break;
			case UnindexedFieldURIType.meetingRequestIntendedFreeBusyStatus:
				result = "meetingRequest:IntendedFreeBusyStatus";
				break;
			case UnindexedFieldURIType.meetingRequestChangeHighlights:
				result = "meetingRequest:ChangeHighlights";
				break;
			// The 51 calendar cases run to calendarIsOrganizer and include the six time-zone
			// related names, which must keep their exact spelling.
			case UnindexedFieldURIType.calendarStart:
				result = "calendar:Start";
				break;
			case UnindexedFieldURIType.calendarEnd:
				result = "calendar:End";
				break;
			case UnindexedFieldURIType.calendarOriginalStart:
				result = "calendar:OriginalStart";
				break;
			case UnindexedFieldURIType.calendarStartWallClock:
				result = "calendar:StartWallClock";
				break;
			case UnindexedFieldURIType.calendarEndWallClock:
				result = "calendar:EndWallClock";
				break;
			case UnindexedFieldURIType.calendarStartTimeZoneId:
				result = "calendar:StartTimeZoneId";
				break;
			case UnindexedFieldURIType.calendarEndTimeZoneId:
				result = "calendar:EndTimeZoneId";
				break;
			case UnindexedFieldURIType.calendarIsAllDayEvent:
				result = "calendar:IsAllDayEvent";
				break;
			case UnindexedFieldURIType.calendarLegacyFreeBusyStatus:
				result = "calendar:LegacyFreeBusyStatus";
				break;
			case UnindexedFieldURIType.calendarLocation:
				result = "calendar:Location";
				break;
			case UnindexedFieldURIType.calendarEnhancedLocation:
				result = "calendar:EnhancedLocation";
				break;
			case UnindexedFieldURIType.calendarWhen:
				result = "calendar:When";
				break;
			case UnindexedFieldURIType.calendarIsMeeting:
				result = "calendar:IsMeeting";
				break;
			case UnindexedFieldURIType.calendarIsCancelled:
				result = "calendar:IsCancelled";
				break;
			case UnindexedFieldURIType.calendarIsRecurring:
				result = "calendar:IsRecurring";
				break;
			case UnindexedFieldURIType.calendarMeetingRequestWasSent:
				result = "calendar:MeetingRequestWasSent";
				break;
			case UnindexedFieldURIType.calendarIsResponseRequested:
				result = "calendar:IsResponseRequested";
				break;
			case UnindexedFieldURIType.calendarCalendarItemType:
				result = "calendar:CalendarItemType";
				break;
			case UnindexedFieldURIType.calendarMyResponseType:
				result = "calendar:MyResponseType";
				break;
			case UnindexedFieldURIType.calendarOrganizer:
				result = "calendar:Organizer";
				break;
			case UnindexedFieldURIType.calendarRequiredAttendees:
				result = "calendar:RequiredAttendees";
				break;
			case UnindexedFieldURIType.calendarOptionalAttendees:
				result = "calendar:OptionalAttendees";
				break;
			case UnindexedFieldURIType.calendarResources:
				result = "calendar:Resources";
				break;
			case UnindexedFieldURIType.calendarConflictingMeetingCount:
				result = "calendar:ConflictingMeetingCount";
				break;
			case UnindexedFieldURIType.calendarAdjacentMeetingCount:
				result = "calendar:AdjacentMeetingCount";
				break;
			case UnindexedFieldURIType.calendarConflictingMeetings:
				result = "calendar:ConflictingMeetings";
				break;
			case UnindexedFieldURIType.calendarAdjacentMeetings:
				result = "calendar:AdjacentMeetings";
				break;
			case UnindexedFieldURIType.calendarDuration:
				result = "calendar:Duration";
				break;
			case UnindexedFieldURIType.calendarTimeZone:
				result = "calendar:TimeZone";
				break;
			case UnindexedFieldURIType.calendarAppointmentReplyTime:
				result = "calendar:AppointmentReplyTime";
				break;
			case UnindexedFieldURIType.calendarAppointmentSequenceNumber:
				result = "calendar:AppointmentSequenceNumber";
				break;
			case UnindexedFieldURIType.calendarAppointmentState:
				result = "calendar:AppointmentState";
				break;
			case UnindexedFieldURIType.calendarRecurrence:
				result = "calendar:Recurrence";
				break;
			case UnindexedFieldURIType.calendarFirstOccurrence:
				result = "calendar:FirstOccurrence";
				break;
			case UnindexedFieldURIType.calendarLastOccurrence:
				result = "calendar:LastOccurrence";
				break;
			case UnindexedFieldURIType.calendarModifiedOccurrences:
				result = "calendar:ModifiedOccurrences";
				break;
			case UnindexedFieldURIType.calendarDeletedOccurrences:
				result = "calendar:DeletedOccurrences";
				break;
			case UnindexedFieldURIType.calendarMeetingTimeZone:
				result = "calendar:MeetingTimeZone";
				break;
			case UnindexedFieldURIType.calendarConferenceType:
				result = "calendar:ConferenceType";
				break;
			case UnindexedFieldURIType.calendarAllowNewTimeProposal:
				result = "calendar:AllowNewTimeProposal";
				break;
			case UnindexedFieldURIType.calendarIsOnlineMeeting:
				result = "calendar:IsOnlineMeeting";
				break;
			case UnindexedFieldURIType.calendarMeetingWorkspaceUrl:
				result = "calendar:MeetingWorkspaceUrl";
				break;
			case UnindexedFieldURIType.calendarNetShowUrl:
				result = "calendar:NetShowUrl";
				break;
			// Returns "calendar:UID" in capitals, matching the string WriteFieldUri writes for
			// calendarUID.
			case UnindexedFieldURIType.calendarUID:
				result = "calendar:UID";
				break;
			case UnindexedFieldURIType.calendarRecurrenceId:
				result = "calendar:RecurrenceId";
				break;
			case UnindexedFieldURIType.calendarDateTimeStamp:
				result = "calendar:DateTimeStamp";
				break;
			case UnindexedFieldURIType.calendarStartTimeZone:
				result = "calendar:StartTimeZone";
				break;
			case UnindexedFieldURIType.calendarEndTimeZone:
				result = "calendar:EndTimeZone";
				break;
			case UnindexedFieldURIType.calendarJoinOnlineMeetingUrl:
				result = "calendar:JoinOnlineMeetingUrl";
				break;
			case UnindexedFieldURIType.calendarOnlineMeetingSettings:
				result = "calendar:OnlineMeetingSettings";
				break;
			case UnindexedFieldURIType.calendarIsOrganizer:
				result = "calendar:IsOrganizer";
				break;
			// The 22 task cases start here. Several names (Companies, Mileage, Recurrence,
			// IsRecurring) also appear under other prefixes.
			case UnindexedFieldURIType.taskActualWork:
				result = "task:ActualWork";
				break;
			case UnindexedFieldURIType.taskAssignedTime:
				result = "task:AssignedTime";
				break;
			case UnindexedFieldURIType.taskBillingInformation:
				result = "task:BillingInformation";
				break;
			case UnindexedFieldURIType.taskChangeCount:
				result = "task:ChangeCount";
				break;
			case UnindexedFieldURIType.taskCompanies:
				result = "task:Companies";
				break;
			case UnindexedFieldURIType.taskCompleteDate:
				result = "task:CompleteDate";
				break;
			case UnindexedFieldURIType.taskContacts:
				result = "task:Contacts";
				break;
			case UnindexedFieldURIType.taskDelegationState:
				result = "task:DelegationState";
				break;
			case UnindexedFieldURIType.taskDelegator:
				result = "task:Delegator";
				break;
			case UnindexedFieldURIType.taskDueDate:
				result = "task:DueDate";
				break;
			case UnindexedFieldURIType.taskIsAssignmentEditable:
				result = "task:IsAssignmentEditable";
				break;
			case UnindexedFieldURIType.taskIsComplete:
				result = "task:IsComplete";
				break;
			case UnindexedFieldURIType.taskIsRecurring:
				result = "task:IsRecurring";
				break;
			case UnindexedFieldURIType.taskIsTeamTask:
				result = "task:IsTeamTask";
				break;
			case UnindexedFieldURIType.taskMileage:
				result = "task:Mileage";
				break;
			case UnindexedFieldURIType.taskOwner:
				result = "task:Owner";
				break;
			case UnindexedFieldURIType.taskPercentComplete:
				result = "task:PercentComplete";
				break;
			case UnindexedFieldURIType.taskRecurrence:
				result = "task:Recurrence";
				break;
			case UnindexedFieldURIType.taskStartDate:
				result = "task:StartDate";
				break;
			case UnindexedFieldURIType.taskStatus:
				result = "task:Status";
				break;
			case UnindexedFieldURIType.taskStatusDescription:
				result = "task:StatusDescription";
				break;
			case UnindexedFieldURIType.taskTotalWork:
				result = "task:TotalWork";
				break;
			// The 43 contacts cases use the plural prefix "contacts". Strings such as
			// "contacts:MSExchangeCertificate" and "contacts:UserSMIMECertificate" keep their
			// capital runs unchanged.
			case UnindexedFieldURIType.contactsAlias:
				result = "contacts:Alias";
				break;
			case UnindexedFieldURIType.contactsAssistantName:
				result = "contacts:AssistantName";
				break;
			case UnindexedFieldURIType.contactsBirthday:
				result = "contacts:Birthday";
				break;
			case UnindexedFieldURIType.contactsBusinessHomePage:
				result = "contacts:BusinessHomePage";
				break;
			case UnindexedFieldURIType.contactsChildren:
				result = "contacts:Children";
				break;
			case UnindexedFieldURIType.contactsCompanies:
				result = "contacts:Companies";
				break;
			case UnindexedFieldURIType.contactsCompanyName:
				result = "contacts:CompanyName";
				break;
			case UnindexedFieldURIType.contactsCompleteName:
				result = "contacts:CompleteName";
				break;
			case UnindexedFieldURIType.contactsContactSource:
				result = "contacts:ContactSource";
				break;
			case UnindexedFieldURIType.contactsCulture:
				result = "contacts:Culture";
				break;
			case UnindexedFieldURIType.contactsDepartment:
				result = "contacts:Department";
				break;
			case UnindexedFieldURIType.contactsDisplayName:
				result = "contacts:DisplayName";
				break;
			case UnindexedFieldURIType.contactsDirectoryId:
				result = "contacts:DirectoryId";
				break;
			case UnindexedFieldURIType.contactsDirectReports:
				result = "contacts:DirectReports";
				break;
			case UnindexedFieldURIType.contactsEmailAddresses:
				result = "contacts:EmailAddresses";
				break;
			case UnindexedFieldURIType.contactsFileAs:
				result = "contacts:FileAs";
				break;
			case UnindexedFieldURIType.contactsFileAsMapping:
				result = "contacts:FileAsMapping";
				break;
			case UnindexedFieldURIType.contactsGeneration:
				result = "contacts:Generation";
				break;
			case UnindexedFieldURIType.contactsGivenName:
				result = "contacts:GivenName";
				break;
			case UnindexedFieldURIType.contactsImAddresses:
				result = "contacts:ImAddresses";
				break;
			case UnindexedFieldURIType.contactsInitials:
				result = "contacts:Initials";
				break;
			case UnindexedFieldURIType.contactsJobTitle:
				result = "contacts:JobTitle";
				break;
			case UnindexedFieldURIType.contactsManager:
				result = "contacts:Manager";
				break;
			case UnindexedFieldURIType.contactsManagerMailbox:
				result = "contacts:ManagerMailbox";
				break;
			case UnindexedFieldURIType.contactsMiddleName:
				result = "contacts:MiddleName";
				break;
			case UnindexedFieldURIType.contactsMileage:
				result = "contacts:Mileage";
				break;
			case UnindexedFieldURIType.contactsMSExchangeCertificate:
				result = "contacts:MSExchangeCertificate";
				break;
			case UnindexedFieldURIType.contactsNickname:
				result = "contacts:Nickname";
				break;
			case UnindexedFieldURIType.contactsNotes:
				result = "contacts:Notes";
				break;
			case UnindexedFieldURIType.contactsOfficeLocation:
				result = "contacts:OfficeLocation";
				break;
			case UnindexedFieldURIType.contactsPhoneNumbers:
				result = "contacts:PhoneNumbers";
				break;
			case UnindexedFieldURIType.contactsPhoneticFullName:
				result = "contacts:PhoneticFullName";
				break;
			case UnindexedFieldURIType.contactsPhoneticFirstName:
				result = "contacts:PhoneticFirstName";
				break;
			case UnindexedFieldURIType.contactsPhoneticLastName:
				result = "contacts:PhoneticLastName";
				break;
			case UnindexedFieldURIType.contactsPhoto:
				result = "contacts:Photo";
				break;
			case UnindexedFieldURIType.contactsPhysicalAddresses:
				result = "contacts:PhysicalAddresses";
				break;
			case UnindexedFieldURIType.contactsPostalAddressIndex:
				result = "contacts:PostalAddressIndex";
				break;
			case UnindexedFieldURIType.contactsProfession:
				result = "contacts:Profession";
				break;
			case UnindexedFieldURIType.contactsSpouseName:
				result = "contacts:SpouseName";
				break;
			case UnindexedFieldURIType.contactsSurname:
				result = "contacts:Surname";
				break;
			case UnindexedFieldURIType.contactsWeddingAnniversary:
				result = "contacts:WeddingAnniversary";
				break;
			case UnindexedFieldURIType.contactsUserSMIMECertificate:
				result = "contacts:UserSMIMECertificate";
				break;
			case UnindexedFieldURIType.contactsHasPicture:
				result = "contacts:HasPicture";
				break;
			// "distributionlist:Members" and "postitem:PostedTime" are the only entries under
			// their prefixes, and both prefixes are entirely lower case.
			case UnindexedFieldURIType.distributionlistMembers:
				result = "distributionlist:Members";
				break;
			case UnindexedFieldURIType.postitemPostedTime:
				result = "postitem:PostedTime";
				break;
			// The 39 conversation cases begin here. Fifteen of them are "Global" variants that
			// directly follow the plain field of the same name.
			case UnindexedFieldURIType.conversationConversationId:
				result = "conversation:ConversationId";
				break;
			case UnindexedFieldURIType.conversationConversationTopic:
				result = "conversation:ConversationTopic";
				break;
			case UnindexedFieldURIType.conversationUniqueRecipients:
				result = "conversation:UniqueRecipients";
				break;
			case UnindexedFieldURIType.conversationGlobalUniqueRecipients:
				result = "conversation:GlobalUniqueRecipients";
				break;
			case UnindexedFieldURIType.conversationUniqueUnreadSenders:
				result = "conversation:UniqueUnreadSenders";
				break;
			case UnindexedFieldURIType.conversationGlobalUniqueUnreadSenders:
				result = "conversation:GlobalUniqueUnreadSenders";
				break;
			case UnindexedFieldURIType.conversationUniqueSenders:
				result = "conversation:UniqueSenders";
				break;
			case UnindexedFieldURIType.conversationGlobalUniqueSenders:
				result = "conversation:GlobalUniqueSenders";
				break;
			case UnindexedFieldURIType.conversationLastDeliveryTime:
				result = "conversation:LastDeliveryTime";
				break;
			case UnindexedFieldURIType.conversationGlobalLastDeliveryTime:
				result = "conversation:GlobalLastDeliveryTime";
				break;
			case UnindexedFieldURIType.conversationCategories:
				result = "conversation:Categories";
				break;
			case UnindexedFieldURIType.conversationGlobalCategories:
				result = "conversation:GlobalCategories";
				break;
			case UnindexedFieldURIType.conversationFlagStatus:
				result = "conversation:FlagStatus";
				break;
			case UnindexedFieldURIType.conversationGlobalFlagStatus:
				result = "conversation:GlobalFlagStatus";
				break;
			case UnindexedFieldURIType.conversationHasAttachments:
				result = "conversation:HasAttachments";
				break;
			case UnindexedFieldURIType.conversationGlobalHasAttachments:
				result = "conversation:GlobalHasAttachments";
				break;
			// Returns "conversation:HasIrm" with "rm" in lower case, the same text WriteFieldUri
			// writes.
			case UnindexedFieldURIType.conversationHasIrm:
				result = "conversation:HasIrm";
				break;
			case UnindexedFieldURIType.conversationGlobalHasIrm:
				result = "conversation:GlobalHasIrm";
				break;
			case UnindexedFieldURIType.conversationMessageCount:
				result = "conversation:MessageCount";
				break;
			case UnindexedFieldURIType.conversationGlobalMessageCount:
				result = "conversation:GlobalMessageCount";
				break;
			case UnindexedFieldURIType.conversationUnreadCount:
				result = "conversation:UnreadCount";
				break;
			case UnindexedFieldURIType.conversationGlobalUnreadCount:
				result = "conversation:GlobalUnreadCount";
				break;
			case UnindexedFieldURIType.conversationSize:
				result = "conversation:Size";
				break;
			case UnindexedFieldURIType.conversationGlobalSize:
				result = "conversation:GlobalSize";
				break;
			case UnindexedFieldURIType.conversationItemClasses:
				result = "conversation:ItemClasses";
				break;
			case UnindexedFieldURIType.conversationGlobalItemClasses:
				result = "conversation:GlobalItemClasses";
				break;
			case UnindexedFieldURIType.conversationImportance:
				result = "conversation:Importance";
				break;
			case UnindexedFieldURIType.conversationGlobalImportance:
				result = "conversation:GlobalImportance";
				break;
			case UnindexedFieldURIType.conversationItemIds:
				result = "conversation:ItemIds";
				break;
			case UnindexedFieldURIType.conversationGlobalItemIds:
				result = "conversation:GlobalItemIds";
				break;
			case UnindexedFieldURIType.conversationLastModifiedTime:
				result = "conversation:LastModifiedTime";
				break;
			case UnindexedFieldURIType.conversationInstanceKey:
				result = "conversation:InstanceKey";
				break;
			case UnindexedFieldURIType.conversationPreview:
				result = "conversation:Preview";
				break;
			case UnindexedFieldURIType.conversationNextPredictedAction:
				result = "conversation:NextPredictedAction";
				break;
			case UnindexedFieldURIType.conversationGroupingAction:
				result = "conversation:GroupingAction";
				break;
			case UnindexedFieldURIType.conversationIconIndex:
				result = "conversation:IconIndex";
				break;
			case UnindexedFieldURIType.conversationGlobalIconIndex:
				result = "conversation:GlobalIconIndex";
				break;
			case UnindexedFieldURIType.conversationDraftItemIds:
				result = "conversation:DraftItemIds";
				break;
			case UnindexedFieldURIType.conversationHasClutter:
				result = "conversation:HasClutter";
				break;
			// The 83 persona cases start here and make up the largest group.
			case UnindexedFieldURIType.personaPersonaId:
				result = "persona:PersonaId";
				break;
			case UnindexedFieldURIType.personaPersonaType:
				result = "persona:PersonaType";
				break;
			case UnindexedFieldURIType.personaGivenName:
				result = "persona:GivenName";
				break;
			case UnindexedFieldURIType.personaCompanyName:
				result = "persona:CompanyName";
				break;
			case UnindexedFieldURIType.personaSurname:
				result = "persona:Surname";
				break;
			case UnindexedFieldURIType.personaDisplayName:
				result = "persona:DisplayName";
				break;
			case UnindexedFieldURIType.personaEmailAddress:
				result = "persona:EmailAddress";
				break;
			case UnindexedFieldURIType.personaFileAs:
				result = "persona:FileAs";
				break;
			case UnindexedFieldURIType.personaHomeCity:
				result = "persona:HomeCity";
				break;
			case UnindexedFieldURIType.personaCreationTime:
				result = "persona:CreationTime";
				break;
			case UnindexedFieldURIType.personaRelevanceScore:
				result = "persona:RelevanceScore";
				break;
			case UnindexedFieldURIType.personaWorkCity:
				result = "persona:WorkCity";
				break;
			case UnindexedFieldURIType.personaPersonaObjectStatus:
				result = "persona:PersonaObjectStatus";
				break;
			case UnindexedFieldURIType.personaFileAsId:
				result = "persona:FileAsId";
				break;
			case UnindexedFieldURIType.personaDisplayNamePrefix:
				result = "persona:DisplayNamePrefix";
				break;
			case UnindexedFieldURIType.personaYomiCompanyName:
				result = "persona:YomiCompanyName";
				break;
			case UnindexedFieldURIType.personaYomiFirstName:
				result = "persona:YomiFirstName";
				break;
			case UnindexedFieldURIType.personaYomiLastName:
				result = "persona:YomiLastName";
				break;
			case UnindexedFieldURIType.personaTitle:
				result = "persona:Title";
				break;
			// "persona:EmailAddresses" differs from "persona:EmailAddress" only by its ending.
			// Both are valid results for different enum members.
			case UnindexedFieldURIType.personaEmailAddresses:
				result = "persona:EmailAddresses";
				break;
			case UnindexedFieldURIType.personaPhoneNumber:
				result = "persona:PhoneNumber";
				break;
			case UnindexedFieldURIType.personaImAddress:
				result = "persona:ImAddress";
				break;
			case UnindexedFieldURIType.personaImAddresses:
				result = "persona:ImAddresses";
				break;
			// The numbered results "ImAddresses2" and "ImAddresses3" include the digit, and there
			// is no "1" variant for this name.
			case UnindexedFieldURIType.personaImAddresses2:
				result = "persona:ImAddresses2";
				break;
			case UnindexedFieldURIType.personaImAddresses3:
				result = "persona:ImAddresses3";
				break;
			case UnindexedFieldURIType.personaFolderIds:
				result = "persona:FolderIds";
				break;
			case UnindexedFieldURIType.personaAttributions:
				result = "persona:Attributions";
				break;
			case UnindexedFieldURIType.personaDisplayNames:
				result = "persona:DisplayNames";
				break;
			case UnindexedFieldURIType.personaInitials:
				result = "persona:Initials";
				break;
			case UnindexedFieldURIType.personaFileAses:
				result = "persona:FileAses";
				break;
			case UnindexedFieldURIType.personaFileAsIds:
				result = "persona:FileAsIds";
				break;
			case UnindexedFieldURIType.personaDisplayNamePrefixes:
				result = "persona:DisplayNamePrefixes";
				break;
			case UnindexedFieldURIType.personaGivenNames:
				result = "persona:GivenNames";
				break;
			case UnindexedFieldURIType.personaMiddleNames:
				result = "persona:MiddleNames";
				break;
			case UnindexedFieldURIType.personaSurnames:
				result = "persona:Surnames";
				break;
			case UnindexedFieldURIType.personaGenerations:
				result = "persona:Generations";
				break;
			case UnindexedFieldURIType.personaNicknames:
				result = "persona:Nicknames";
				break;
			case UnindexedFieldURIType.personaYomiCompanyNames:
				result = "persona:YomiCompanyNames";
				break;
			case UnindexedFieldURIType.personaYomiFirstNames:
				result = "persona:YomiFirstNames";
				break;
			case UnindexedFieldURIType.personaYomiLastNames:
				result = "persona:YomiLastNames";
				break;
			case UnindexedFieldURIType.personaBusinessPhoneNumbers:
				result = "persona:BusinessPhoneNumbers";
				break;
			case UnindexedFieldURIType.personaBusinessPhoneNumbers2:
				result = "persona:BusinessPhoneNumbers2";
				break;
			case UnindexedFieldURIType.personaHomePhones:
				result = "persona:HomePhones";
				break;
			case UnindexedFieldURIType.personaHomePhones2:
				result = "persona:HomePhones2";
				break;
			case UnindexedFieldURIType.personaMobilePhones:
				result = "persona:MobilePhones";
				break;
			case UnindexedFieldURIType.personaMobilePhones2:
				result = "persona:MobilePhones2";
				break;
			case UnindexedFieldURIType.personaAssistantPhoneNumbers:
				result = "persona:AssistantPhoneNumbers";
				break;
			case UnindexedFieldURIType.personaCallbackPhones:
				result = "persona:CallbackPhones";
				break;
			case UnindexedFieldURIType.personaCarPhones:
				result = "persona:CarPhones";
				break;
			case UnindexedFieldURIType.personaHomeFaxes:
				result = "persona:HomeFaxes";
				break;
			case UnindexedFieldURIType.personaOrganizationMainPhones:
				result = "persona:OrganizationMainPhones";
				break;
			case UnindexedFieldURIType.personaOtherFaxes:
				result = "persona:OtherFaxes";
				break;
			// "persona:OtherTelephones" and "persona:OtherPhones2" do not share a stem, so each
			// must be copied exactly.
			case UnindexedFieldURIType.personaOtherTelephones:
				result = "persona:OtherTelephones";
				break;
			case UnindexedFieldURIType.personaOtherPhones2:
				result = "persona:OtherPhones2";
				break;
			case UnindexedFieldURIType.personaPagers:
				result = "persona:Pagers";
				break;
			case UnindexedFieldURIType.personaRadioPhones:
				result = "persona:RadioPhones";
				break;
			case UnindexedFieldURIType.personaTelexNumbers:
				result = "persona:TelexNumbers";
				break;
			case UnindexedFieldURIType.personaWorkFaxes:
				result = "persona:WorkFaxes";
				break;
			// All three email variants carry a trailing number, from "persona:Emails1" to
			// "persona:Emails3".
			case UnindexedFieldURIType.personaEmails1:
				result = "persona:Emails1";
				break;
			case UnindexedFieldURIType.personaEmails2:
				result = "persona:Emails2";
				break;
			case UnindexedFieldURIType.personaEmails3:
				result = "persona:Emails3";
				break;
			case UnindexedFieldURIType.personaBusinessHomePages:
				result = "persona:BusinessHomePages";
				break;
			case UnindexedFieldURIType.personaSchool:
				result = "persona:School";
				break;
			case UnindexedFieldURIType.personaPersonalHomePages:
				result = "persona:PersonalHomePages";
				break;
			case UnindexedFieldURIType.personaOfficeLocations:
				result = "persona:OfficeLocations";
				break;
			case UnindexedFieldURIType.personaBusinessAddresses:
				result = "persona:BusinessAddresses";
				break;
			case UnindexedFieldURIType.personaHomeAddresses:
				result = "persona:HomeAddresses";
				break;
			case UnindexedFieldURIType.personaOtherAddresses:
				result = "persona:OtherAddresses";
				break;
			case UnindexedFieldURIType.personaTitles:
				result = "persona:Titles";
				break;
			case UnindexedFieldURIType.personaDepartments:
				result = "persona:Departments";
				break;
			case UnindexedFieldURIType.personaCompanyNames:
				result = "persona:CompanyNames";
				break;
			case UnindexedFieldURIType.personaManagers:
				result = "persona:Managers";
				break;
			case UnindexedFieldURIType.personaAssistantNames:
				result = "persona:AssistantNames";
				break;
			case UnindexedFieldURIType.personaProfessions:
				result = "persona:Professions";
				break;
			case UnindexedFieldURIType.personaSpouseNames:
				result = "persona:SpouseNames";
				break;
			case UnindexedFieldURIType.personaHobbies:
				result = "persona:Hobbies";
				break;
			case UnindexedFieldURIType.personaWeddingAnniversaries:
				result = "persona:WeddingAnniversaries";
				break;
			case UnindexedFieldURIType.personaBirthdays:
				result = "persona:Birthdays";
				break;
			case UnindexedFieldURIType.personaChildren:
				result = "persona:Children";
				break;
			case UnindexedFieldURIType.personaLocations:
				result = "persona:Locations";
				break;
			case UnindexedFieldURIType.personaExtendedProperties:
				result = "persona:ExtendedProperties";
				break;
			case UnindexedFieldURIType.personaPostalAddress:
				result = "persona:PostalAddress";
				break;
			// personaBodies is the last case, as it is in WriteFieldUri.
			case UnindexedFieldURIType.personaBodies:
				result = "persona:Bodies";
				break;
			// This branch is taken for any value outside the 340 listed cases, and no string is
			// returned. The exception type, parameter name and message text are the same as in
			// WriteFieldUri, so callers of either method can handle both in the same way.
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
			// Reached only after a case has set result, so the returned reference is never null.
			return result;
		}
	}
}
