namespace alvodor {
	using System;
	using System.Xml;

	/// <remarks/>
	internal enum ChoiceSet01 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,

		/// <remarks/>
		Value2,

		/// <remarks/>
		Value3,
	}

	/// <remarks/>
	internal enum ChoiceSet02 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,
	}

	/// <remarks/>
	internal enum ChoiceSet03 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,

		/// <remarks/>
		Value2,

		/// <remarks/>
		Value3,

		/// <remarks/>
		Value4,

		/// <remarks/>
		Value5,

		/// <remarks/>
		Value6,

		/// <remarks/>
		Value7,
	}

	/// <remarks/>
	internal enum ChoiceSet04 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,

		/// <remarks/>
		Value2,

		/// <remarks/>
		Value3,
	}

	/// <remarks/>
	internal class SmtpAddressType {

		/// <remarks/>
		public string Value;
	}

	/// <remarks/>
	internal class PrimarySmtpAddressType {

		/// <remarks/>
		public string Value;
	}

	/// <remarks/>
	internal class SidType {

		/// <remarks/>
		public string Value;
	}

	/// <remarks/>
	internal class PrincipalNameType {

		/// <remarks/>
		public string Value;
	}

	/// <remarks/>
	internal class ConnectingSidType {

		/// <remarks/>
		public object Item;
	}

	/// <remarks/>
	internal class ServerVersionInfoType : shlvt {

		/// <remarks/>
		public int MajorVersion;

		/// <remarks/>
		public bool MajorVersionSpecified;

		/// <remarks/>
		public int MinorVersion;

		/// <remarks/>
		public bool MinorVersionSpecified;

		/// <remarks/>
		public int MajorBuildNumber;

		/// <remarks/>
		public bool MajorBuildNumberSpecified;

		/// <remarks/>
		public int MinorBuildNumber;

		/// <remarks/>
		public bool MinorBuildNumberSpecified;

		/// <remarks/>
		public string Version;
	}

	/// <remarks/>
	internal class TimeZoneContextType : shlvt {

		/// <remarks/>
		public mmmnv TimeZoneDefinition;

		/// <remarks/>
		public System.Xml.XmlAttribute[] AnyAttr;
	}

	/// <remarks/>
	internal class ExchangeImpersonationType : shlvt {

		/// <remarks/>
		public ConnectingSidType ConnectingSid;

		/// <remarks/>
		public System.Xml.XmlAttribute[] AnyAttr;
	}

	/// <remarks/>
	internal class RequestServerVersionType : shlvt {

		/// <remarks/>
		public kmxfk Version;

		/// <remarks/>
		public System.Xml.XmlAttribute[] AnyAttr;

		/// <remarks/>
		public RequestServerVersionType() {
			// Every new instance starts with Version set to kmxfk.nowdu rather than the enum's
			// zero member. Callers that need a different value must overwrite it after
			// construction. Changing this default changes the value carried by every request that
			// leaves it untouched.
			this.Version = kmxfk.nowdu;
		}
	}

	/// <remarks/>
	internal class ManagementRoleType : shlvt {

		/// <remarks/>
		public string[] UserRoles;

		/// <remarks/>
		public string[] ApplicationRoles;
	}

	/// <remarks/>
	internal class StringListHeaderType : shlvt {

		/// <remarks/>
		public string[] Values;
	}

	/// <remarks/>
	internal enum ChoiceSet05 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,

		/// <remarks/>
		Value2,

		/// <remarks/>
		Value3,

		/// <remarks/>
		Value4,

		/// <remarks/>
		Value5,

		/// <remarks/>
		Value6,

		/// <remarks/>
		Value7,

		/// <remarks/>
		Value8,

		/// <remarks/>
		Value9,
	}

	/// <remarks/>
	internal enum ChoiceSet06 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,

		/// <remarks/>
		Value2,
	}

	/// <remarks/>
	internal enum ChoiceSet07 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,

		/// <remarks/>
		Value2,
	}

	/// <remarks/>
	internal enum ChoiceSet08 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,

		/// <remarks/>
		Value2,

		/// <remarks/>
		Value3,
	}

	/// <remarks/>
	internal enum ResolveNamesSearchScopeType {

		/// <remarks/>
		ActiveDirectory,

		/// <remarks/>
		ActiveDirectoryContacts,

		/// <remarks/>
		Contacts,

		/// <remarks/>
		ContactsActiveDirectory,
	}

	/// <remarks/>
	internal enum CalendarItemUpdateOperationType {

		/// <remarks/>
		SendToNone,

		/// <remarks/>
		SendOnlyToAll,

		/// <remarks/>
		SendOnlyToChanged,

		/// <remarks/>
		SendToAllAndSaveCopy,

		/// <remarks/>
		SendToChangedAndSaveCopy,
	}

	/// <remarks/>
	internal enum IdFormatType {

		/// <remarks/>
		EwsLegacyId,

		/// <remarks/>
		EwsId,

		/// <remarks/>
		EntryId,

		/// <remarks/>
		HexEntryId,

		/// <remarks/>
		StoreId,

		/// <remarks/>
		OwaId,
	}

	/// <remarks/>
	internal enum ChoiceSet10 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,
	}

	/// <remarks/>
	internal enum ChoiceSet11 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,

		/// <remarks/>
		Value2,

		/// <remarks/>
		Value3,

		/// <remarks/>
		Value4,

		/// <remarks/>
		Value5,

		/// <remarks/>
		Value6,

		/// <remarks/>
		Value7,

		/// <remarks/>
		Value8,

		/// <remarks/>
		Value9,

		/// <remarks/>
		Value10,

		/// <remarks/>
		Value11,

		/// <remarks/>
		Value12,

		/// <remarks/>
		Value13,

		/// <remarks/>
		Value14,

		/// <remarks/>
		Value15,

		/// <remarks/>
		Value16,

		/// <remarks/>
		Value17,

		/// <remarks/>
		Value18,

		/// <remarks/>
		Value19,

		/// <remarks/>
		Value20,

		/// <remarks/>
		Value21,

		/// <remarks/>
		Value22,

		/// <remarks/>
		Value23,

		/// <remarks/>
		Value24,

		/// <remarks/>
		Value25,

		/// <remarks/>
		Value26,

		/// <remarks/>
		Value27,

		/// <remarks/>
		Value28,

		/// <remarks/>
		Value29,

		/// <remarks/>
		Value30,

		/// <remarks/>
		Value31,

		/// <remarks/>
		Value32,

		/// <remarks/>
		Value33,

		/// <remarks/>
		Value34,

		/// <remarks/>
		Value35,
	}

	/// <remarks/>
	internal enum ChoiceSet12 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,

		/// <remarks/>
		Value2,
	}

	/// <remarks/>
	internal enum ChoiceSet13 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,

		/// <remarks/>
		Value2,

		/// <remarks/>
		Value3,

		/// <remarks/>
		Value4,

		/// <remarks/>
		Value5,

		/// <remarks/>
		Value6,

		/// <remarks/>
		Value7,

		/// <remarks/>
		Value8,

		/// <remarks/>
		Value9,
	}

	/// <remarks/>
	internal enum ChoiceSet14 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,

		/// <remarks/>
		Value2,

		/// <remarks/>
		Value3,

		/// <remarks/>
		Value4,

		/// <remarks/>
		Value5,

		/// <remarks/>
		Value6,

		/// <remarks/>
		Value7,

		/// <remarks/>
		Value8,
	}

	/// <remarks/>
	internal enum ChoiceSet15 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,
	}

	/// <remarks/>
	internal enum ChoiceSet16 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,

		/// <remarks/>
		Value2,
	}

	/// <remarks/>
	internal enum MessageDispositionType {

		/// <remarks/>
		SaveOnly,

		/// <remarks/>
		SendOnly,

		/// <remarks/>
		SendAndSaveCopy,
	}

	/// <remarks/>
	internal enum ChoiceSet17 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,

		/// <remarks/>
		Value2,

		/// <remarks/>
		Value3,

		/// <remarks/>
		Value4,

		/// <remarks/>
		Value5,

		/// <remarks/>
		Value6,

		/// <remarks/>
		Value7,

		/// <remarks/>
		Value8,
	}

	/// <remarks/>
	internal enum ChoiceSet18 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,

		/// <remarks/>
		Value2,

		/// <remarks/>
		Value3,

		/// <remarks/>
		Value4,

		/// <remarks/>
		Value5,

		/// <remarks/>
		Value6,

		/// <remarks/>
		Value7,
	}

	/// <remarks/>
	internal enum ChoiceSet19 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,
	}

	/// <remarks/>
	internal enum ChoiceSet20 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,

		/// <remarks/>
		Value2,
	}

	/// <remarks/>
	internal enum ChoiceSet21 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,

		/// <remarks/>
		Value2,
	}

	/// <remarks/>
	internal enum ChoiceSet22 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,

		/// <remarks/>
		Value2,
	}

	/// <remarks/>
	internal enum ChoiceSet23 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,

		/// <remarks/>
		Value2,

		/// <remarks/>
		Value3,

		/// <remarks/>
		Value4,

		/// <remarks/>
		Value5,

		/// <remarks/>
		Value6,

		/// <remarks/>
		Value7,

		/// <remarks/>
		Value8,

		/// <remarks/>
		Value9,

		/// <remarks/>
		Value10,

		/// <remarks/>
		Value11,
	}

	/// <remarks/>
	internal enum ChoiceSet24 {

		/// <remarks/>
		Value0,
	}

	/// <remarks/>
	internal enum AffectedTaskOccurrencesType {

		/// <remarks/>
		AllOccurrences,

		/// <remarks/>
		SpecifiedOccurrenceOnly,
	}

	/// <remarks/>
	internal enum FolderQueryTraversalType {

		/// <remarks/>
		Shallow,

		/// <remarks/>
		Deep,

		/// <remarks/>
		SoftDeleted,
	}

	/// <remarks/>
	internal enum ChoiceSet25 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,
	}

	/// <remarks/>
	internal enum ChoiceSet26 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,
	}

	/// <remarks/>
	internal enum ChoiceSet27 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,

		/// <remarks/>
		Value2,

		/// <remarks/>
		Value3,

		/// <remarks/>
		Value4,

		/// <remarks/>
		Value5,

		/// <remarks/>
		Value6,

		/// <remarks/>
		Value7,
	}

	/// <remarks/>
	internal enum DeliverMeetingRequestsType {

		/// <remarks/>
		DelegatesOnly,

		/// <remarks/>
		DelegatesAndMe,

		/// <remarks/>
		DelegatesAndSendInformationToMe,

		/// <remarks/>
		NoForward,
	}

	/// <remarks/>
	internal enum ChoiceSet29 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,

		/// <remarks/>
		Value2,

		/// <remarks/>
		Value3,

		/// <remarks/>
		Value4,
	}

	/// <remarks/>
	internal enum ChoiceSet30 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,
	}

	/// <remarks/>
	internal enum ServiceConfigurationType {

		/// <remarks/>
		MailTips = 1,

		/// <remarks/>
		UnifiedMessagingConfiguration = 2,

		/// <remarks/>
		ProtectionRules = 4,

		/// <remarks/>
		PolicyNudges = 8,
	}

	/// <remarks/>
	internal enum ViewFilterType {

		/// <remarks/>
		All,

		/// <remarks/>
		Flagged,

		/// <remarks/>
		HasAttachment,

		/// <remarks/>
		ToOrCcMe,

		/// <remarks/>
		Unread,

		/// <remarks/>
		TaskActive,

		/// <remarks/>
		TaskOverdue,

		/// <remarks/>
		TaskCompleted,

		/// <remarks/>
		Suggestions,

		/// <remarks/>
		SuggestionsRespond,
	}

	/// <remarks/>
	internal enum ChoiceSet31 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,
	}

	/// <remarks/>
	internal enum ChoiceSet32 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,

		/// <remarks/>
		Value2,
	}

	/// <remarks/>
	internal enum ChoiceSet33 {

		/// <remarks/>
		Value0,

		/// <remarks/>
		Value1,

		/// <remarks/>
		Value2,

		/// <remarks/>
		Value3,
	}

	/// <remarks/>
	internal enum SyncFolderItemsScopeType {

		/// <remarks/>
		NormalItems,

		/// <remarks/>
		NormalAndAssociatedItems,
	}
}
