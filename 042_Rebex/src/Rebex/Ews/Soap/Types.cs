/*
 * Turns the text of SOAP enumeration values into the matching enum members, with one internal
 * class and one static Parse method per enum type. Each Parse compares its input against a fixed
 * set of literal strings in a C# string switch, which tests ordinal, case-sensitive equality, and
 * returns the member for the literal that matches. Any other input falls through to an
 * InvalidOperationException that names the target enum type and passes the rejected value to
 * StringHelper.Format: that includes null, the empty string, a different letter case, or added
 * whitespace. The classes hold no fields and share no state, so the parsers don't depend on each
 * other and can be called in any order.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Soap
{
	/// <summary>
	/// Accepts eleven literals and returns the FlaggedForActionType member of the same name. Every
	/// string must match one label exactly, so spellings such as "Reply To All" or "Follow Up" with
	/// spaces throw rather than map to ReplyToAll or FollowUp.
	/// </summary>
	internal class FlaggedForActionTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum FlaggedForActionType</para>
		/// </summary>
		public static FlaggedForActionType Parse(string value)
		{
			string text = value;
			// Unlike most parsers below, this one has no explicit null test. A C# switch on a null
			// string matches no case label, so null leaves the switch and reaches the throw, just
			// as it does where a guard exists.
			switch (text)
			{
				// "Any" is an accepted value in its own right. It returns FlaggedForActionType.Any
				// and is not expanded into the other members.
				case "Any":
					{
						return FlaggedForActionType.Any;
					}

				case "Call":
					{
						return FlaggedForActionType.Call;
					}

				case "DoNotForward":
					{
						return FlaggedForActionType.DoNotForward;
					}

				case "FollowUp":
					{
						return FlaggedForActionType.FollowUp;
					}

				// Case matters. "FYI" matches, but "Fyi" or "fyi" fall through to the exception,
				// because string case labels compare ordinally.
				case "FYI":
					{
						return FlaggedForActionType.FYI;
					}

				case "Forward":
					{
						return FlaggedForActionType.Forward;
					}

				case "NoResponseNecessary":
					{
						return FlaggedForActionType.NoResponseNecessary;
					}

				case "Read":
					{
						return FlaggedForActionType.Read;
					}

				case "Reply":
					{
						return FlaggedForActionType.Reply;
					}

				case "ReplyToAll":
					{
						return FlaggedForActionType.ReplyToAll;
					}

				case "Review":
					{
						return FlaggedForActionType.Review;
					}
			}

			// Reached for every input that matched no case. For example, Parse("Later") skips all
			// eleven labels and ends here, with "Later" passed as the format argument and the
			// message naming FlaggedForActionType.
			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'FlaggedForActionType'.", (object)value)));
		}
	}

	/// <summary>
	/// Accepts the same five literals as ItemChoiceTypeParser, but returns ItemsChoiceType3 members
	/// instead. The two switches are separate code, so changing the accepted strings in one leaves
	/// the other as it was.
	/// </summary>
	internal class ItemsChoiceType3Parser
	{
		/// <summary>
		/// <para>Parser for XML enum ItemsChoiceType3</para>
		/// </summary>
		public static ItemsChoiceType3 Parse(string value)
		{
			string text;
			// The assignment inside the condition copies value into text and tests it for null in
			// one step. A null input skips the switch and goes straight to the throw.
			if ((text = value) != null)
			{
				switch (text)
				{
					case "AllInternal":
						{
							return ItemsChoiceType3.AllInternal;
						}

					case "And":
						{
							return ItemsChoiceType3.And;
						}

					case "RecipientIs":
						{
							return ItemsChoiceType3.RecipientIs;
						}

					case "SenderDepartments":
						{
							return ItemsChoiceType3.SenderDepartments;
						}

					// "True" is matched as a plain string and is not read as a Boolean. "true" in
					// lower case matches no label and throws.
					case "True":
						{
							return ItemsChoiceType3.True;
						}
				}
			}

			// Any string outside the five labels ends here, for example "Or" or "RecipientIsNot",
			// since only whole-string matches count.
			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ItemsChoiceType3'.", (object)value)));
		}
	}

	/// <summary>
	/// Mirrors ItemsChoiceType3Parser case for case and differs only in the enum type of the
	/// result. A caller must pick the parser whose enum fits the element being read.
	/// </summary>
	internal class ItemChoiceTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum ItemChoiceType</para>
		/// </summary>
		public static ItemChoiceType Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					// Trace: Parse("RecipientIs") returns ItemChoiceType.RecipientIs.
					// Parse("Recipient") throws, because a prefix of a label does not match it.
					case "AllInternal":
						{
							return ItemChoiceType.AllInternal;
						}

					case "And":
						{
							return ItemChoiceType.And;
						}

					case "RecipientIs":
						{
							return ItemChoiceType.RecipientIs;
						}

					case "SenderDepartments":
						{
							return ItemChoiceType.SenderDepartments;
						}

					case "True":
						{
							return ItemChoiceType.True;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ItemChoiceType'.", (object)value)));
		}
	}

	/// <summary>
	/// Accepts exactly one string. "RightsProtectMessage" returns the only member handled here, and
	/// every other input throws.
	/// </summary>
	internal class ProtectionRuleActionKindTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum ProtectionRuleActionKindType</para>
		/// </summary>
		public static ProtectionRuleActionKindType Parse(string value)
		{
			string input = value;
			string text = input;
			// input and text refer to the same string. The null test comes first, so null goes
			// directly to the throw, and any non-null value other than the single literal also
			// fails the equality and throws.
			if (input != null && text == "RightsProtectMessage")
			{
				return ProtectionRuleActionKindType.RightsProtectMessage;
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ProtectionRuleActionKindType'.", (object)value)));
		}
	}

	/// <summary>
	/// Two literals are accepted, "Calendar" and "Task". Each returns the ReminderGroupType member
	/// of the same name.
	/// </summary>
	internal class ReminderGroupTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum ReminderGroupType</para>
		/// </summary>
		public static ReminderGroupType Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					// No trimming happens before the switch. "Calendar " with a trailing space, or
					// "calendar", falls through to the exception.
					case "Calendar":
						{
							return ReminderGroupType.Calendar;
						}

					case "Task":
						{
							return ReminderGroupType.Task;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ReminderGroupType'.", (object)value)));
		}
	}

	/// <summary>
	/// Maps ten type-name literals to UserConfigurationDictionaryObjectTypesType members. The order
	/// of the case labels has no effect on the result, because each label must equal the whole
	/// input.
	/// </summary>
	internal class UserConfigurationDictionaryObjectTypesTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum UserConfigurationDictionaryObjectTypesType</para>
		/// </summary>
		public static UserConfigurationDictionaryObjectTypesType Parse(string value)
		{
			string text = value;
			switch (text)
			{
				// The literals use the schema's own spelling. .NET type names such as "Int32",
				// "UInt64" or "Boolean[]" match none of the labels and throw.
				case "DateTime":
					{
						return UserConfigurationDictionaryObjectTypesType.DateTime;
					}

				case "Boolean":
					{
						return UserConfigurationDictionaryObjectTypesType.Boolean;
					}

				case "Byte":
					{
						return UserConfigurationDictionaryObjectTypesType.Byte;
					}

				case "String":
					{
						return UserConfigurationDictionaryObjectTypesType.String;
					}

				// "Integer32" and "UnsignedInteger32" are separate labels, and so are "Integer64"
				// and "UnsignedInteger64". The signed name never matches the unsigned one, or the
				// other way round.
				case "Integer32":
					{
						return UserConfigurationDictionaryObjectTypesType.Integer32;
					}

				case "UnsignedInteger32":
					{
						return UserConfigurationDictionaryObjectTypesType.UnsignedInteger32;
					}

				case "Integer64":
					{
						return UserConfigurationDictionaryObjectTypesType.Integer64;
					}

				case "UnsignedInteger64":
					{
						return UserConfigurationDictionaryObjectTypesType.UnsignedInteger64;
					}

				// "StringArray" and "String" are distinct labels, and matching is on the whole
				// string. So "StringArray" returns StringArray and never matches String by prefix,
				// and "ByteArray" likewise never matches Byte.
				case "StringArray":
					{
						return UserConfigurationDictionaryObjectTypesType.StringArray;
					}

				case "ByteArray":
					{
						return UserConfigurationDictionaryObjectTypesType.ByteArray;
					}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'UserConfigurationDictionaryObjectTypesType'.", (object)value)));
		}
	}

	/// <summary>
	/// Five response-code literals are accepted. A null input is caught by the guard below and then
	/// throws like any unknown code.
	/// </summary>
	internal class InvalidRecipientResponseCodeTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum InvalidRecipientResponseCodeType</para>
		/// </summary>
		public static InvalidRecipientResponseCodeType Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					case "OtherError":
						{
							return InvalidRecipientResponseCodeType.OtherError;
						}

					case "RecipientOrganizationNotFederated":
						{
							return InvalidRecipientResponseCodeType.RecipientOrganizationNotFederated;
						}

					case "CannotObtainTokenFromSTS":
						{
							// The literal ends in upper-case "STS". "CannotObtainTokenFromSts"
							// differs in case and therefore throws.
							return InvalidRecipientResponseCodeType.CannotObtainTokenFromSTS;
						}

					case "SystemPolicyBlocksSharingWithThisRecipient":
						{
							return InvalidRecipientResponseCodeType.SystemPolicyBlocksSharingWithThisRecipient;
						}

					case "RecipientOrganizationFederatedWithUnknownTokenIssuer":
						{
							return InvalidRecipientResponseCodeType.RecipientOrganizationFederatedWithUnknownTokenIssuer;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'InvalidRecipientResponseCodeType'.", (object)value)));
		}
	}

	/// <summary>
	/// Two literals are accepted, "Default" and "Anonymous".
	/// </summary>
	internal class DistinguishedUserTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum DistinguishedUserType</para>
		/// </summary>
		public static DistinguishedUserType Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					// Trace: Parse("Default") returns DistinguishedUserType.Default, while
					// Parse("default") throws because the comparison is ordinal.
					case "Default":
						{
							return DistinguishedUserType.Default;
						}

					case "Anonymous":
						{
							return DistinguishedUserType.Anonymous;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'DistinguishedUserType'.", (object)value)));
		}
	}

	/// <summary>
	/// Five literals map to DelegateFolderPermissionLevelType. "Owner", which
	/// PermissionLevelTypeParser accepts, is not among them here and throws.
	/// </summary>
	internal class DelegateFolderPermissionLevelTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum DelegateFolderPermissionLevelType</para>
		/// </summary>
		public static DelegateFolderPermissionLevelType Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					// Several parsers in this file accept the literal "None". Each returns a
					// member of its own enum type, so the result depends only on which parser the
					// caller invokes.
					case "None":
						{
							return DelegateFolderPermissionLevelType.None;
						}

					case "Editor":
						{
							return DelegateFolderPermissionLevelType.Editor;
						}

					case "Reviewer":
						{
							return DelegateFolderPermissionLevelType.Reviewer;
						}

					case "Author":
						{
							return DelegateFolderPermissionLevelType.Author;
						}

					case "Custom":
						{
							return DelegateFolderPermissionLevelType.Custom;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'DelegateFolderPermissionLevelType'.", (object)value)));
		}
	}

	/// <summary>
	/// Four literals map to DeliverMeetingRequestsType. Each must be spelled in full, so an
	/// abbreviation such as "Delegates" matches nothing and throws.
	/// </summary>
	internal class DeliverMeetingRequestsTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum DeliverMeetingRequestsType</para>
		/// </summary>
		public static DeliverMeetingRequestsType Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					case "DelegatesOnly":
						{
							return DeliverMeetingRequestsType.DelegatesOnly;
						}

					case "DelegatesAndMe":
						{
							return DeliverMeetingRequestsType.DelegatesAndMe;
						}

					// Trace: Parse("DelegatesAndSendInformationToMe") returns the member of that
					// name. Parse("DelegatesAndMe") returns a different member, because only an
					// exact full match counts.
					case "DelegatesAndSendInformationToMe":
						{
							return DeliverMeetingRequestsType.DelegatesAndSendInformationToMe;
						}

					case "NoForward":
						{
							return DeliverMeetingRequestsType.NoForward;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'DeliverMeetingRequestsType'.", (object)value)));
		}
	}

	/// <summary>
	/// Six identifier-format literals map to IdFormatType.
	/// </summary>
	internal class IdFormatTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum IdFormatType</para>
		/// </summary>
		public static IdFormatType Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					case "EwsLegacyId":
						{
							return IdFormatType.EwsLegacyId;
						}

					case "EwsId":
						{
							return IdFormatType.EwsId;
						}

					case "EntryId":
						{
							return IdFormatType.EntryId;
						}

					// "HexEntryId" and "EntryId" are separate labels. "HexEntryId" returns
					// HexEntryId and is never taken as EntryId, since the comparison is on the
					// whole string.
					case "HexEntryId":
						{
							return IdFormatType.HexEntryId;
						}

					case "StoreId":
						{
							return IdFormatType.StoreId;
						}

					case "OwaId":
						{
							return IdFormatType.OwaId;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'IdFormatType'.", (object)value)));
		}
	}

	/// <summary>
	/// Accepts "Create", "Delete", "ReadFlagChange" and "Update". That is the set accepted by
	/// ItemsChoiceType1Parser plus "ReadFlagChange".
	/// </summary>
	internal class ItemsChoiceType2Parser
	{
		/// <summary>
		/// <para>Parser for XML enum ItemsChoiceType2</para>
		/// </summary>
		public static ItemsChoiceType2 Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					case "Create":
						{
							return ItemsChoiceType2.Create;
						}

					case "Delete":
						{
							return ItemsChoiceType2.Delete;
						}

					// "ReadFlagChange" is accepted only by this parser. Passing it to
					// ItemsChoiceType1Parser throws.
					case "ReadFlagChange":
						{
							return ItemsChoiceType2.ReadFlagChange;
						}

					case "Update":
						{
							return ItemsChoiceType2.Update;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ItemsChoiceType2'.", (object)value)));
		}
	}

	/// <summary>
	/// Four literals map to CalendarPermissionReadAccessType, ranging from "None" to "FullDetails".
	/// </summary>
	internal class CalendarPermissionReadAccessTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum CalendarPermissionReadAccessType</para>
		/// </summary>
		public static CalendarPermissionReadAccessType Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					case "None":
						{
							return CalendarPermissionReadAccessType.None;
						}

					case "TimeOnly":
						{
							return CalendarPermissionReadAccessType.TimeOnly;
						}

					// Trace: Parse("TimeAndSubjectAndLocation") returns that member. A partial
					// value such as "TimeAndSubject" throws.
					case "TimeAndSubjectAndLocation":
						{
							return CalendarPermissionReadAccessType.TimeAndSubjectAndLocation;
						}

					case "FullDetails":
						{
							return CalendarPermissionReadAccessType.FullDetails;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'CalendarPermissionReadAccessType'.", (object)value)));
		}
	}

	/// <summary>
	/// Accepts twelve literals: the ten that PermissionLevelTypeParser takes, plus
	/// "FreeBusyTimeOnly" and "FreeBusyTimeAndSubjectAndLocation". Each returns a
	/// CalendarPermissionLevelType member.
	/// </summary>
	internal class CalendarPermissionLevelTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum CalendarPermissionLevelType</para>
		/// </summary>
		public static CalendarPermissionLevelType Parse(string value)
		{
			string text = value;
			switch (text)
			{
				case "None":
					{
						return CalendarPermissionLevelType.None;
					}

				case "Owner":
					{
						return CalendarPermissionLevelType.Owner;
					}

				case "PublishingEditor":
					{
						return CalendarPermissionLevelType.PublishingEditor;
					}

				case "Editor":
					{
						return CalendarPermissionLevelType.Editor;
					}

				case "PublishingAuthor":
					{
						return CalendarPermissionLevelType.PublishingAuthor;
					}

				case "Author":
					{
						return CalendarPermissionLevelType.Author;
					}

				// The literal is "NoneditingAuthor", with a lower-case e. "NonEditingAuthor"
				// differs in case and throws.
				case "NoneditingAuthor":
					{
						return CalendarPermissionLevelType.NoneditingAuthor;
					}

				case "Reviewer":
					{
						return CalendarPermissionLevelType.Reviewer;
					}

				case "Contributor":
					{
						return CalendarPermissionLevelType.Contributor;
					}

				// This label and the next are the two that PermissionLevelTypeParser lacks. The
				// same strings passed to that parser reach its throw.
				case "FreeBusyTimeOnly":
					{
						return CalendarPermissionLevelType.FreeBusyTimeOnly;
					}

				case "FreeBusyTimeAndSubjectAndLocation":
					{
						return CalendarPermissionLevelType.FreeBusyTimeAndSubjectAndLocation;
					}

				case "Custom":
					{
						return CalendarPermissionLevelType.Custom;
					}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'CalendarPermissionLevelType'.", (object)value)));
		}
	}

	/// <summary>
	/// Three literals, "None", "Owned" and "All", map to PermissionActionType.
	/// </summary>
	internal class PermissionActionTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum PermissionActionType</para>
		/// </summary>
		public static PermissionActionType Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					case "None":
						{
							return PermissionActionType.None;
						}

					case "Owned":
						{
							return PermissionActionType.Owned;
						}

					case "All":
						{
							return PermissionActionType.All;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'PermissionActionType'.", (object)value)));
		}
	}

	/// <summary>
	/// Only "None" and "FullDetails" are accepted. "TimeOnly", which
	/// CalendarPermissionReadAccessTypeParser takes, throws here.
	/// </summary>
	internal class PermissionReadAccessTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum PermissionReadAccessType</para>
		/// </summary>
		public static PermissionReadAccessType Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					case "None":
						{
							return PermissionReadAccessType.None;
						}

					case "FullDetails":
						{
							return PermissionReadAccessType.FullDetails;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'PermissionReadAccessType'.", (object)value)));
		}
	}

	/// <summary>
	/// Accepts ten permission-level literals. "FreeBusyTimeOnly" and
	/// "FreeBusyTimeAndSubjectAndLocation" are absent, so they throw here, although the calendar
	/// variant accepts them.
	/// </summary>
	internal class PermissionLevelTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum PermissionLevelType</para>
		/// </summary>
		public static PermissionLevelType Parse(string value)
		{
			string text = value;
			// No explicit null guard is present. A null string matches no case label, so null
			// reaches the throw below.
			switch (text)
			{
				case "None":
					{
						return PermissionLevelType.None;
					}

				case "Owner":
					{
						return PermissionLevelType.Owner;
					}

				case "PublishingEditor":
					{
						return PermissionLevelType.PublishingEditor;
					}

				case "Editor":
					{
						return PermissionLevelType.Editor;
					}

				case "PublishingAuthor":
					{
						return PermissionLevelType.PublishingAuthor;
					}

				case "Author":
					{
						return PermissionLevelType.Author;
					}

				case "NoneditingAuthor":
					{
						return PermissionLevelType.NoneditingAuthor;
					}

				case "Reviewer":
					{
						return PermissionLevelType.Reviewer;
					}

				case "Contributor":
					{
						return PermissionLevelType.Contributor;
					}

				case "Custom":
					{
						return PermissionLevelType.Custom;
					}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'PermissionLevelType'.", (object)value)));
		}
	}

	/// <summary>
	/// Five literals map to ContainmentModeType, from "FullString" to "ExactPhrase".
	/// </summary>
	internal class ContainmentModeTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum ContainmentModeType</para>
		/// </summary>
		public static ContainmentModeType Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					case "FullString":
						{
							return ContainmentModeType.FullString;
						}

					case "Prefixed":
						{
							return ContainmentModeType.Prefixed;
						}

					// "Substring" and "PrefixOnWords" are independent labels. Neither is derived
					// from "Prefixed", and each needs its exact spelling.
					case "Substring":
						{
							return ContainmentModeType.Substring;
						}

					case "PrefixOnWords":
						{
							return ContainmentModeType.PrefixOnWords;
						}

					case "ExactPhrase":
						{
							return ContainmentModeType.ExactPhrase;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ContainmentModeType'.", (object)value)));
		}
	}

	/// <summary>
	/// Accepts eight comparison literals. The combined modes are whole literals of their own, not
	/// flags assembled from parts.
	/// </summary>
	internal class ContainmentComparisonTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum ContainmentComparisonType</para>
		/// </summary>
		public static ContainmentComparisonType Parse(string value)
		{
			string text = value;
			switch (text)
			{
				case "Exact":
					{
						return ContainmentComparisonType.Exact;
					}

				case "IgnoreCase":
					{
						return ContainmentComparisonType.IgnoreCase;
					}

				case "IgnoreNonSpacingCharacters":
					{
						return ContainmentComparisonType.IgnoreNonSpacingCharacters;
					}

				case "Loose":
					{
						return ContainmentComparisonType.Loose;
					}

				case "IgnoreCaseAndNonSpacingCharacters":
					{
						return ContainmentComparisonType.IgnoreCaseAndNonSpacingCharacters;
					}

				case "LooseAndIgnoreCase":
					{
						return ContainmentComparisonType.LooseAndIgnoreCase;
					}

				case "LooseAndIgnoreNonSpace":
					{
						return ContainmentComparisonType.LooseAndIgnoreNonSpace;
					}

				case "LooseAndIgnoreCaseAndIgnoreNonSpace":
					{
						// Because combinations are single literals, a reordered name such as
						// "IgnoreCaseAndLoose" matches no label and throws. The same happens with
						// a different separator, such as "Loose, IgnoreCase".
						return ContainmentComparisonType.LooseAndIgnoreCaseAndIgnoreNonSpace;
					}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ContainmentComparisonType'.", (object)value)));
		}
	}

	/// <summary>
	/// Two literals, "Shallow" and "Deep", map to SearchFolderTraversalType.
	/// </summary>
	internal class SearchFolderTraversalTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum SearchFolderTraversalType</para>
		/// </summary>
		public static SearchFolderTraversalType Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					case "Shallow":
						{
							return SearchFolderTraversalType.Shallow;
						}

					case "Deep":
						{
							return SearchFolderTraversalType.Deep;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'SearchFolderTraversalType'.", (object)value)));
		}
	}

	/// <summary>
	/// Accepts "Create", "Delete" and "Update". "ReadFlagChange" is not handled here and throws.
	/// </summary>
	internal class ItemsChoiceType1Parser
	{
		/// <summary>
		/// <para>Parser for XML enum ItemsChoiceType1</para>
		/// </summary>
		public static ItemsChoiceType1 Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					case "Create":
						{
							return ItemsChoiceType1.Create;
						}

					case "Delete":
						{
							return ItemsChoiceType1.Delete;
						}

					case "Update":
						{
							return ItemsChoiceType1.Update;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ItemsChoiceType1'.", (object)value)));
		}
	}

	/// <summary>
	/// Accepts eight event-name literals. "StatusEvent" is among them but is not accepted by
	/// NotificationEventTypeTypeParser, so that value parses only through this class.
	/// </summary>
	internal class ItemsChoiceTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum ItemsChoiceType</para>
		/// </summary>
		public static ItemsChoiceType Parse(string value)
		{
			string text = value;
			switch (text)
			{
				case "CopiedEvent":
					{
						return ItemsChoiceType.CopiedEvent;
					}

				case "CreatedEvent":
					{
						return ItemsChoiceType.CreatedEvent;
					}

				case "DeletedEvent":
					{
						return ItemsChoiceType.DeletedEvent;
					}

				case "FreeBusyChangedEvent":
					{
						return ItemsChoiceType.FreeBusyChangedEvent;
					}

				case "ModifiedEvent":
					{
						return ItemsChoiceType.ModifiedEvent;
					}

				case "MovedEvent":
					{
						return ItemsChoiceType.MovedEvent;
					}

				case "NewMailEvent":
					{
						return ItemsChoiceType.NewMailEvent;
					}

				case "StatusEvent":
					{
						// Trace: Parse("StatusEvent") returns ItemsChoiceType.StatusEvent, while
						// Parse("Status") throws because a shortened name matches no label.
						return ItemsChoiceType.StatusEvent;
					}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ItemsChoiceType'.", (object)value)));
		}
	}

	/// <summary>
	/// Two literals map to ConnectionStatusType. "OK" must be fully upper case, so "Ok" throws.
	/// </summary>
	internal class ConnectionStatusTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum ConnectionStatusType</para>
		/// </summary>
		public static ConnectionStatusType Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					case "OK":
						{
							return ConnectionStatusType.OK;
						}

					case "Closed":
						{
							return ConnectionStatusType.Closed;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ConnectionStatusType'.", (object)value)));
		}
	}

	/// <summary>
	/// Accepts eight call-state literals. Null still ends at the throw, because no case label
	/// matches it.
	/// </summary>
	internal class PhoneCallStateTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum PhoneCallStateType</para>
		/// </summary>
		public static PhoneCallStateType Parse(string value)
		{
			string text = value;
			switch (text)
			{
				case "Idle":
					{
						return PhoneCallStateType.Idle;
					}

				case "Connecting":
					{
						return PhoneCallStateType.Connecting;
					}

				case "Alerted":
					{
						return PhoneCallStateType.Alerted;
					}

				case "Connected":
					{
						return PhoneCallStateType.Connected;
					}

				case "Disconnected":
					{
						return PhoneCallStateType.Disconnected;
					}

				case "Incoming":
					{
						return PhoneCallStateType.Incoming;
					}

				case "Transferring":
					{
						return PhoneCallStateType.Transferring;
					}

				case "Forwarding":
					{
						return PhoneCallStateType.Forwarding;
					}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'PhoneCallStateType'.", (object)value)));
		}
	}

	/// <summary>
	/// Five literals map to ConnectionFailureCauseType. "None" is among them, so a call that did
	/// not fail can be represented.
	/// </summary>
	internal class ConnectionFailureCauseTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum ConnectionFailureCauseType</para>
		/// </summary>
		public static ConnectionFailureCauseType Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					case "None":
						{
							return ConnectionFailureCauseType.None;
						}

					case "UserBusy":
						{
							return ConnectionFailureCauseType.UserBusy;
						}

					case "NoAnswer":
						{
							return ConnectionFailureCauseType.NoAnswer;
						}

					case "Unavailable":
						{
							return ConnectionFailureCauseType.Unavailable;
						}

					case "Other":
						{
							return ConnectionFailureCauseType.Other;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ConnectionFailureCauseType'.", (object)value)));
		}
	}

	/// <summary>
	/// Accepts eleven literals and returns a single MailTipTypes member for each. A space-separated
	/// list such as "OutOfOfficeMessage MailboxFullStatus" is one string that matches no label, so
	/// it throws.
	/// </summary>
	internal class MailTipTypesParser
	{
		/// <summary>
		/// <para>Parser for XML enum MailTipTypes</para>
		/// </summary>
		public static MailTipTypes Parse(string value)
		{
			string text = value;
			switch (text)
			{
				// "All" returns MailTipTypes.All directly, and no other members are produced from
				// it.
				case "All":
					{
						return MailTipTypes.All;
					}

				case "OutOfOfficeMessage":
					{
						return MailTipTypes.OutOfOfficeMessage;
					}

				case "MailboxFullStatus":
					{
						return MailTipTypes.MailboxFullStatus;
					}

				case "CustomMailTip":
					{
						return MailTipTypes.CustomMailTip;
					}

				case "ExternalMemberCount":
					{
						return MailTipTypes.ExternalMemberCount;
					}

				case "TotalMemberCount":
					{
						return MailTipTypes.TotalMemberCount;
					}

				case "MaxMessageSize":
					{
						return MailTipTypes.MaxMessageSize;
					}

				case "DeliveryRestriction":
					{
						return MailTipTypes.DeliveryRestriction;
					}

				case "ModerationStatus":
					{
						return MailTipTypes.ModerationStatus;
					}

				case "InvalidRecipient":
					{
						return MailTipTypes.InvalidRecipient;
					}

				case "Scope":
					{
						return MailTipTypes.Scope;
					}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'MailTipTypes'.", (object)value)));
		}
	}

	/// <summary>
	/// Three literals map to ClientAccessTokenTypeType: "CallerIdentity", "ExtensionCallback" and
	/// "ScopedToken".
	/// </summary>
	internal class ClientAccessTokenTypeTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum ClientAccessTokenTypeType</para>
		/// </summary>
		public static ClientAccessTokenTypeType Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					case "CallerIdentity":
						{
							return ClientAccessTokenTypeType.CallerIdentity;
						}

					case "ExtensionCallback":
						{
							return ClientAccessTokenTypeType.ExtensionCallback;
						}

					case "ScopedToken":
						{
							return ClientAccessTokenTypeType.ScopedToken;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ClientAccessTokenTypeType'.", (object)value)));
		}
	}

	/// <summary>
	/// Accepts the same four literals as ModernGroupTypeTypeParser, "None", "Private", "Secret" and
	/// "Public", but returns FederatedDirectoryGroupTypeType members.
	/// </summary>
	internal class FederatedDirectoryGroupTypeTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum FederatedDirectoryGroupTypeType</para>
		/// </summary>
		public static FederatedDirectoryGroupTypeType Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					case "None":
						{
							return FederatedDirectoryGroupTypeType.None;
						}

					case "Private":
						{
							return FederatedDirectoryGroupTypeType.Private;
						}

					case "Secret":
						{
							return FederatedDirectoryGroupTypeType.Secret;
						}

					case "Public":
						{
							return FederatedDirectoryGroupTypeType.Public;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'FederatedDirectoryGroupTypeType'.", (object)value)));
		}
	}

	/// <summary>
	/// Three literals map to OofState. A scheduled state needs the exact string "Scheduled".
	/// </summary>
	internal class OofStateParser
	{
		/// <summary>
		/// <para>Parser for XML enum OofState</para>
		/// </summary>
		public static OofState Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					case "Disabled":
						{
							return OofState.Disabled;
						}

					case "Enabled":
						{
							return OofState.Enabled;
						}

					case "Scheduled":
						{
							return OofState.Scheduled;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'OofState'.", (object)value)));
		}
	}

	/// <summary>
	/// Three literals, "None", "Known" and "All", map to ExternalAudience.
	/// </summary>
	internal class ExternalAudienceParser
	{
		/// <summary>
		/// <para>Parser for XML enum ExternalAudience</para>
		/// </summary>
		public static ExternalAudience Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					case "None":
						{
							return ExternalAudience.None;
						}

					case "Known":
						{
							return ExternalAudience.Known;
						}

					case "All":
						{
							return ExternalAudience.All;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ExternalAudience'.", (object)value)));
		}
	}

	/// <summary>
	/// Four quality literals map to SuggestionQuality, from "Excellent" down to "Poor".
	/// </summary>
	internal class SuggestionQualityParser
	{
		/// <summary>
		/// <para>Parser for XML enum SuggestionQuality</para>
		/// </summary>
		public static SuggestionQuality Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					case "Excellent":
						{
							return SuggestionQuality.Excellent;
						}

					case "Good":
						{
							return SuggestionQuality.Good;
						}

					case "Fair":
						{
							return SuggestionQuality.Fair;
						}

					case "Poor":
						{
							return SuggestionQuality.Poor;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'SuggestionQuality'.", (object)value)));
		}
	}

	/// <summary>
	/// Six literals map to FreeBusyViewType. Each merged variant is its own label, so
	/// "FreeBusyMerged" never matches "FreeBusy".
	/// </summary>
	internal class FreeBusyViewTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum FreeBusyViewType</para>
		/// </summary>
		public static FreeBusyViewType Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					case "None":
						{
							return FreeBusyViewType.None;
						}

					case "MergedOnly":
						{
							return FreeBusyViewType.MergedOnly;
						}

					case "FreeBusy":
						{
							return FreeBusyViewType.FreeBusy;
						}

					case "FreeBusyMerged":
						{
							return FreeBusyViewType.FreeBusyMerged;
						}

					case "Detailed":
						{
							return FreeBusyViewType.Detailed;
						}

					case "DetailedMerged":
						{
							return FreeBusyViewType.DetailedMerged;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'FreeBusyViewType'.", (object)value)));
		}
	}

	/// <summary>
	/// Maps response element names to ItemsChoiceType4 members, one case label per name. Most names
	/// end in "ResponseMessage", but a few end in "Response" only, and both forms must match
	/// exactly.
	/// </summary>
	internal class ItemsChoiceType4Parser
	{
		/// <summary>
		/// <para>Parser for XML enum ItemsChoiceType4</para>
		/// </summary>
		public static ItemsChoiceType4 Parse(string value)
		{
			string text = value;
			switch (text)
			{
				case "ApplyConversationActionResponseMessage":
					{
						return ItemsChoiceType4.ApplyConversationActionResponseMessage;
					}

				case "ArchiveItemResponseMessage":
					{
						return ItemsChoiceType4.ArchiveItemResponseMessage;
					}

				case "ConvertIdResponseMessage":
					{
						return ItemsChoiceType4.ConvertIdResponseMessage;
					}

				case "CopyFolderResponseMessage":
					{
						return ItemsChoiceType4.CopyFolderResponseMessage;
					}

				case "CopyItemResponseMessage":
					{
						return ItemsChoiceType4.CopyItemResponseMessage;
					}

				case "CreateAttachmentResponseMessage":
					{
						return ItemsChoiceType4.CreateAttachmentResponseMessage;
					}

				case "CreateFolderPathResponseMessage":
					{
						return ItemsChoiceType4.CreateFolderPathResponseMessage;
					}

				case "CreateFolderResponseMessage":
					{
						return ItemsChoiceType4.CreateFolderResponseMessage;
					}

				case "CreateItemResponseMessage":
					{
						return ItemsChoiceType4.CreateItemResponseMessage;
					}

				case "CreateManagedFolderResponseMessage":
					{
						return ItemsChoiceType4.CreateManagedFolderResponseMessage;
					}

				case "CreateUserConfigurationResponseMessage":
					{
						return ItemsChoiceType4.CreateUserConfigurationResponseMessage;
					}

				case "DeleteAttachmentResponseMessage":
					{
						return ItemsChoiceType4.DeleteAttachmentResponseMessage;
					}

				case "DeleteFolderResponseMessage":
					{
						return ItemsChoiceType4.DeleteFolderResponseMessage;
					}

				case "DeleteItemResponseMessage":
					{
						return ItemsChoiceType4.DeleteItemResponseMessage;
					}

				case "DeleteUserConfigurationResponseMessage":
					{
						return ItemsChoiceType4.DeleteUserConfigurationResponseMessage;
					}

				case "EmptyFolderResponseMessage":
					{
						return ItemsChoiceType4.EmptyFolderResponseMessage;
					}

				case "ExpandDLResponseMessage":
					{
						// "ExpandDLResponseMessage" keeps "DL" in upper case.
						// "ExpandDlResponseMessage" throws.
						return ItemsChoiceType4.ExpandDLResponseMessage;
					}

				case "ExportItemsResponseMessage":
					{
						return ItemsChoiceType4.ExportItemsResponseMessage;
					}

				case "FindFolderResponseMessage":
					{
						return ItemsChoiceType4.FindFolderResponseMessage;
					}

				case "FindItemResponseMessage":
					{
						return ItemsChoiceType4.FindItemResponseMessage;
					}

				case "FindMailboxStatisticsByKeywordsResponseMessage":
					{
						return ItemsChoiceType4.FindMailboxStatisticsByKeywordsResponseMessage;
					}

				case "FindPeopleResponseMessage":
					{
						return ItemsChoiceType4.FindPeopleResponseMessage;
					}

				case "GetAppManifestsResponseMessage":
					{
						return ItemsChoiceType4.GetAppManifestsResponseMessage;
					}

				case "GetAttachmentResponseMessage":
					{
						return ItemsChoiceType4.GetAttachmentResponseMessage;
					}

				case "GetClientAccessTokenResponseMessage":
					{
						return ItemsChoiceType4.GetClientAccessTokenResponseMessage;
					}

				case "GetClientExtensionResponseMessage":
					{
						return ItemsChoiceType4.GetClientExtensionResponseMessage;
					}

				case "GetConversationItemsResponseMessage":
					{
						return ItemsChoiceType4.GetConversationItemsResponseMessage;
					}

				case "GetDiscoverySearchConfigurationResponseMessage":
					{
						return ItemsChoiceType4.GetDiscoverySearchConfigurationResponseMessage;
					}

				case "GetEncryptionConfigurationResponseMessage":
					{
						return ItemsChoiceType4.GetEncryptionConfigurationResponseMessage;
					}

				case "GetEventsResponseMessage":
					{
						return ItemsChoiceType4.GetEventsResponseMessage;
					}

				case "GetFolderResponseMessage":
					{
						return ItemsChoiceType4.GetFolderResponseMessage;
					}

				case "GetHoldOnMailboxesResponseMessage":
					{
						return ItemsChoiceType4.GetHoldOnMailboxesResponseMessage;
					}

				case "GetItemResponseMessage":
					{
						return ItemsChoiceType4.GetItemResponseMessage;
					}

				case "GetNonIndexableItemDetailsResponseMessage":
					{
						return ItemsChoiceType4.GetNonIndexableItemDetailsResponseMessage;
					}

				case "GetNonIndexableItemStatisticsResponseMessage":
					{
						return ItemsChoiceType4.GetNonIndexableItemStatisticsResponseMessage;
					}

				case "GetPasswordExpirationDateResponse":
					{
						// This literal ends in "Response" with no "Message" suffix. Appending
						// "Message" produces a string that matches no label and throws. The same
						// applies to GetRemindersResponse, GetRoomListsResponse, GetRoomsResponse
						// and PerformReminderActionResponse.
						return ItemsChoiceType4.GetPasswordExpirationDateResponse;
					}

				case "GetPersonaResponseMessage":
					{
						return ItemsChoiceType4.GetPersonaResponseMessage;
					}

				case "GetRemindersResponse":
					{
						return ItemsChoiceType4.GetRemindersResponse;
					}

				case "GetRoomListsResponse":
					{
						return ItemsChoiceType4.GetRoomListsResponse;
					}

				case "GetRoomsResponse":
					{
						return ItemsChoiceType4.GetRoomsResponse;
					}

				case "GetSearchableMailboxesResponseMessage":
					{
						return ItemsChoiceType4.GetSearchableMailboxesResponseMessage;
					}

				case "GetServerTimeZonesResponseMessage":
					{
						return ItemsChoiceType4.GetServerTimeZonesResponseMessage;
					}

				case "GetSharingFolderResponseMessage":
					{
						return ItemsChoiceType4.GetSharingFolderResponseMessage;
					}

				case "GetSharingMetadataResponseMessage":
					{
						return ItemsChoiceType4.GetSharingMetadataResponseMessage;
					}

				case "GetStreamingEventsResponseMessage":
					{
						return ItemsChoiceType4.GetStreamingEventsResponseMessage;
					}

				case "GetUserConfigurationResponseMessage":
					{
						return ItemsChoiceType4.GetUserConfigurationResponseMessage;
					}

				case "GetUserPhotoResponseMessage":
					{
						return ItemsChoiceType4.GetUserPhotoResponseMessage;
					}

				case "GetUserRetentionPolicyTagsResponseMessage":
					{
						return ItemsChoiceType4.GetUserRetentionPolicyTagsResponseMessage;
					}

				case "MarkAllItemsAsReadResponseMessage":
					{
						return ItemsChoiceType4.MarkAllItemsAsReadResponseMessage;
					}

				case "MarkAsJunkResponseMessage":
					{
						return ItemsChoiceType4.MarkAsJunkResponseMessage;
					}

				case "MoveFolderResponseMessage":
					{
						return ItemsChoiceType4.MoveFolderResponseMessage;
					}

				case "MoveItemResponseMessage":
					{
						return ItemsChoiceType4.MoveItemResponseMessage;
					}

				case "PerformReminderActionResponse":
					{
						return ItemsChoiceType4.PerformReminderActionResponse;
					}

				case "RefreshSharingFolderResponseMessage":
					{
						return ItemsChoiceType4.RefreshSharingFolderResponseMessage;
					}

				case "ResolveNamesResponseMessage":
					{
						return ItemsChoiceType4.ResolveNamesResponseMessage;
					}

				case "SearchMailboxesResponseMessage":
					{
						return ItemsChoiceType4.SearchMailboxesResponseMessage;
					}

				case "SendItemResponseMessage":
					{
						return ItemsChoiceType4.SendItemResponseMessage;
					}

				case "SendNotificationResponseMessage":
					{
						return ItemsChoiceType4.SendNotificationResponseMessage;
					}

				case "SetClientExtensionResponseMessage":
					{
						return ItemsChoiceType4.SetClientExtensionResponseMessage;
					}

				case "SetEncryptionConfigurationResponseMessage":
					{
						return ItemsChoiceType4.SetEncryptionConfigurationResponseMessage;
					}

				case "SetHoldOnMailboxesResponseMessage":
					{
						return ItemsChoiceType4.SetHoldOnMailboxesResponseMessage;
					}

				case "SubscribeResponseMessage":
					{
						return ItemsChoiceType4.SubscribeResponseMessage;
					}

				case "SyncFolderHierarchyResponseMessage":
					{
						return ItemsChoiceType4.SyncFolderHierarchyResponseMessage;
					}

				case "SyncFolderItemsResponseMessage":
					{
						return ItemsChoiceType4.SyncFolderItemsResponseMessage;
					}

				case "UnsubscribeResponseMessage":
					{
						return ItemsChoiceType4.UnsubscribeResponseMessage;
					}

				case "UpdateFolderResponseMessage":
					{
						return ItemsChoiceType4.UpdateFolderResponseMessage;
					}

				case "UpdateItemInRecoverableItemsResponseMessage":
					{
						return ItemsChoiceType4.UpdateItemInRecoverableItemsResponseMessage;
					}

				case "UpdateItemResponseMessage":
					{
						return ItemsChoiceType4.UpdateItemResponseMessage;
					}

				case "UpdateMailboxAssociationResponseMessage":
					{
						return ItemsChoiceType4.UpdateMailboxAssociationResponseMessage;
					}

				case "UpdateUserConfigurationResponseMessage":
					{
						return ItemsChoiceType4.UpdateUserConfigurationResponseMessage;
					}

				case "UploadItemsResponseMessage":
					{
						return ItemsChoiceType4.UploadItemsResponseMessage;
					}
			}

			// Any response name outside the case labels ends here, including a valid name with
			// different case or a shortened suffix.
			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ItemsChoiceType4'.", (object)value)));
		}
	}

	/// <summary>
	/// Three literals, "Install", "Uninstall" and "Configure", map to
	/// SetClientExtensionActionIdType.
	/// </summary>
	internal class SetClientExtensionActionIdTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum SetClientExtensionActionIdType</para>
		/// </summary>
		public static SetClientExtensionActionIdType Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					case "Install":
						{
							return SetClientExtensionActionIdType.Install;
						}

					case "Uninstall":
						{
							return SetClientExtensionActionIdType.Uninstall;
						}

					case "Configure":
						{
							return SetClientExtensionActionIdType.Configure;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'SetClientExtensionActionIdType'.", (object)value)));
		}
	}

	/// <summary>
	/// Two literals, "Default" and "Compact", map to PreviewItemBaseShapeType.
	/// </summary>
	internal class PreviewItemBaseShapeTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum PreviewItemBaseShapeType</para>
		/// </summary>
		public static PreviewItemBaseShapeType Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					case "Default":
						{
							return PreviewItemBaseShapeType.Default;
						}

					case "Compact":
						{
							return PreviewItemBaseShapeType.Compact;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'PreviewItemBaseShapeType'.", (object)value)));
		}
	}

	/// <summary>
	/// Two literals, "Dismiss" and "Snooze", map to ReminderActionType.
	/// </summary>
	internal class ReminderActionTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum ReminderActionType</para>
		/// </summary>
		public static ReminderActionType Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					case "Dismiss":
						{
							return ReminderActionType.Dismiss;
						}

					case "Snooze":
						{
							return ReminderActionType.Snooze;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ReminderActionType'.", (object)value)));
		}
	}

	/// <summary>
	/// Five literals map to MeetingAttendeeType. "Room" and "Resource" are separate values,
	/// alongside the three attendee roles.
	/// </summary>
	internal class MeetingAttendeeTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum MeetingAttendeeType</para>
		/// </summary>
		public static MeetingAttendeeType Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					case "Organizer":
						{
							return MeetingAttendeeType.Organizer;
						}

					case "Required":
						{
							return MeetingAttendeeType.Required;
						}

					case "Optional":
						{
							return MeetingAttendeeType.Optional;
						}

					case "Room":
						{
							return MeetingAttendeeType.Room;
						}

					case "Resource":
						{
							return MeetingAttendeeType.Resource;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'MeetingAttendeeType'.", (object)value)));
		}
	}

	/// <summary>
	/// Accepts seven event-name literals. This is the set handled by ItemsChoiceTypeParser without
	/// "StatusEvent", which throws here.
	/// </summary>
	internal class NotificationEventTypeTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum NotificationEventTypeType</para>
		/// </summary>
		public static NotificationEventTypeType Parse(string value)
		{
			string text = value;
			switch (text)
			{
				case "CopiedEvent":
					{
						return NotificationEventTypeType.CopiedEvent;
					}

				case "CreatedEvent":
					{
						return NotificationEventTypeType.CreatedEvent;
					}

				case "DeletedEvent":
					{
						return NotificationEventTypeType.DeletedEvent;
					}

				case "ModifiedEvent":
					{
						return NotificationEventTypeType.ModifiedEvent;
					}

				case "MovedEvent":
					{
						return NotificationEventTypeType.MovedEvent;
					}

				case "NewMailEvent":
					{
						return NotificationEventTypeType.NewMailEvent;
					}

				case "FreeBusyChangedEvent":
					{
						return NotificationEventTypeType.FreeBusyChangedEvent;
					}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'NotificationEventTypeType'.", (object)value)));
		}
	}

	/// <summary>
	/// Three literals map to BodyTypeResponseType. "HTML" must be all capitals, so "Html" throws.
	/// </summary>
	internal class BodyTypeResponseTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum BodyTypeResponseType</para>
		/// </summary>
		public static BodyTypeResponseType Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					case "Best":
						{
							return BodyTypeResponseType.Best;
						}

					case "HTML":
						{
							return BodyTypeResponseType.HTML;
						}

					case "Text":
						{
							return BodyTypeResponseType.Text;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'BodyTypeResponseType'.", (object)value)));
		}
	}

	/// <summary>
	/// Accepts the same four literals as FederatedDirectoryGroupTypeTypeParser, but returns
	/// ModernGroupTypeType members.
	/// </summary>
	internal class ModernGroupTypeTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum ModernGroupTypeType</para>
		/// </summary>
		public static ModernGroupTypeType Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					case "None":
						{
							return ModernGroupTypeType.None;
						}

					case "Private":
						{
							return ModernGroupTypeType.Private;
						}

					case "Secret":
						{
							return ModernGroupTypeType.Secret;
						}

					case "Public":
						{
							return ModernGroupTypeType.Public;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ModernGroupTypeType'.", (object)value)));
		}
	}

	/// <summary>
	/// Three shape literals map to DefaultShapeNamesType: "IdOnly", "Default" and "AllProperties".
	/// </summary>
	internal class DefaultShapeNamesTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum DefaultShapeNamesType</para>
		/// </summary>
		public static DefaultShapeNamesType Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				switch (text)
				{
					case "IdOnly":
						{
							return DefaultShapeNamesType.IdOnly;
						}

					case "Default":
						{
							return DefaultShapeNamesType.Default;
						}

					case "AllProperties":
						{
							return DefaultShapeNamesType.AllProperties;
						}
				}
			}

			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'DefaultShapeNamesType'.", (object)value)));
		}
	}

	/// <summary>
	/// Accepts nine action literals. The "Always" variants are separate labels, so "AlwaysMove" and
	/// "Move" return different members.
	/// </summary>
	internal class ConversationActionTypeTypeParser
	{
		/// <summary>
		/// <para>Parser for XML enum ConversationActionTypeType</para>
		/// </summary>
		public static ConversationActionTypeType Parse(string value)
		{
			string text = value;
			switch (text)
			{
				case "AlwaysCategorize":
					{
						return ConversationActionTypeType.AlwaysCategorize;
					}

				case "AlwaysDelete":
					{
						return ConversationActionTypeType.AlwaysDelete;
					}

				case "AlwaysMove":
					{
						return ConversationActionTypeType.AlwaysMove;
					}

				case "Delete":
					{
						return ConversationActionTypeType.Delete;
					}

				case "Move":
					{
						return ConversationActionTypeType.Move;
					}

				case "Copy":
					{
						return ConversationActionTypeType.Copy;
					}

				case "SetReadState":
					{
						return ConversationActionTypeType.SetReadState;
					}

				case "SetRetentionPolicy":
					{
						return ConversationActionTypeType.SetRetentionPolicy;
					}

				case "Flag":
					{
						return ConversationActionTypeType.Flag;
					}
			}

			// Any unmatched action ends here, for example "AlwaysCopy", which has no label even
			// though "Copy" and the other "Always" forms do.
			throw new System.InvalidOperationException((StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ConversationActionTypeType'.", (object)value)));
		}
	}
}
