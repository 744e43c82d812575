/*
 * Turns text values into enum members, with one internal class holding one static Parse method per
 * enum type. The classes share no state and need no setup or call order; each Parse is a
 * self-contained lookup. Every lookup compares the input with string literals by ordinal,
 * case-sensitive equality, with no trimming, so "call" or " Call" do not match "Call". Any string
 * not listed, including empty and null, ends in an InvalidOperationException whose message is
 * built from the value and the target enum's name. The accepted strings are literals kept apart
 * from the member names, so renaming or adding a member means changing its case string too.
 */
namespace Rebex.Web.Ews.Serialization
{
	using System;
	using Rebex.Web.Ews.Elements;
	using Rebex.Web.Ews.Headers;
	using Rebex.Web.Ews.Responses;
	using Rebex.Web.Ews.Rules;

	/// <summary>
	/// Accepts eleven flag names; FlaggedForActionType also has a None member, but the string
	/// "None" has no case here, so it falls to the default branch and throws rather than returning
	/// FlaggedForActionType.None.
	/// </summary>
	internal class FlaggedForActionTypeParser
	{
		public static FlaggedForActionType Parse(string value)
		{
			switch (value)
			{
				// Any is tested first although it is the enum's last member; case order in a
				// string switch does not change which member a string returns.
				case "Any":
					return FlaggedForActionType.Any;
				case "Call":
					return FlaggedForActionType.Call;
				case "DoNotForward":
					return FlaggedForActionType.DoNotForward;
				case "FollowUp":
					return FlaggedForActionType.FollowUp;
				case "FYI":
					return FlaggedForActionType.FYI;
				case "Forward":
					return FlaggedForActionType.Forward;
				case "NoResponseNecessary":
					return FlaggedForActionType.NoResponseNecessary;
				case "Read":
					return FlaggedForActionType.Read;
				case "Reply":
					return FlaggedForActionType.Reply;
				case "ReplyToAll":
					return FlaggedForActionType.ReplyToAll;
				case "Review":
					return FlaggedForActionType.Review;
				default:
					// Reached for "None" and for every unlisted string; the thrown type is
					// InvalidOperationException, not an argument exception, so code catching parse
					// failures by type must catch this one.
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'FlaggedForActionType'.", new object[] { value }));
			}
		}
	}

	/// <summary>
	/// Maps the five names shared with ItemChoiceType1 and ItemChoiceType to ItemsChoiceType3; for
	/// example "And" returns ItemsChoiceType3.And while "and" throws.
	/// </summary>
	internal class ItemsChoiceType3Parser
	{
		public static ItemsChoiceType3 Parse(string value)
		{
			switch (value)
			{
				case "AllInternal":
					return ItemsChoiceType3.AllInternal;
				case "And":
					return ItemsChoiceType3.And;
				case "RecipientIs":
					return ItemsChoiceType3.RecipientIs;
				case "SenderDepartments":
					return ItemsChoiceType3.SenderDepartments;
				// "True" is compared as ordinary text and gives the member named True, not a bool.
				case "True":
					return ItemsChoiceType3.True;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ItemsChoiceType3'.", new object[] { value }));
			}
		}
	}

	/// <summary>
	/// Takes the same five strings as ItemsChoiceType3Parser but returns the Rules ItemChoiceType;
	/// the text alone does not tell which of the two types is meant, only the choice of parser
	/// does.
	/// </summary>
	internal class ItemChoiceTypeParser
	{
		public static ItemChoiceType Parse(string value)
		{
			switch (value)
			{
				case "AllInternal":
					return ItemChoiceType.AllInternal;
				case "And":
					return ItemChoiceType.And;
				case "RecipientIs":
					return ItemChoiceType.RecipientIs;
				case "SenderDepartments":
					return ItemChoiceType.SenderDepartments;
				case "True":
					return ItemChoiceType.True;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ItemChoiceType'.", new object[] { value }));
			}
		}
	}

	/// <summary>
	/// With one member to match, a single equality test stands in for a switch; any other value,
	/// including null, goes on to the throw.
	/// </summary>
	internal class ProtectionRuleActionKindTypeParser
	{
		public static ProtectionRuleActionKindType Parse(string value)
		{
			// String == compares by value, ordinally and case-sensitively, so only this exact text
			// passes.
			if (value == "RightsProtectMessage")
				return ProtectionRuleActionKindType.RightsProtectMessage;

			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ProtectionRuleActionKindType'.", new object[] { value }));
		}
	}

	/// <summary>
	/// Parses the two reminder group names; for example "Task" returns ReminderGroupType.Task and
	/// "task" throws.
	/// </summary>
	internal class ReminderGroupTypeParser
	{
		public static ReminderGroupType Parse(string value)
		{
			switch (value)
			{
				case "Calendar":
					return ReminderGroupType.Calendar;
				case "Task":
					return ReminderGroupType.Task;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ReminderGroupType'.", new object[] { value }));
			}
		}
	}

	/// <summary>
	/// Accepts all ten object type names; the case order differs from the enum's declaration order,
	/// which leaves the mapping unchanged because each case names its member directly.
	/// </summary>
	internal class UserConfigurationDictionaryObjectTypesTypeParser
	{
		public static UserConfigurationDictionaryObjectTypesType Parse(string value)
		{
			switch (value)
			{
				case "DateTime":
					return UserConfigurationDictionaryObjectTypesType.DateTime;
				case "Boolean":
					return UserConfigurationDictionaryObjectTypesType.Boolean;
				case "Byte":
					return UserConfigurationDictionaryObjectTypesType.Byte;
				case "String":
					return UserConfigurationDictionaryObjectTypesType.String;
				case "Integer32":
					return UserConfigurationDictionaryObjectTypesType.Integer32;
				case "UnsignedInteger32":
					return UserConfigurationDictionaryObjectTypesType.UnsignedInteger32;
				case "Integer64":
					return UserConfigurationDictionaryObjectTypesType.Integer64;
				case "UnsignedInteger64":
					return UserConfigurationDictionaryObjectTypesType.UnsignedInteger64;
				case "StringArray":
					return UserConfigurationDictionaryObjectTypesType.StringArray;
				case "ByteArray":
					return UserConfigurationDictionaryObjectTypesType.ByteArray;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'UserConfigurationDictionaryObjectTypesType'.", new object[] { value }));
			}
		}
	}

	/// <summary>
	/// Maps the five invalid-recipient codes; OtherError is matched only by its exact name and is
	/// not used as a fallback, so an unknown code throws instead.
	/// </summary>
	internal class InvalidRecipientResponseCodeTypeParser
	{
		public static InvalidRecipientResponseCodeType Parse(string value)
		{
			switch (value)
			{
				case "OtherError":
					return InvalidRecipientResponseCodeType.OtherError;
				case "RecipientOrganizationNotFederated":
					return InvalidRecipientResponseCodeType.RecipientOrganizationNotFederated;
				case "CannotObtainTokenFromSTS":
					return InvalidRecipientResponseCodeType.CannotObtainTokenFromSTS;
				case "SystemPolicyBlocksSharingWithThisRecipient":
					return InvalidRecipientResponseCodeType.SystemPolicyBlocksSharingWithThisRecipient;
				case "RecipientOrganizationFederatedWithUnknownTokenIssuer":
					return InvalidRecipientResponseCodeType.RecipientOrganizationFederatedWithUnknownTokenIssuer;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'InvalidRecipientResponseCodeType'.", new object[] { value }));
			}
		}
	}

	/// <summary>
	/// Parses Default and Anonymous; other text throws rather than falling back to Default.
	/// </summary>
	internal class DistinguishedUserTypeParser
	{
		public static DistinguishedUserType Parse(string value)
		{
			switch (value)
			{
				case "Default":
					return DistinguishedUserType.Default;
				case "Anonymous":
					return DistinguishedUserType.Anonymous;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'DistinguishedUserType'.", new object[] { value }));
			}
		}
	}

	/// <summary>
	/// Here "None" is a matched string and parses to DelegateFolderPermissionLevelType.None, the
	/// enum's zero value.
	/// </summary>
	internal class DelegateFolderPermissionLevelTypeParser
	{
		public static DelegateFolderPermissionLevelType Parse(string value)
		{
			switch (value)
			{
				case "None":
					return DelegateFolderPermissionLevelType.None;
				case "Editor":
					return DelegateFolderPermissionLevelType.Editor;
				case "Reviewer":
					return DelegateFolderPermissionLevelType.Reviewer;
				case "Author":
					return DelegateFolderPermissionLevelType.Author;
				case "Custom":
					return DelegateFolderPermissionLevelType.Custom;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'DelegateFolderPermissionLevelType'.", new object[] { value }));
			}
		}
	}

	/// <summary>
	/// Parses the four delivery choices by exact name; for example "NoForward" gives
	/// DeliverMeetingRequestsType.NoForward.
	/// </summary>
	internal class DeliverMeetingRequestsTypeParser
	{
		public static DeliverMeetingRequestsType Parse(string value)
		{
			switch (value)
			{
				case "DelegatesOnly":
					return DeliverMeetingRequestsType.DelegatesOnly;
				case "DelegatesAndMe":
					return DeliverMeetingRequestsType.DelegatesAndMe;
				case "DelegatesAndSendInformationToMe":
					return DeliverMeetingRequestsType.DelegatesAndSendInformationToMe;
				case "NoForward":
					return DeliverMeetingRequestsType.NoForward;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'DeliverMeetingRequestsType'.", new object[] { value }));
			}
		}
	}

	/// <summary>
	/// Accepts the six identifier format names; "EwsId" and "EwsLegacyId" are separate whole-string
	/// cases, so neither matches as part of the other.
	/// </summary>
	internal class IdFormatTypeParser
	{
		public static IdFormatType Parse(string value)
		{
			switch (value)
			{
				case "EwsLegacyId":
					return IdFormatType.EwsLegacyId;
				case "EwsId":
					return IdFormatType.EwsId;
				case "EntryId":
					return IdFormatType.EntryId;
				case "HexEntryId":
					return IdFormatType.HexEntryId;
				case "StoreId":
					return IdFormatType.StoreId;
				case "OwaId":
					return IdFormatType.OwaId;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'IdFormatType'.", new object[] { value }));
			}
		}
	}

	/// <summary>
	/// Parses Create, Delete, ReadFlagChange and Update into ItemsChoiceType2, one case per enum
	/// member.
	/// </summary>
	internal class ItemsChoiceType2Parser
	{
		public static ItemsChoiceType2 Parse(string value)
		{
			switch (value)
			{
				case "Create":
					return ItemsChoiceType2.Create;
				case "Delete":
					return ItemsChoiceType2.Delete;
				case "ReadFlagChange":
					return ItemsChoiceType2.ReadFlagChange;
				case "Update":
					return ItemsChoiceType2.Update;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ItemsChoiceType2'.", new object[] { value }));
			}
		}
	}

	/// <summary>
	/// Parses all four calendar read-access levels, including "None".
	/// </summary>
	internal class CalendarPermissionReadAccessTypeParser
	{
		public static CalendarPermissionReadAccessType Parse(string value)
		{
			switch (value)
			{
				case "None":
					return CalendarPermissionReadAccessType.None;
				case "TimeOnly":
					return CalendarPermissionReadAccessType.TimeOnly;
				case "TimeAndSubjectAndLocation":
					return CalendarPermissionReadAccessType.TimeAndSubjectAndLocation;
				case "FullDetails":
					return CalendarPermissionReadAccessType.FullDetails;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'CalendarPermissionReadAccessType'.", new object[] { value }));
			}
		}
	}

	/// <summary>
	/// Accepts twelve level names: the ten also taken by PermissionLevelTypeParser plus
	/// FreeBusyTimeOnly and FreeBusyTimeAndSubjectAndLocation, and those two strings throw in
	/// PermissionLevelTypeParser.
	/// </summary>
	internal class CalendarPermissionLevelTypeParser
	{
		public static CalendarPermissionLevelType Parse(string value)
		{
			switch (value)
			{
				case "None":
					return CalendarPermissionLevelType.None;
				case "Owner":
					return CalendarPermissionLevelType.Owner;
				case "PublishingEditor":
					return CalendarPermissionLevelType.PublishingEditor;
				case "Editor":
					return CalendarPermissionLevelType.Editor;
				case "PublishingAuthor":
					return CalendarPermissionLevelType.PublishingAuthor;
				case "Author":
					return CalendarPermissionLevelType.Author;
				case "NoneditingAuthor":
					return CalendarPermissionLevelType.NoneditingAuthor;
				case "Reviewer":
					return CalendarPermissionLevelType.Reviewer;
				case "Contributor":
					return CalendarPermissionLevelType.Contributor;
				case "FreeBusyTimeOnly":
					return CalendarPermissionLevelType.FreeBusyTimeOnly;
				case "FreeBusyTimeAndSubjectAndLocation":
					return CalendarPermissionLevelType.FreeBusyTimeAndSubjectAndLocation;
				case "Custom":
					return CalendarPermissionLevelType.Custom;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'CalendarPermissionLevelType'.", new object[] { value }));
			}
		}
	}

	/// <summary>
	/// Parses None, Owned and All into PermissionActionType, one case per member.
	/// </summary>
	internal class PermissionActionTypeParser
	{
		public static PermissionActionType Parse(string value)
		{
			switch (value)
			{
				case "None":
					return PermissionActionType.None;
				case "Owned":
					return PermissionActionType.Owned;
				case "All":
					return PermissionActionType.All;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'PermissionActionType'.", new object[] { value }));
			}
		}
	}

	/// <summary>
	/// Accepts only "None" and "FullDetails"; unlike CalendarPermissionReadAccessTypeParser it has
	/// no TimeOnly or TimeAndSubjectAndLocation case, so those strings throw here.
	/// </summary>
	internal class PermissionReadAccessTypeParser
	{
		public static PermissionReadAccessType Parse(string value)
		{
			switch (value)
			{
				case "None":
					return PermissionReadAccessType.None;
				case "FullDetails":
					return PermissionReadAccessType.FullDetails;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'PermissionReadAccessType'.", new object[] { value }));
			}
		}
	}

	/// <summary>
	/// Parses the ten permission level names, one case per PermissionLevelType member; the FreeBusy
	/// names accepted by CalendarPermissionLevelTypeParser are rejected here.
	/// </summary>
	internal class PermissionLevelTypeParser
	{
		public static PermissionLevelType Parse(string value)
		{
			switch (value)
			{
				case "None":
					return PermissionLevelType.None;
				case "Owner":
					return PermissionLevelType.Owner;
				case "PublishingEditor":
					return PermissionLevelType.PublishingEditor;
				case "Editor":
					return PermissionLevelType.Editor;
				case "PublishingAuthor":
					return PermissionLevelType.PublishingAuthor;
				case "Author":
					return PermissionLevelType.Author;
				case "NoneditingAuthor":
					return PermissionLevelType.NoneditingAuthor;
				case "Reviewer":
					return PermissionLevelType.Reviewer;
				case "Contributor":
					return PermissionLevelType.Contributor;
				case "Custom":
					return PermissionLevelType.Custom;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'PermissionLevelType'.", new object[] { value }));
			}
		}
	}

	/// <summary>
	/// Parses the five containment modes; "Prefixed" and "PrefixOnWords" are distinct whole-string
	/// matches, so neither is accepted for the other.
	/// </summary>
	internal class ContainmentModeTypeParser
	{
		public static ContainmentModeType Parse(string value)
		{
			switch (value)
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
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ContainmentModeType'.", new object[] { value }));
			}
		}
	}
}
