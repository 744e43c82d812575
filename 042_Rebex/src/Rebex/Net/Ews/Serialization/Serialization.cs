/*
 * Turns the text of XML values into members of enum types, with one static class and one FromXml
 * method per enum. Each method runs a string switch against a fixed set of literals and returns
 * the member whose name matches. The match is exact and case-sensitive. Any other input, null
 * included, reaches the default branch and throws InvalidOperationException that names the input
 * and the target enum. The methods hold no state and do not call each other, so they can be called
 * in any order and from any thread.
 */
using System;
using System.Globalization;
using Rebex;
using Rebex.Net;

namespace Rebex.Net.Ews.Serialization
{
	/// <summary>
	/// Besides the seven single days, this enum has three aggregate values, Day, Weekday and
	/// WeekendDay, and each is parsed like any other literal.
	/// </summary>
	internal class DayOfWeekTypeSerializer
	{
		public static DayOfWeekType FromXmlDayOfWeekType(string value)
		{
			// A C# switch on a string compares by ordinal equality, so "sunday" or " Sunday" with
			// a leading space does not match and falls to the default branch.
			switch (value)
			{
				case "Day":
					return DayOfWeekType.Day;
				case "Weekday":
					return DayOfWeekType.Weekday;
				case "WeekendDay":
					return DayOfWeekType.WeekendDay;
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
				default:
					// The message is formatted with the invariant culture so its text does not
					// depend on the current thread culture. A null value is formatted as an empty
					// string inside the quotes.
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Could not parse string enum value '{0}' to enum type 'DayOfWeekType'.", value));
			}
		}
	}

	/// <summary>
	/// Only the two literals Period and Group are accepted; any other kind name throws.
	/// </summary>
	internal class TransitionTargetKindTypeSerializer
	{
		public static TransitionTargetKindType FromXmlTransitionTargetKindType(string value)
		{
			switch (value)
			{
				case "Period":
					return TransitionTargetKindType.Period;
				case "Group":
					return TransitionTargetKindType.Group;
				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Could not parse string enum value '{0}' to enum type 'TransitionTargetKindType'.", value));
			}
		}
	}

	/// <summary>
	/// Only Disabled and EnabledForGatewayParticipants map. Input such as "Enabled" throws instead
	/// of being mapped to a nearby member.
	/// </summary>
	internal class LobbyBypassTypeSerializer
	{
		public static LobbyBypassType FromXmlLobbyBypassType(string value)
		{
			switch (value)
			{
				case "Disabled":
					return LobbyBypassType.Disabled;
				case "EnabledForGatewayParticipants":
					return LobbyBypassType.EnabledForGatewayParticipants;
				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Could not parse string enum value '{0}' to enum type 'LobbyBypassType'.", value));
			}
		}
	}

	/// <summary>
	/// Internal and Everyone also appear in PresentersTypeSerializer but return members of a
	/// different enum there. The caller has to choose the converter that matches the element being
	/// read.
	/// </summary>
	internal class OnlineMeetingAccessLevelTypeSerializer
	{
		public static OnlineMeetingAccessLevelType FromXmlOnlineMeetingAccessLevelType(string value)
		{
			switch (value)
			{
				case "Locked":
					return OnlineMeetingAccessLevelType.Locked;
				case "Invited":
					return OnlineMeetingAccessLevelType.Invited;
				case "Internal":
					return OnlineMeetingAccessLevelType.Internal;
				case "Everyone":
					return OnlineMeetingAccessLevelType.Everyone;
				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Could not parse string enum value '{0}' to enum type 'OnlineMeetingAccessLevelType'.", value));
			}
		}
	}

	/// <summary>
	/// Three literals are accepted. For example, "Internal" returns PresentersType.Internal, and
	/// "Locked", which is valid for the access-level converter, throws here.
	/// </summary>
	internal class PresentersTypeSerializer
	{
		public static PresentersType FromXmlPresentersType(string value)
		{
			switch (value)
			{
				case "Disabled":
					return PresentersType.Disabled;
				case "Internal":
					return PresentersType.Internal;
				case "Everyone":
					return PresentersType.Everyone;
				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Could not parse string enum value '{0}' to enum type 'PresentersType'.", value));
			}
		}
	}

	/// <summary>
	/// Eighteen literals are mapped. None and Empty are separate members, so neither input falls
	/// back to the other.
	/// </summary>
	internal class FileAsMappingTypeSerializer
	{
		public static FileAsMappingType FromXmlFileAsMappingType(string value)
		{
			switch (value)
			{
				case "None":
					return FileAsMappingType.None;
				// Names of the form LastCommaFirst and LastSpaceFirst differ only in the separator
				// word, so each one needs its own exact case.
				case "LastCommaFirstCompany":
					return FileAsMappingType.LastCommaFirstCompany;
				case "FirstSpaceLast":
					return FileAsMappingType.FirstSpaceLast;
				case "Company":
					return FileAsMappingType.Company;
				case "LastCommaFirst":
					return FileAsMappingType.LastCommaFirst;
				case "CompanyLastFirst":
					return FileAsMappingType.CompanyLastFirst;
				case "LastFirst":
					return FileAsMappingType.LastFirst;
				case "LastFirstCompany":
					return FileAsMappingType.LastFirstCompany;
				case "CompanyLastCommaFirst":
					return FileAsMappingType.CompanyLastCommaFirst;
				case "LastFirstSuffix":
					return FileAsMappingType.LastFirstSuffix;
				case "LastSpaceFirstCompany":
					return FileAsMappingType.LastSpaceFirstCompany;
				case "CompanyLastSpaceFirst":
					return FileAsMappingType.CompanyLastSpaceFirst;
				case "LastSpaceFirst":
					return FileAsMappingType.LastSpaceFirst;
				case "DisplayName":
					return FileAsMappingType.DisplayName;
				case "FirstName":
					return FileAsMappingType.FirstName;
				case "LastFirstMiddleSuffix":
					return FileAsMappingType.LastFirstMiddleSuffix;
				case "LastName":
					return FileAsMappingType.LastName;
				case "Empty":
					return FileAsMappingType.Empty;
				default:
					// A name not in the list, with different casing or with extra whitespace, ends
					// here.
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Could not parse string enum value '{0}' to enum type 'FileAsMappingType'.", value));
			}
		}
	}

	/// <summary>
	/// Exactly three keys are accepted, EmailAddress1 to EmailAddress3. "EmailAddress4" or
	/// "EmailAddress" throws.
	/// </summary>
	internal class EmailAddressKeyTypeSerializer
	{
		public static EmailAddressKeyType FromXmlEmailAddressKeyType(string value)
		{
			switch (value)
			{
				case "EmailAddress1":
					return EmailAddressKeyType.EmailAddress1;
				case "EmailAddress2":
					return EmailAddressKeyType.EmailAddress2;
				case "EmailAddress3":
					return EmailAddressKeyType.EmailAddress3;
				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Could not parse string enum value '{0}' to enum type 'EmailAddressKeyType'.", value));
			}
		}
	}

	/// <summary>
	/// Business, Home and Other map. "None" is not accepted here, though
	/// PhysicalAddressIndexTypeSerializer accepts it.
	/// </summary>
	internal class PhysicalAddressKeyTypeSerializer
	{
		public static PhysicalAddressKeyType FromXmlPhysicalAddressKeyType(string value)
		{
			switch (value)
			{
				case "Business":
					return PhysicalAddressKeyType.Business;
				case "Home":
					return PhysicalAddressKeyType.Home;
				case "Other":
					return PhysicalAddressKeyType.Other;
				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Could not parse string enum value '{0}' to enum type 'PhysicalAddressKeyType'.", value));
			}
		}
	}

	/// <summary>
	/// Nineteen phone keys are mapped one to one.
	/// </summary>
	internal class PhoneNumberKeyTypeSerializer
	{
		public static PhoneNumberKeyType FromXmlPhoneNumberKeyType(string value)
		{
			switch (value)
			{
				case "AssistantPhone":
					return PhoneNumberKeyType.AssistantPhone;
				case "BusinessFax":
					return PhoneNumberKeyType.BusinessFax;
				case "BusinessPhone":
					return PhoneNumberKeyType.BusinessPhone;
				case "BusinessPhone2":
					return PhoneNumberKeyType.BusinessPhone2;
				case "Callback":
					return PhoneNumberKeyType.Callback;
				case "CarPhone":
					return PhoneNumberKeyType.CarPhone;
				case "CompanyMainPhone":
					return PhoneNumberKeyType.CompanyMainPhone;
				case "HomeFax":
					return PhoneNumberKeyType.HomeFax;
				case "HomePhone":
					return PhoneNumberKeyType.HomePhone;
				case "HomePhone2":
					return PhoneNumberKeyType.HomePhone2;
				// Casing must be exact: "Isdn" maps, and "ISDN" throws.
				case "Isdn":
					return PhoneNumberKeyType.Isdn;
				case "MobilePhone":
					return PhoneNumberKeyType.MobilePhone;
				case "OtherFax":
					return PhoneNumberKeyType.OtherFax;
				case "OtherTelephone":
					return PhoneNumberKeyType.OtherTelephone;
				case "Pager":
					return PhoneNumberKeyType.Pager;
				case "PrimaryPhone":
					return PhoneNumberKeyType.PrimaryPhone;
				case "RadioPhone":
					return PhoneNumberKeyType.RadioPhone;
				case "Telex":
					return PhoneNumberKeyType.Telex;
				case "TtyTddPhone":
					return PhoneNumberKeyType.TtyTddPhone;
				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Could not parse string enum value '{0}' to enum type 'PhoneNumberKeyType'.", value));
			}
		}
	}

	/// <summary>
	/// Only ActiveDirectory and Store are recognised as sources.
	/// </summary>
	internal class ContactSourceTypeSerializer
	{
		public static ContactSourceType FromXmlContactSourceType(string value)
		{
			switch (value)
			{
				case "ActiveDirectory":
					return ContactSourceType.ActiveDirectory;
				case "Store":
					return ContactSourceType.Store;
				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Could not parse string enum value '{0}' to enum type 'ContactSourceType'.", value));
			}
		}
	}

	/// <summary>
	/// Mirrors the e-mail key converter with three fixed keys, ImAddress1 to ImAddress3. Anything
	/// else throws.
	/// </summary>
	internal class ImAddressKeyTypeSerializer
	{
		public static ImAddressKeyType FromXmlImAddressKeyType(string value)
		{
			switch (value)
			{
				case "ImAddress1":
					return ImAddressKeyType.ImAddress1;
				case "ImAddress2":
					return ImAddressKeyType.ImAddress2;
				case "ImAddress3":
					return ImAddressKeyType.ImAddress3;
				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Could not parse string enum value '{0}' to enum type 'ImAddressKeyType'.", value));
			}
		}
	}

	/// <summary>
	/// Has the same three address literals as PhysicalAddressKeyTypeSerializer plus None. Given
	/// "None", this method returns PhysicalAddressIndexType.None, while the key converter throws.
	/// </summary>
	internal class PhysicalAddressIndexTypeSerializer
	{
		public static PhysicalAddressIndexType FromXmlPhysicalAddressIndexType(string value)
		{
			switch (value)
			{
				case "None":
					return PhysicalAddressIndexType.None;
				case "Business":
					return PhysicalAddressIndexType.Business;
				case "Home":
					return PhysicalAddressIndexType.Home;
				case "Other":
					return PhysicalAddressIndexType.Other;
				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Could not parse string enum value '{0}' to enum type 'PhysicalAddressIndexType'.", value));
			}
		}
	}

	/// <summary>
	/// Seven request kinds are accepted, None among them, so "None" is a valid parsed result and
	/// not an error.
	/// </summary>
	internal class MeetingRequestTypeTypeSerializer
	{
		public static MeetingRequestTypeType FromXmlMeetingRequestTypeType(string value)
		{
			switch (value)
			{
				case "None":
					return MeetingRequestTypeType.None;
				case "NewMeetingRequest":
					return MeetingRequestTypeType.NewMeetingRequest;
				case "FullUpdate":
					return MeetingRequestTypeType.FullUpdate;
				case "InformationalUpdate":
					return MeetingRequestTypeType.InformationalUpdate;
				case "Outdated":
					return MeetingRequestTypeType.Outdated;
				case "PrincipalWantsCopy":
					return MeetingRequestTypeType.PrincipalWantsCopy;
				case "SilentUpdate":
					return MeetingRequestTypeType.SilentUpdate;
				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Could not parse string enum value '{0}' to enum type 'MeetingRequestTypeType'.", value));
			}
		}
	}

	/// <summary>
	/// Max is accepted as an ordinary literal and returned as TaskDelegateStateType.Max, like the
	/// other five states.
	/// </summary>
	internal class TaskDelegateStateTypeSerializer
	{
		public static TaskDelegateStateType FromXmlTaskDelegateStateType(string value)
		{
			switch (value)
			{
				case "NoMatch":
					return TaskDelegateStateType.NoMatch;
				case "OwnNew":
					return TaskDelegateStateType.OwnNew;
				case "Owned":
					return TaskDelegateStateType.Owned;
				case "Accepted":
					return TaskDelegateStateType.Accepted;
				case "Declined":
					return TaskDelegateStateType.Declined;
				case "Max":
					return TaskDelegateStateType.Max;
				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Could not parse string enum value '{0}' to enum type 'TaskDelegateStateType'.", value));
			}
		}
	}

	/// <summary>
	/// Five statuses map. Note the spelling "Completed" here, against "Complete" in
	/// FlagStatusTypeSerializer.
	/// </summary>
	internal class TaskStatusTypeSerializer
	{
		public static TaskStatusType FromXmlTaskStatusType(string value)
		{
			switch (value)
			{
				case "NotStarted":
					return TaskStatusType.NotStarted;
				case "InProgress":
					return TaskStatusType.InProgress;
				case "Completed":
					return TaskStatusType.Completed;
				case "WaitingOnOthers":
					return TaskStatusType.WaitingOnOthers;
				case "Deferred":
					return TaskStatusType.Deferred;
				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Could not parse string enum value '{0}' to enum type 'TaskStatusType'.", value));
			}
		}
	}

	/// <summary>
	/// Accepts Low, Normal and High exactly. "low" or "Medium" throws.
	/// </summary>
	internal class ImportanceChoicesTypeSerializer
	{
		public static ImportanceChoicesType FromXmlImportanceChoicesType(string value)
		{
			switch (value)
			{
				case "Low":
					return ImportanceChoicesType.Low;
				case "Normal":
					return ImportanceChoicesType.Normal;
				case "High":
					return ImportanceChoicesType.High;
				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Could not parse string enum value '{0}' to enum type 'ImportanceChoicesType'.", value));
			}
		}
	}

	/// <summary>
	/// Uses "Complete", not "Completed". Passing a task status string such as "Completed" to this
	/// method throws.
	/// </summary>
	internal class FlagStatusTypeSerializer
	{
		public static FlagStatusType FromXmlFlagStatusType(string value)
		{
			switch (value)
			{
				case "NotFlagged":
					return FlagStatusType.NotFlagged;
				case "Flagged":
					return FlagStatusType.Flagged;
				case "Complete":
					return FlagStatusType.Complete;
				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Could not parse string enum value '{0}' to enum type 'FlagStatusType'.", value));
			}
		}
	}

	/// <summary>
	/// Four positions map: Subject, Other, LatestReply and Signature.
	/// </summary>
	internal class EmailPositionTypeSerializer
	{
		public static EmailPositionType FromXmlEmailPositionType(string value)
		{
			switch (value)
			{
				case "Subject":
					return EmailPositionType.Subject;
				case "Other":
					return EmailPositionType.Other;
				case "LatestReply":
					return EmailPositionType.LatestReply;
				case "Signature":
					return EmailPositionType.Signature;
				default:
					// As in every converter here, unknown input is reported by an exception and
					// never by a default member.
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Could not parse string enum value '{0}' to enum type 'EmailPositionType'.", value));
			}
		}
	}
}
