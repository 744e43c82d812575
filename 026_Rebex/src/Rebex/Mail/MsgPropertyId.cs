namespace Rebex.Mail;

/// <summary>Specifies the MAPI message property identifier.</summary>
public enum MsgPropertyId
{
	/// <summary>
	/// Members are not declared in value order. A member without a value takes the previous
	/// member's value plus one, so inserting, removing or moving members shifts every unvalued
	/// member after it. Values span 1 to 36864 (Categories), so each fits in an unsigned 16-bit
	/// number. Where, declared next without a value, is 2.
	/// </summary>
	AttendeeCriticalChange = 1,
	/// <summary>Where the event is to be held</summary>
	Where,
	/// <summary>GUID identifying the message</summary>
	GlobalObjectId = 3,
	IsSilent = 4,
	/// <summary>Indicates that appointment is recurring</summary>
	IsRecurring = 5,
	/// <summary>Person required to attend the event</summary>
	RequiredAttendees,
	/// <summary>Person who may attend the event</summary>
	OptionalAttendees,
	/// <summary>
	/// RequiredAttendees, OptionalAttendees, this member and DelegateMail count on from IsRecurring
	/// = 5 as 6, 7, 8 and 9. One more unvalued member in this run would give DelegateMail 10,
	/// IsException's value, and C# accepts duplicate enum values without complaint.
	/// </summary>
	ResourceAttendees,
	/// <summary>List of delegate recipients</summary>
	DelegateMail,
	/// <summary>Indicates if this is exception to recurring object</summary>
	IsException = 10,
	/// <summary>Time zone used for the appointment</summary>
	TimeZone = 12,
	/// <summary>Start date for recurring object</summary>
	StartRecurrenceDate = 13,
	/// <summary>Start time for recurring object</summary>
	StartRecurrenceTime = 14,
	/// <summary>End date for recurring object</summary>
	EndRecurrenceDate = 15,
	/// <summary>End time for recurring object</summary>
	EndRecurrenceTime = 16,
	/// <summary>Interval in days between recurring object</summary>
	DayInterval = 17,
	/// <summary>
	/// This opens values from 4096 that are declared among the 1 to 42 values:
	/// ICalendarDayOfWeekMask 4097, Occurrences 4101, MonthOfYear 4102, NoEndDateFlag 4107,
	/// RecurrenceDuration 4109. All carry explicit values, so they leave the numbering around them
	/// alone.
	/// </summary>
	DayOfMonth = 4096,
	/// <summary>Indicate event occur every week</summary>
	WeekInterval = 18,
	/// <summary>
	/// DayInterval 17 through YearInterval 20 are consecutive even though 4096-range members are
	/// declared among them.
	/// </summary>
	MonthInterval = 19,
	/// <summary>Indicate the specific month the occur yearly event occur</summary>
	MonthOfYear = 4102,
	YearInterval = 20,
	/// <summary>Days of the week an appointment occurs</summary>
	ICalendarDayOfWeekMask = 4097,
	/// <summary>Client intent flags</summary>
	ClientIntent = 21,
	/// <summary>Month of Year</summary>
	MonthOfYearMask = 23,
	/// <summary>Recurring object is week day, month end...</summary>
	OldRecurrenceType = 24,
	NoEndDateFlag = 4107,
	Occurrences = 4101,
	RecurrenceDuration = 4109,
	/// <summary>Message class, should have form "IPM.Appointment", "IPM.Appointment.*" or "IPM.Schedule*"</summary>
	AppointmentMessageClass = 36,
	/// <summary>Clean GUID identifying the message</summary>
	CleanGlobalObjectId = 35,
	/// <summary>Unique identifier of meeting type</summary>
	MeetingType = 38,
	FOthersAppointment = 33327,
	/// <summary>
	/// OldWhenStartWhole and OldWhenEndWhole take 41 and 42 from this 40; changing this value moves
	/// both.
	/// </summary>
	OldLocation = 40,
	/// <summary>Old window start date and time</summary>
	OldWhenStartWhole,
	/// <summary>Old indicates the end date and time of the window the event is to be scheduled</summary>
	OldWhenEndWhole,
	/// <summary>Indicates if change to an appointment is critical</summary>
	OwnerCriticalChange = 26,
	CalendarType = 28,
	Directory = 33346,
	OnlinePassword = 33353,
	OrganizerAlias = 33347,
	/// <summary>Name of the recipient who is the organizer of the meeting</summary>
	OwnerName = 33326,
	/// <summary>List of recipient email addresses on the "To" line of the message</summary>
	ToAttendeesString = 33339,
	/// <summary>List of recipient email addresses on the "CC" line of the message</summary>
	CcAttendeesString = 33340,
	/// <summary>All recipient email address in one string seprated by semicolon (;)</summary>
	AllAttendeesString = 33336,
	AutoProcessState = 34074,
	CollaborateDoc = 33351,
	ConferencingCheck = 33344,
	ConferencingType = 33345,
	/// <summary>Whether to automatically start conference</summary>
	AutoStartCheck = 33348,
	/// <summary>Whether to check email alias of an external user</summary>
	AllowExternalCheck = 33350,
	/// <summary>URL to start NetShow presentation</summary>
	NetShowUrl = 33352,
	/// <summary>Indicates to automatically fill in Where text with meeting conferencing URL</summary>
	AutoFillLocation = 33338,
	/// <summary>URL the conference host is using to start the meeting</summary>
	MeetingWorkspaceUrl = 33289,
	/// <summary>Indicates if meetings's time were changed</summary>
	ChangeHighlight = 33284,
	/// <summary>Indicates the sequence number of the last update sent by the meeting organizer</summary>
	AppointmentLastSequence = 33283,
	/// <summary>Specifies the sequence number of the meeting organizer</summary>
	AppointmentSequence = 33281,
	/// <summary>Sequence of times in which the recipient has sent and update to meeting</summary>
	AppointmentSequenceTime = 33282,
	/// <summary>Busy status according to Meeting Request or Response</summary>
	BusyStatus = 33285,
	/// <summary>Meeting attendee's start date</summary>
	AppointmentStartWhole = 33293,
	/// <summary>Indicates the time at which the window the object is to be scheduled ends in GMT time</summary>
	AppointmentEndWhole = 33294,
	/// <summary>Start date of the window the event is to be scheduled</summary>
	AppointmentStartDate = 33298,
	/// <summary>Start time of the window the event is to be scheduled in in GMT time</summary>
	AppointmentStartTime = 33295,
	/// <summary>
	/// The window members are StartWhole 33293, EndWhole 33294, StartTime 33295, this 33296,
	/// EndDate 33297, StartDate 33298; declaration order differs, so only the explicit values tie
	/// them together.
	/// </summary>
	AppointmentEndTime = 33296,
	/// <summary>End date of the window the event is to be scheduled</summary>
	AppointmentEndDate = 33297,
	/// <summary>Duration of meeting window in minutes</summary>
	AppointmentDuration = 33299,
	LinkedTaskItems = 33292,
	/// <summary>Special Outlook properties stuffed in ExtendedFlags</summary>
	AppointmentAuxiliaryFlags = 33287,
	AppointmentSubType = 33301,
	/// <summary>Indicates the what recurring repeat behavior</summary>
	AppointmentRecur = 33302,
	/// <summary>Appointment state flags</summary>
	AppointmentStateFlags = 33303,
	/// <summary>Indicate meeting response status</summary>
	ResponseStatus = 33304,
	/// <summary>Identifies the name of the person replying to the meeting</summary>
	AppointmentReplyName = 33328,
	/// <summary>Time at which a meeting request or response reply is sent</summary>
	AppointmentReplyTime = 33312,
	/// <summary>Last time a meeting request or response reply was sent</summary>
	AppointmentUpdateTime = 33318,
	FExceptionalBody = 33286,
	ForwardInstance = 33290,
	ForwardNotificationRecipients = 33377,
	/// <summary>
	/// Proposed start and end are 33360 and 33361; duration, counter-proposal, proposal number and
	/// not-allow-propose follow at 33366, 33367, 33369 and 33370.
	/// </summary>
	AppointmentProposedStartWhole = 33360,
	AppointmentProposedEndWhole = 33361,
	/// <summary>Proposed new time for meeting in minutes</summary>
	AppointmentProposedDuration = 33366,
	/// <summary>Sequence number indicating number of times a proposal was made</summary>
	AppointmentProposalNumber = 33369,
	/// <summary>Indicates whether proposing new time for meeting is allowed</summary>
	AppointmentNotAllowPropose = 33370,
	/// <summary>Appointment Start Date as specified in the time zone</summary>
	AppointmentTimeZoneDefinitionStartDisplay = 33374,
	/// <summary>Appointment End Date as specified in the time zone</summary>
	AppointmentTimeZoneDefinitionEndDisplay = 33375,
	/// <summary>Recurrence description in time zone</summary>
	AppointmentTimeZoneDefinitionRecur = 33376,
	/// <summary>Meeting organizer's time zone description</summary>
	TimeZoneDescription = 33332,
	/// <summary>Meeting organizer's time zone structure</summary>
	TimeZoneStruct = 33331,
	ExceptionReplaceTime = 33320,
	/// <summary>User's intended busy status for meetings</summary>
	IntendedBusyStatus = 33316,
	OriginalStoreEntryId = 33335,
	TrustRecipientHighlights = 33342,
	/// <summary>Recurring object's recurrence pattern</summary>
	RecurrencePattern = 33330,
	/// <summary>Type of recurring object</summary>
	RecurrenceType = 33329,
	/// <summary>Indicates that object is recurring</summary>
	Recurring = 33315,
	/// <summary>Indicates if user has been invited to the event</summary>
	FInvited = 33321,
	AppointmentColor = 33300,
	/// <summary>Contains possible counter-proposal properties</summary>
	AppointmentCounterProposal = 33367,
	/// <summary>List of recipients who can't send this appointment</summary>
	AppointmentUnsendableRecipients = 33373,
	AgingDontAgeMe = 34062,
	AutoLog = 32805,
	SideEffects = 34064,
	RemoteStatus = 34065,
	SmartNoAttach = 34068,
	CommonStart = 34070,
	CommonEnd = 34071,
	TaskMode = 34072,
	/// <summary>Indicates the global object ID of the object</summary>
	TaskGlobalId = 34073,
	/// <summary>Indicate object is private and should not be shared</summary>
	Private = 34054,
	/// <summary>Set if a reminder is set on the associated object</summary>
	ReminderSet = 34051,
	/// <summary>Indicate reminder override the object's default reminder time</summary>
	ReminderOverride = 34076,
	/// <summary>Indicate reminder file to play if PlaySound() property is true</summary>
	ReminderFileParameter = 34079,
	/// <summary>Indicate reminder default reminder time</summary>
	ReminderDelta = 34049,
	/// <summary>Reminder time if no reminder time are specified</summary>
	ReminderTime = 34050,
	/// <summary>
	/// ReminderOverride, this, ReminderPlaySound and ReminderFileParameter fill 34076 to 34079;
	/// ReminderDelta through ReminderTimeDate fill 34049 to 34053.
	/// </summary>
	ReminderType = 34077,
	/// <summary>Plays the sound for this object at the time of reminder set</summary>
	ReminderPlaySound = 34078,
	/// <summary>Indicate reminder date</summary>
	ReminderTimeDate = 34053,
	/// <summary>Indicates the time of day that reminder should display</summary>
	ReminderTimeTime = 34052,
	/// <summary>Server's computed value of reminderTime</summary>
	ReminderSignalTime = 34144,
	VerbResponse = 34084,
	VerbStream = 34080,
	DistributionListStream = 32868,
	WeddingAnniversaryLocal = 32991,
	DistributionListChecksum = 32844,
	/// <summary>First address email display name</summary>
	Email1DisplayName = 32896,
	/// <summary>
	/// Each e-mail slot spans 16 values from its display name: address type +2, address +3,
	/// original display name +4, original entry ID +5, rich text format +6. Email1 starts at 32896,
	/// Email2 at 32912, Email3 at 32928.
	/// </summary>
	Email1AddressType = 32898,
	Email1EmailAddress = 32899,
	/// <summary>First email format address</summary>
	Email1RichTextFormat = 32902,
	Email2DisplayName = 32912,
	Email2AddressType = 32914,
	Email2EmailAddress = 32915,
	/// <summary>Second rich text email format</summary>
	Email2RichTextFormat = 32918,
	Email3DisplayName = 32928,
	/// <summary>Indicate email delivery type for third address</summary>
	Email3AddressType = 32930,
	/// <summary>Third type email address specified with specified email type</summary>
	Email3EmailAddress = 32931,
	/// <summary>Format the email text in rich text format</summary>
	Email3RichTextFormat = 32934,
	EmailList = 32807,
	/// <summary>Provider maintains distribution list</summary>
	AddressBookProviderEmailList = 32808,
	/// <summary>Specifies the address types and tells the provider</summary>
	AddressBookProviderArrayType = 32809,
	PromptSendUpdate = 32837,
	/// <summary>User processed distribution list member</summary>
	DistributionListMembers = 32853,
	/// <summary>Names of all one-off members of distribution list member</summary>
	DistributionListOneOffMembers = 32852,
	DistributionListName = 32851,
	/// <summary>first property used in fileas</summary>
	FileUnder = 32773,
	/// <summary>Use with the File As property</summary>
	FileUnderId = 32774,
	/// <summary>Different possible value to file under</summary>
	FileUnderList = 32806,
	ContactItemData = 32775,
	/// <summary>Specifies the desired characterset for text fields in a contact</summary>
	ContactCharacterSet = 32803,
	/// <summary>Use to indicate the person that refered to this contact</summary>
	ReferredBy = 32782,
	Department = 32784,
	HasPicture = 32789,
	/// <summary>
	/// Work address fields run consecutively in declaration order: street 32837, city 32838, state
	/// 32839, postal code 32840, country 32841, post office box 32842.
	/// </summary>
	WorkAddressStreet = 32837,
	/// <summary>Name of the city for the person's work address</summary>
	WorkAddressCity = 32838,
	/// <summary>State for the person's work address</summary>
	WorkAddressState = 32839,
	/// <summary>The postal code for the person's work address</summary>
	WorkAddressPostalCode = 32840,
	WorkAddressCountry = 32841,
	/// <summary>Specifies the post office box number for the work address of a contact</summary>
	WorkAddressPostOfficeBox = 32842,
	PostalAddressId = 32802,
	/// <summary>The contact's home address</summary>
	HomeAddress = 32794,
	/// <summary>Country of the person's home address</summary>
	HomeAddressCountryCode = 32986,
	OtherAddress = 32796,
	/// <summary>Country containning the other address field</summary>
	OtherAddressCountryCode = 32988,
	/// <summary>
	/// The country-code members are consecutive, home 32986, work 32987, other 32988, this 32989,
	/// though declared in another order.
	/// </summary>
	AddressCountryCode = 32989,
	WorkAddressCountryCode = 32987,
	BusinessCardCardPicture = 32833,
	BusinessCardDisplayDefinition = 32832,
	/// <summary>Person's local date of birth</summary>
	BirthdayLocal = 32990,
	BirthdayEventEntryId = 32845,
	InstantMessagingAddress = 32866,
	/// <summary>Entry for the person in the calendar anniversary</summary>
	AnniversaryEventEntryId = 32846,
	FreeBusyLocation = 32984,
	InternetAccountName = 34176,
	InternetAccountStamp = 34177,
	UseTnef = 34178,
	/// <summary>Application-defined contact search key</summary>
	ContactLinkSearchKey = 34180,
	ContactLinkEntry = 34181,
	ContactLinkName = 34182,
	/// <summary>
	/// ContactUserField1 to 4 take 32847 to 32850; the next value, 32851, is DistributionListName.
	/// </summary>
	ContactUserField1 = 32847,
	ContactUserField2 = 32848,
	ContactUserField3 = 32849,
	ContactUserField4 = 32850,
	/// <summary>The last time the message was applied with a conversation action</summary>
	ConversationActionLastAppliedTime = 34250,
	/// <summary>Specifies the maximum delivery time of the action items that are in the conversation at the time the action is applied</summary>
	ConversationActionMaxDeliveryTime = 34248,
	/// <summary>Specifies the EntryID of the folder that is applied the action</summary>
	ConversationActionMoveFolderEid = 34246,
	/// <summary>Specifies the EntryID of the message store the message is severed fromand the ConversationActionMoveFolderEid is located</summary>
	ConversationActionMoveStoreEid = 34247,
	/// <summary>Specifies an unique ID of a conversation action within a conversation</summary>
	ConversationActionVersion = 34251,
	/// <summary>Specifies if the conversation contains a new mail that the action items need to be applied to</summary>
	ConversationProcessed = 34249,
	CurrentVersion = 34130,
	CurrentVersionName = 34132,
	/// <summary>Original folder where message resides before a Junk action</summary>
	SpamOriginalFolder = 34204,
	/// <summary>Specifies the ISO week date of when the reminder is due</summary>
	ToDoOrdinalDate = 34208,
	/// <summary>Specifies the order of item on the daily Task list which include Appointment, task and mails in mail flaged for follow up action</summary>
	ToDoSubOrdinal = 34209,
	/// <summary>Specifies the description subject of what the user is suppoed to do about the item in item arranged by daily task list</summary>
	ToDoTitle = 34212,
	ValidFlagStringProof = 34239,
	/// <summary>Specifies the text of a custom message</summary>
	FlagString = 34240,
	/// <summary>Entry identifier for an item on the owning store</summary>
	ReferenceEntryId = 34237,
	InfoPathFormName = 34225,
	/// <summary>Indicate establishes the sensitivity of a given item and follows existing business practices or policies of the organizations</summary>
	Classified = 34229,
	/// <summary>Indicate the some description of why the object is being classified</summary>
	ClassificationDescription = 34231,
	/// <summary>The classification to apply to given item</summary>
	Classification = 34230,
	/// <summary>The classification's identifier of the most restrictive classification to apply</summary>
	ClassificationGuid = 34232,
	ClassificationKeep = 34234,
	/// <summary>
	/// YomiFirstName, YomiLastName and YomiCompanyName are 32812 to 32814, directly after Html at
	/// 32811.
	/// </summary>
	YomiFirstName = 32812,
	YomiLastName = 32813,
	/// <summary>Phonetic name of company</summary>
	YomiCompanyName = 32814,
	Html = 32811,
	Companies = 34105,
	Contacts = 34106,
	SharingProviderGuid = 35329,
	/// <summary>Friendly name of a sharing provider</summary>
	SharingProviderName = 35330,
	SharingProviderUrl = 35331,
	SharingRemotePath = 35332,
	SharingRemoteName = 35333,
	SharingInitiatorSmtp = 35336,
	SharingInitiatorName = 35335,
	SharingInitiatorEntryId = 35337,
	SharingRemoteUid = 35334,
	/// <summary>Contains flags pertaining to the handling of an incoming invitation</summary>
	SharingFlags = 35338,
	SharingProviderExtension = 35339,
	/// <summary>Username used to log into the remote store</summary>
	SharingRemoteUser = 35340,
	/// <summary>Password used to log into the remote store</summary>
	SharingRemotePass = 35341,
	/// <summary>Share local folder path</summary>
	SharingLocalPath = 35342,
	SharingLocalName = 35343,
	/// <summary>Sharing local store UID</summary>
	SharingLocalUid = 35344,
	SharingRemoteType = 35357,
	SharingLocalType = 35348,
	SharingFolderEntryId = 35349,
	SharingFilter = 35347,
	SharingFlavor = 35352,
	SharingSyncFlags = 35424,
	SharingRemoteVersion = 35419,
	SharingParentBindingEntryId = 35420,
	SharingRemoteStoreUid = 35400,
	SharingLocalStoreUid = 35401,
	SharingRemoteMessageCount = 35407,
	/// <summary>Sharing last folder exchange time</summary>
	SharingLastSyncTime = 35359,
	SharingRangeStart = 35398,
	/// <summary>Sharing range of end days</summary>
	SharingRangeEnd = 35399,
	SharingLocalComment = 35405,
	/// <summary>A URL to simplify discovering the local representation source.</summary>
	SharingBrowseUrl = 35409,
	/// <summary>The URL to display while configuring the current share provider</summary>
	SharingConfigurationUrl = 35364,
	SharingResponseType = 35367,
	SharingResponseTime = 35368,
	SharingOriginalMessageEntryId = 35369,
	SharingRemoteCrc = 35404,
	SharingIndexEntryId = 35374,
	SharingBindingEntryId = 35373,
	/// <summary>Sharing remote description</summary>
	SharingRemoteComment = 35375,
	SharingDetail = 35371,
	/// <summary>Default time to live value to use for sharing on the client</summary>
	SharingTimeToLive = 35372,
	SharingSyncInterval = 35370,
	SharingRemoteLastModificationTime = 35362,
	SharingLastAutoSyncTime = 35413,
	SharingLocalLastModificationTime = 35363,
	SharingStart = 35365,
	SharingStop = 35366,
	SharingAnonymity = 35353,
	SharingDataRangeStart = 35396,
	SharingDataRangeEnd = 35397,
	SharingPermissions = 35355,
	SharingReciprocation = 35354,
	SharingWorkingHoursStart = 35392,
	SharingWorkingHoursEnd = 35393,
	/// <summary>Sharing local working days</summary>
	SharingWorkingHoursDays = 35394,
	SharingWorkingHoursTimeZone = 35395,
	SharingCapabilities = 35351,
	SharingExtensionXml = 35361,
	SharingParticipants = 35358,
	InboundICalStream = 33402,
	SingleBodyICal = 33403,
	TaskStartDate = 33028,
	/// <summary>Time at which the task is to be completed</summary>
	TaskDueDate = 33029,
	/// <summary>
	/// TaskAccepted, declared next without a value, takes 33032 from this one.
	/// </summary>
	TaskResetReminder = 33031,
	/// <summary>Indicates the task has been accepted</summary>
	TaskAccepted,
	/// <summary>Date on which the task was completed</summary>
	TaskDateCompleted = 33039,
	/// <summary>Total amount of efforts used to complete the task in minutes</summary>
	TaskActualEffort,
	/// <summary>Estimated effort required to complete the task in minutes</summary>
	TaskEstimatedEffort,
	/// <summary>Indicate the change in version of the task</summary>
	TaskVersion,
	/// <summary>Current state of the task</summary>
	TaskState,
	/// <summary>
	/// The unvalued members above count on from TaskDateCompleted 33039: TaskActualEffort 33040,
	/// TaskEstimatedEffort 33041, TaskVersion 33042, TaskState 33043. Two more members in that run
	/// would make TaskState 33045, this member's value.
	/// </summary>
	TaskLastUpdate = 33045,
	TaskAssigners = 33047,
	/// <summary>Recurrent pattern of the task</summary>
	TaskRecurrence = 33046,
	TaskStatusOnComplete = 33049,
	/// <summary>
	/// Takes 33050, one past TaskStatusOnComplete; TaskAcceptanceState keeps its explicit 33066.
	/// </summary>
	TaskHistory,
	/// <summary>Specifies the task assignment acceptance state of the task</summary>
	TaskAcceptanceState = 33066,
	TaskLastUser = 33058,
	TaskComplete = 33052,
	TaskFCreator = 33054,
	TaskMultipleRecipients = 33056,
	TaskOwner = 33055,
	/// <summary>Indicates a place to store custom flags</summary>
	TaskCustomFlags = 33081,
	/// <summary>Indicates whether the task has a dead occurrence</summary>
	TaskDeadOccurrence = 33033,
	TeamTask = 33027,
	TaskAssigner = 33057,
	/// <summary>Indicates the order of a task when it is displayed in a view</summary>
	TaskOrdinal = 33059,
	TaskLastDelegate = 33061,
	TaskFFixOffline = 33068,
	TaskNoCompute = 33060,
	TaskOwnership = 33065,
	TaskRole = 33063,
	TaskUpdates = 33051,
	TaskStatus = 33025,
	/// <summary>
	/// Takes 33026 from TaskStatus; one unvalued member inserted between them would make it 33027,
	/// which TeamTask already uses.
	/// </summary>
	PercentComplete,
	Billing = 34101,
	Categories = 36864,
	ClipEnd = 33334,
	ClipStart = 33333,
	/// <summary>
	/// These fill offsets +4 and +5 of the e-mail slots laid out from Email1DisplayName, although
	/// declared far from them.
	/// </summary>
	Email1OriginalDisplayName = 32900,
	Email1OriginalEntryId = 32901,
	Email2OriginalDisplayName = 32916,
	Email2OriginalEntryId = 32917,
	Email3OriginalDisplayName = 32932,
	Email3OriginalEntryId = 32933,
	/// <summary>
	/// Fax entries repeat the e-mail offsets 16 apart: Fax1AddressType 32946 is Email3AddressType
	/// 32930 plus 16, and Fax2 and Fax3 add 16 each (32962, 32978).
	/// </summary>
	Fax1AddressType = 32946,
	Fax1EmailAddress = 32947,
	Fax1OriginalDisplayName = 32948,
	Fax1OriginalEntryId = 32949,
	Fax2AddressType = 32962,
	Fax2EmailAddress = 32963,
	Fax2OriginalDisplayName = 32964,
	Fax2OriginalEntryId = 32965,
	Fax3AddressType = 32978,
	Fax3EmailAddress = 32979,
	Fax3OriginalDisplayName = 32980,
	Fax3OriginalEntryId = 32981,
	FExceptionalAttendees = 33323,
	FlagRequest = 34096,
	Location = 33288,
	LogDocumentPosted = 34577,
	LogDocumentPrinted = 34574,
	LogDocumentRouted = 34576,
	LogDocumentSaved = 34575,
	LogDuration = 34567,
	LogEnd = 34568,
	LogFlags = 34572,
	LogStart = 34566,
	/// <summary>
	/// Log values run from LogType 34560 to LogTypeDesc 34578; the document entries are Printed
	/// 34574, Saved 34575, Routed 34576, Posted 34577, unlike their declaration order.
	/// </summary>
	LogType = 34560,
	LogTypeDesc = 34578,
	/// <summary>
	/// To, Cc and Bcc are 34102, 34103 and 34104, declared in reverse; the track-status members
	/// repeat that order 13 higher, at 34115 to 34117.
	/// </summary>
	NonSendableBcc = 34104,
	NonSendableCc = 34103,
	NonSendableTo = 34102,
	NonSendBccTrackStatus = 34117,
	NonSendCcTrackStatus = 34116,
	NonSendToTrackStatus = 34115,
	/// <summary>
	/// NoteWidth 35586 is below NoteHeight 35587 although declared after it; NoteX and NoteY follow
	/// at 35588 and 35589.
	/// </summary>
	NoteColor = 35584,
	NoteHeight = 35587,
	NoteWidth = 35586,
	NoteX = 35588,
	NoteY = 35589,
	/// <summary>
	/// RSS values are consecutive: ChannelLink 35072, ItemLink 35073, ItemHash 35074, ItemGuid
	/// 35075, Channel 35076, ItemXml 35077, Subscription 35078.
	/// </summary>
	PostRssChannel = 35076,
	PostRssChannelLink = 35072,
	PostRssItemGuid = 35075,
	PostRssItemHash = 35074,
	PostRssItemLink = 35073,
	PostRssItemXml = 35077,
	PostRssSubscription = 35078,
	ServerProcessed = 34252,
	ServerProcessingActions = 34253,
	SharingInstanceGuid = 35356,
	SharingRemoteByteSize = 35403,
	SharingRoamLog = 35406,
	/// <summary>
	/// Lowest of the Sharing values, which run up to SharingSyncFlags at 35424 and are declared
	/// throughout the list.
	/// </summary>
	SharingStatus = 35328,
	SharingTimeToLiveAuto = 35414,
	TaskFRecurring = 33062,
	WorkAddress = 32795,
}
