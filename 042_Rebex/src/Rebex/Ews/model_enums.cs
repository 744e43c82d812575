/*
 * Maps each of sixteen enum types to fixed text, either written into an XmlWriter as the current
 * node's value or returned as a string. Each converter pairs a Write and a ToText method whose
 * switches list the same members in the same order with the same literals, so Write(writer, v)
 * emits exactly what ToText(v) returns. Each literal spells the member name exactly as it appears
 * in its case label, so renaming a member does not change the output unless the string is edited
 * too. The methods hold no state and need no call order, and any value outside the listed cases
 * takes the default branch and throws ArgumentOutOfRangeException.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
// disable xml comments warning
#pragma warning disable 1591

	internal class ExPhysicalAddressTypeConverter
	{
		/// <summary>
		/// Writes only the text content through writer.WriteValue, so the caller must already have
		/// opened the element or attribute it belongs to and must close it afterwards. For example,
		/// ExPhysicalAddressType.Home emits "Home". The switch runs before the writer is touched,
		/// so an unlisted value throws ArgumentOutOfRangeException even when writer is null. A
		/// listed value with a null writer fails on the WriteValue call instead.
		/// </summary>
		public static void Write(XmlWriter writer, ExPhysicalAddressType value)
		{
			switch (value)
			{
				case ExPhysicalAddressType.Business:
					writer.WriteValue("Business");
					return;
				case ExPhysicalAddressType.Home:
					writer.WriteValue("Home");
					return;
				case ExPhysicalAddressType.Other:
					writer.WriteValue("Other");
					return;
				default:
					// Reached by any value outside the three cases, such as an integer cast to the
					// enum. The message comes from StringUtil.Format with a '{0}' template and the
					// boxed value, and the parameter name "value" matches this method's argument.
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}

		/// <summary>
		/// Returns the same literal that Write emits, for callers that need the text without an
		/// XmlWriter. The results are string literals, so every call for the same member yields the
		/// same interned instance.
		/// </summary>
		public static String ToText(ExPhysicalAddressType value)
		{
			switch (value)
			{
				case ExPhysicalAddressType.Business:
					return "Business";
				case ExPhysicalAddressType.Home:
					return "Home";
				case ExPhysicalAddressType.Other:
					return "Other";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}
	}

	internal class ExPhysicalAddressIndexConverter
	{
		/// <summary>
		/// Uses the same scheme as the address-type converter, with an extra None case. None is
		/// written as the literal "None" rather than skipped, so a caller that wants no output for
		/// None must test for it before calling.
		/// </summary>
		public static void Write(XmlWriter writer, ExPhysicalAddressIndex value)
		{
			switch (value)
			{
				case ExPhysicalAddressIndex.None:
					writer.WriteValue("None");
					return;
				case ExPhysicalAddressIndex.Business:
					writer.WriteValue("Business");
					return;
				case ExPhysicalAddressIndex.Home:
					writer.WriteValue("Home");
					return;
				case ExPhysicalAddressIndex.Other:
					writer.WriteValue("Other");
					return;
				default:
					// A value made by combining members with bitwise OR, or cast from an unlisted
					// integer, matches no case and ends here, because the switch compares whole
					// values.
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}

		/// <summary>
		/// Mirrors Write case for case, and the two switches must stay aligned. If a member is
		/// added to only one of them, Write succeeds where ToText throws, or the other way round.
		/// </summary>
		public static String ToText(ExPhysicalAddressIndex value)
		{
			switch (value)
			{
				case ExPhysicalAddressIndex.None:
					return "None";
				case ExPhysicalAddressIndex.Business:
					return "Business";
				case ExPhysicalAddressIndex.Home:
					return "Home";
				case ExPhysicalAddressIndex.Other:
					return "Other";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}
	}

	internal class ExEmailAddressKeyConverter
	{
		/// <summary>
		/// Emits one of three fixed keys; for instance, ExEmailAddressKey.EmailAddress2 becomes
		/// "EmailAddress2". The digit is part of the literal and is not computed from the enum's
		/// numeric value, so renumbering the enum does not change the output.
		/// </summary>
		public static void Write(XmlWriter writer, ExEmailAddressKey value)
		{
			switch (value)
			{
				case ExEmailAddressKey.EmailAddress1:
					writer.WriteValue("EmailAddress1");
					return;
				case ExEmailAddressKey.EmailAddress2:
					writer.WriteValue("EmailAddress2");
					return;
				case ExEmailAddressKey.EmailAddress3:
					writer.WriteValue("EmailAddress3");
					return;
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}

		/// <summary>
		/// Returns the key literal that Write emits. An unlisted value throws rather than yielding
		/// null or an empty string, so callers never have to check for a missing result.
		/// </summary>
		public static String ToText(ExEmailAddressKey value)
		{
			switch (value)
			{
				case ExEmailAddressKey.EmailAddress1:
					return "EmailAddress1";
				case ExEmailAddressKey.EmailAddress2:
					return "EmailAddress2";
				case ExEmailAddressKey.EmailAddress3:
					return "EmailAddress3";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}
	}

	internal class ExPhoneNumberKeyConverter
	{
		/// <summary>
		/// Covers nineteen phone keys. Each case returns at once, so the order of the cases has no
		/// effect on the result. A new member can go anywhere in the list, as long as ToText gets
		/// the same literal.
		/// </summary>
		public static void Write(XmlWriter writer, ExPhoneNumberKey value)
		{
			switch (value)
			{
				case ExPhoneNumberKey.AssistantPhone:
					writer.WriteValue("AssistantPhone");
					return;
				case ExPhoneNumberKey.BusinessFax:
					writer.WriteValue("BusinessFax");
					return;
				case ExPhoneNumberKey.BusinessPhone:
					writer.WriteValue("BusinessPhone");
					return;
				// BusinessPhone2 and HomePhone2 are separate members with their own literals.
				// Nothing here derives them from BusinessPhone or HomePhone.
				case ExPhoneNumberKey.BusinessPhone2:
					writer.WriteValue("BusinessPhone2");
					return;
				case ExPhoneNumberKey.Callback:
					writer.WriteValue("Callback");
					return;
				case ExPhoneNumberKey.CarPhone:
					writer.WriteValue("CarPhone");
					return;
				case ExPhoneNumberKey.CompanyMainPhone:
					writer.WriteValue("CompanyMainPhone");
					return;
				case ExPhoneNumberKey.HomeFax:
					writer.WriteValue("HomeFax");
					return;
				case ExPhoneNumberKey.HomePhone:
					writer.WriteValue("HomePhone");
					return;
				case ExPhoneNumberKey.HomePhone2:
					writer.WriteValue("HomePhone2");
					return;
				case ExPhoneNumberKey.Isdn:
					writer.WriteValue("Isdn");
					return;
				case ExPhoneNumberKey.MobilePhone:
					writer.WriteValue("MobilePhone");
					return;
				case ExPhoneNumberKey.OtherFax:
					writer.WriteValue("OtherFax");
					return;
				// This literal spells out "Telephone", as its member name does, while the other
				// phone keys end in "Phone". The text must match the member name exactly for Write
				// and ToText to agree.
				case ExPhoneNumberKey.OtherTelephone:
					writer.WriteValue("OtherTelephone");
					return;
				case ExPhoneNumberKey.Pager:
					writer.WriteValue("Pager");
					return;
				case ExPhoneNumberKey.PrimaryPhone:
					writer.WriteValue("PrimaryPhone");
					return;
				case ExPhoneNumberKey.RadioPhone:
					writer.WriteValue("RadioPhone");
					return;
				case ExPhoneNumberKey.Telex:
					writer.WriteValue("Telex");
					return;
				case ExPhoneNumberKey.TtyTddPhone:
					writer.WriteValue("TtyTddPhone");
					return;
				// Any value missing from the nineteen cases lands here, including a member added
				// to the enum but not to this switch.
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}

		/// <summary>
		/// Returns the same nineteen literals as Write; for example, ExPhoneNumberKey.TtyTddPhone
		/// gives "TtyTddPhone".
		/// </summary>
		public static String ToText(ExPhoneNumberKey value)
		{
			switch (value)
			{
				case ExPhoneNumberKey.AssistantPhone:
					return "AssistantPhone";
				case ExPhoneNumberKey.BusinessFax:
					return "BusinessFax";
				case ExPhoneNumberKey.BusinessPhone:
					return "BusinessPhone";
				case ExPhoneNumberKey.BusinessPhone2:
					return "BusinessPhone2";
				case ExPhoneNumberKey.Callback:
					return "Callback";
				case ExPhoneNumberKey.CarPhone:
					return "CarPhone";
				case ExPhoneNumberKey.CompanyMainPhone:
					return "CompanyMainPhone";
				case ExPhoneNumberKey.HomeFax:
					return "HomeFax";
				case ExPhoneNumberKey.HomePhone:
					return "HomePhone";
				case ExPhoneNumberKey.HomePhone2:
					return "HomePhone2";
				case ExPhoneNumberKey.Isdn:
					return "Isdn";
				case ExPhoneNumberKey.MobilePhone:
					return "MobilePhone";
				case ExPhoneNumberKey.OtherFax:
					return "OtherFax";
				case ExPhoneNumberKey.OtherTelephone:
					return "OtherTelephone";
				case ExPhoneNumberKey.Pager:
					return "Pager";
				case ExPhoneNumberKey.PrimaryPhone:
					return "PrimaryPhone";
				case ExPhoneNumberKey.RadioPhone:
					return "RadioPhone";
				case ExPhoneNumberKey.Telex:
					return "Telex";
				case ExPhoneNumberKey.TtyTddPhone:
					return "TtyTddPhone";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}
	}

	internal class ExContactSourceConverter
	{
		/// <summary>
		/// Has only two cases, so any other value of ExContactSource throws here, whether or not
		/// the enum names it.
		/// </summary>
		public static void Write(XmlWriter writer, ExContactSource value)
		{
			switch (value)
			{
				case ExContactSource.ActiveDirectory:
					writer.WriteValue("ActiveDirectory");
					return;
				case ExContactSource.Store:
					writer.WriteValue("Store");
					return;
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}

		/// <summary>
		/// Kept in step with Write, so text built from ToText equals what Write puts into the XML
		/// for the same value.
		/// </summary>
		public static String ToText(ExContactSource value)
		{
			switch (value)
			{
				case ExContactSource.ActiveDirectory:
					return "ActiveDirectory";
				case ExContactSource.Store:
					return "Store";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}
	}

	internal class ExImAddressKeyConverter
	{
		/// <summary>
		/// Three keys numbered 1 to 3 in their literals. As with the email keys, the digit comes
		/// from the literal and not from arithmetic on the enum value.
		/// </summary>
		public static void Write(XmlWriter writer, ExImAddressKey value)
		{
			switch (value)
			{
				case ExImAddressKey.ImAddress1:
					writer.WriteValue("ImAddress1");
					return;
				case ExImAddressKey.ImAddress2:
					writer.WriteValue("ImAddress2");
					return;
				case ExImAddressKey.ImAddress3:
					writer.WriteValue("ImAddress3");
					return;
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}

		/// <summary>
		/// Returns the literal Write would emit; an unlisted value throws instead of producing
		/// text.
		/// </summary>
		public static String ToText(ExImAddressKey value)
		{
			switch (value)
			{
				case ExImAddressKey.ImAddress1:
					return "ImAddress1";
				case ExImAddressKey.ImAddress2:
					return "ImAddress2";
				case ExImAddressKey.ImAddress3:
					return "ImAddress3";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}
	}

	internal class ExFileAsConverter
	{
		/// <summary>
		/// Eighteen ordering choices, including both None and Empty as distinct members with
		/// distinct literals. Neither one means "write nothing": each emits its own word.
		/// </summary>
		public static void Write(XmlWriter writer, ExFileAs value)
		{
			switch (value)
			{
				case ExFileAs.None:
					writer.WriteValue("None");
					return;
				// Words like Comma and Space are part of the literal only. Nothing here inserts an
				// actual comma or space, so LastCommaFirst is written as the single token
				// "LastCommaFirst".
				case ExFileAs.LastCommaFirst:
					writer.WriteValue("LastCommaFirst");
					return;
				case ExFileAs.FirstSpaceLast:
					writer.WriteValue("FirstSpaceLast");
					return;
				case ExFileAs.Company:
					writer.WriteValue("Company");
					return;
				case ExFileAs.LastCommaFirstCompany:
					writer.WriteValue("LastCommaFirstCompany");
					return;
				case ExFileAs.CompanyLastFirst:
					writer.WriteValue("CompanyLastFirst");
					return;
				case ExFileAs.LastFirst:
					writer.WriteValue("LastFirst");
					return;
				case ExFileAs.LastFirstCompany:
					writer.WriteValue("LastFirstCompany");
					return;
				case ExFileAs.CompanyLastCommaFirst:
					writer.WriteValue("CompanyLastCommaFirst");
					return;
				case ExFileAs.LastFirstSuffix:
					writer.WriteValue("LastFirstSuffix");
					return;
				case ExFileAs.LastSpaceFirstCompany:
					writer.WriteValue("LastSpaceFirstCompany");
					return;
				case ExFileAs.CompanyLastSpaceFirst:
					writer.WriteValue("CompanyLastSpaceFirst");
					return;
				case ExFileAs.LastSpaceFirst:
					writer.WriteValue("LastSpaceFirst");
					return;
				case ExFileAs.DisplayName:
					writer.WriteValue("DisplayName");
					return;
				case ExFileAs.FirstName:
					writer.WriteValue("FirstName");
					return;
				case ExFileAs.LastFirstMiddleSuffix:
					writer.WriteValue("LastFirstMiddleSuffix");
					return;
				case ExFileAs.LastName:
					writer.WriteValue("LastName");
					return;
				// Empty writes the five-letter word "Empty", not an empty string, so this case
				// always leaves the node with content.
				case ExFileAs.Empty:
					writer.WriteValue("Empty");
					return;
				default:
					// The switch compares exact values and does not test flags, so OR-combined or
					// out-of-range values all throw here.
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}

		/// <summary>
		/// Mirrors Write's eighteen cases and literals one for one.
		/// </summary>
		public static String ToText(ExFileAs value)
		{
			switch (value)
			{
				case ExFileAs.None:
					return "None";
				case ExFileAs.LastCommaFirst:
					return "LastCommaFirst";
				case ExFileAs.FirstSpaceLast:
					return "FirstSpaceLast";
				case ExFileAs.Company:
					return "Company";
				case ExFileAs.LastCommaFirstCompany:
					return "LastCommaFirstCompany";
				case ExFileAs.CompanyLastFirst:
					return "CompanyLastFirst";
				case ExFileAs.LastFirst:
					return "LastFirst";
				case ExFileAs.LastFirstCompany:
					return "LastFirstCompany";
				case ExFileAs.CompanyLastCommaFirst:
					return "CompanyLastCommaFirst";
				case ExFileAs.LastFirstSuffix:
					return "LastFirstSuffix";
				case ExFileAs.LastSpaceFirstCompany:
					return "LastSpaceFirstCompany";
				case ExFileAs.CompanyLastSpaceFirst:
					return "CompanyLastSpaceFirst";
				case ExFileAs.LastSpaceFirst:
					return "LastSpaceFirst";
				case ExFileAs.DisplayName:
					return "DisplayName";
				case ExFileAs.FirstName:
					return "FirstName";
				case ExFileAs.LastFirstMiddleSuffix:
					return "LastFirstMiddleSuffix";
				case ExFileAs.LastName:
					return "LastName";
				case ExFileAs.Empty:
					return "Empty";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}
	}

	internal class ExIdExposureConverter
	{
		/// <summary>
		/// Three exposure levels are written as their names; for example, ExIdExposure.Internal
		/// emits "Internal".
		/// </summary>
		public static void Write(XmlWriter writer, ExIdExposure value)
		{
			switch (value)
			{
				case ExIdExposure.Disabled:
					writer.WriteValue("Disabled");
					return;
				case ExIdExposure.Internal:
					writer.WriteValue("Internal");
					return;
				case ExIdExposure.Everyone:
					writer.WriteValue("Everyone");
					return;
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}

		/// <summary>
		/// Returns the same three literals as Write and throws for anything else.
		/// </summary>
		public static String ToText(ExIdExposure value)
		{
			switch (value)
			{
				case ExIdExposure.Disabled:
					return "Disabled";
				case ExIdExposure.Internal:
					return "Internal";
				case ExIdExposure.Everyone:
					return "Everyone";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}
	}

	internal class ExMeetingResponseStateConverter
	{
		/// <summary>
		/// Six states, including Max, which is written as the literal "Max" like any other member.
		/// No range check is applied beyond the switch itself.
		/// </summary>
		public static void Write(XmlWriter writer, ExMeetingResponseState value)
		{
			switch (value)
			{
				case ExMeetingResponseState.NoMatch:
					writer.WriteValue("NoMatch");
					return;
				case ExMeetingResponseState.OwnNew:
					writer.WriteValue("OwnNew");
					return;
				case ExMeetingResponseState.Owned:
					writer.WriteValue("Owned");
					return;
				case ExMeetingResponseState.Accepted:
					writer.WriteValue("Accepted");
					return;
				case ExMeetingResponseState.Declined:
					writer.WriteValue("Declined");
					return;
				case ExMeetingResponseState.Max:
					writer.WriteValue("Max");
					return;
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}

		/// <summary>
		/// Returns the same six literals as Write, Max included.
		/// </summary>
		public static String ToText(ExMeetingResponseState value)
		{
			switch (value)
			{
				case ExMeetingResponseState.NoMatch:
					return "NoMatch";
				case ExMeetingResponseState.OwnNew:
					return "OwnNew";
				case ExMeetingResponseState.Owned:
					return "Owned";
				case ExMeetingResponseState.Accepted:
					return "Accepted";
				case ExMeetingResponseState.Declined:
					return "Declined";
				case ExMeetingResponseState.Max:
					return "Max";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}
	}

	internal class ExMeetingRequestTypeConverter
	{
		/// <summary>
		/// Seven request kinds, starting with None, which is emitted as "None" rather than
		/// suppressed.
		/// </summary>
		public static void Write(XmlWriter writer, ExMeetingRequestType value)
		{
			switch (value)
			{
				case ExMeetingRequestType.None:
					writer.WriteValue("None");
					return;
				case ExMeetingRequestType.FullUpdate:
					writer.WriteValue("FullUpdate");
					return;
				case ExMeetingRequestType.InformationalUpdate:
					writer.WriteValue("InformationalUpdate");
					return;
				case ExMeetingRequestType.NewMeetingRequest:
					writer.WriteValue("NewMeetingRequest");
					return;
				case ExMeetingRequestType.Outdated:
					writer.WriteValue("Outdated");
					return;
				case ExMeetingRequestType.SilentUpdate:
					writer.WriteValue("SilentUpdate");
					return;
				case ExMeetingRequestType.PrincipalWantsCopy:
					writer.WriteValue("PrincipalWantsCopy");
					return;
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}

		/// <summary>
		/// Mirrors Write, so ToText(ExMeetingRequestType.SilentUpdate) returns "SilentUpdate", the
		/// same text Write emits.
		/// </summary>
		public static String ToText(ExMeetingRequestType value)
		{
			switch (value)
			{
				case ExMeetingRequestType.None:
					return "None";
				case ExMeetingRequestType.FullUpdate:
					return "FullUpdate";
				case ExMeetingRequestType.InformationalUpdate:
					return "InformationalUpdate";
				case ExMeetingRequestType.NewMeetingRequest:
					return "NewMeetingRequest";
				case ExMeetingRequestType.Outdated:
					return "Outdated";
				case ExMeetingRequestType.SilentUpdate:
					return "SilentUpdate";
				case ExMeetingRequestType.PrincipalWantsCopy:
					return "PrincipalWantsCopy";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}
	}

	internal class ExTaskStateConverter
	{
		/// <summary>
		/// Five task states, each written as a single PascalCase token with no spaces, such as
		/// "WaitingOnOthers".
		/// </summary>
		public static void Write(XmlWriter writer, ExTaskState value)
		{
			switch (value)
			{
				case ExTaskState.NotStarted:
					writer.WriteValue("NotStarted");
					return;
				case ExTaskState.InProgress:
					writer.WriteValue("InProgress");
					return;
				case ExTaskState.Completed:
					writer.WriteValue("Completed");
					return;
				case ExTaskState.WaitingOnOthers:
					writer.WriteValue("WaitingOnOthers");
					return;
				case ExTaskState.Deferred:
					writer.WriteValue("Deferred");
					return;
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}

		/// <summary>
		/// Returns the same five literals as Write; keep both lists in step when the states change.
		/// </summary>
		public static String ToText(ExTaskState value)
		{
			switch (value)
			{
				case ExTaskState.NotStarted:
					return "NotStarted";
				case ExTaskState.InProgress:
					return "InProgress";
				case ExTaskState.Completed:
					return "Completed";
				case ExTaskState.WaitingOnOthers:
					return "WaitingOnOthers";
				case ExTaskState.Deferred:
					return "Deferred";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}
	}

	internal class ExTaskImportanceConverter
	{
		/// <summary>
		/// Three importance levels. Normal is written explicitly as "Normal", so no value is
		/// treated as an implicit default that skips output.
		/// </summary>
		public static void Write(XmlWriter writer, ExTaskImportance value)
		{
			switch (value)
			{
				case ExTaskImportance.Low:
					writer.WriteValue("Low");
					return;
				case ExTaskImportance.Normal:
					writer.WriteValue("Normal");
					return;
				case ExTaskImportance.High:
					writer.WriteValue("High");
					return;
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}

		/// <summary>
		/// Returns the same three literals as Write and throws for anything else.
		/// </summary>
		public static String ToText(ExTaskImportance value)
		{
			switch (value)
			{
				case ExTaskImportance.Low:
					return "Low";
				case ExTaskImportance.Normal:
					return "Normal";
				case ExTaskImportance.High:
					return "High";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}
	}

	internal class ExReminderActionConverter
	{
		/// <summary>
		/// Three flag states. Complete emits "Complete", while the task-state converter emits
		/// "Completed", so the two literals are not interchangeable.
		/// </summary>
		public static void Write(XmlWriter writer, ExReminderAction value)
		{
			switch (value)
			{
				case ExReminderAction.NotFlagged:
					writer.WriteValue("NotFlagged");
					return;
				case ExReminderAction.Flagged:
					writer.WriteValue("Flagged");
					return;
				case ExReminderAction.Complete:
					writer.WriteValue("Complete");
					return;
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}

		/// <summary>
		/// Mirrors Write for the three flag states.
		/// </summary>
		public static String ToText(ExReminderAction value)
		{
			switch (value)
			{
				case ExReminderAction.NotFlagged:
					return "NotFlagged";
				case ExReminderAction.Flagged:
					return "Flagged";
				case ExReminderAction.Complete:
					return "Complete";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}
	}

	internal class ExTextSectionConverter
	{
		/// <summary>
		/// Four sections. The literal "Other" is also produced by the physical-address type
		/// converter, so the text alone does not show which enum it came from.
		/// </summary>
		public static void Write(XmlWriter writer, ExTextSection value)
		{
			switch (value)
			{
				case ExTextSection.LatestReply:
					writer.WriteValue("LatestReply");
					return;
				case ExTextSection.Other:
					writer.WriteValue("Other");
					return;
				case ExTextSection.Subject:
					writer.WriteValue("Subject");
					return;
				case ExTextSection.Signature:
					writer.WriteValue("Signature");
					return;
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}

		/// <summary>
		/// Returns the same four literals as Write.
		/// </summary>
		public static String ToText(ExTextSection value)
		{
			switch (value)
			{
				case ExTextSection.LatestReply:
					return "LatestReply";
				case ExTextSection.Other:
					return "Other";
				case ExTextSection.Subject:
					return "Subject";
				case ExTextSection.Signature:
					return "Signature";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}
	}

	internal class ExImportanceReasonConverter
	{
		/// <summary>
		/// Seventeen reasons, None included, each a single PascalCase token; for example,
		/// ExImportanceReason.NameOnCcLine emits "NameOnCcLine".
		/// </summary>
		public static void Write(XmlWriter writer, ExImportanceReason value)
		{
			switch (value)
			{
				case ExImportanceReason.None:
					writer.WriteValue("None");
					return;
				case ExImportanceReason.ConversationStarterIsYou:
					writer.WriteValue("ConversationStarterIsYou");
					return;
				case ExImportanceReason.OnlyRecipient:
					writer.WriteValue("OnlyRecipient");
					return;
				case ExImportanceReason.ConversationContributions:
					writer.WriteValue("ConversationContributions");
					return;
				case ExImportanceReason.MarkedImportantBySender:
					writer.WriteValue("MarkedImportantBySender");
					return;
				case ExImportanceReason.SenderIsManager:
					writer.WriteValue("SenderIsManager");
					return;
				case ExImportanceReason.SenderIsInManagementChain:
					writer.WriteValue("SenderIsInManagementChain");
					return;
				case ExImportanceReason.SenderIsDirectReport:
					writer.WriteValue("SenderIsDirectReport");
					return;
				case ExImportanceReason.ActionBasedOnSender:
					writer.WriteValue("ActionBasedOnSender");
					return;
				case ExImportanceReason.NameOnToLine:
					writer.WriteValue("NameOnToLine");
					return;
				case ExImportanceReason.NameOnCcLine:
					writer.WriteValue("NameOnCcLine");
					return;
				case ExImportanceReason.ManagerPosition:
					writer.WriteValue("ManagerPosition");
					return;
				case ExImportanceReason.ReplyToAMessageFromMe:
					writer.WriteValue("ReplyToAMessageFromMe");
					return;
				case ExImportanceReason.PreviouslyFlagged:
					writer.WriteValue("PreviouslyFlagged");
					return;
				case ExImportanceReason.ActionBasedOnRecipients:
					writer.WriteValue("ActionBasedOnRecipients");
					return;
				case ExImportanceReason.ActionBasedOnSubjectWords:
					writer.WriteValue("ActionBasedOnSubjectWords");
					return;
				case ExImportanceReason.ActionBasedOnBasedOnBodyWords:
					writer.WriteValue("ActionBasedOnBasedOnBodyWords");
					return;
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}

		/// <summary>
		/// Mirrors Write's seventeen cases. A case added to only one of the two switches would make
		/// the methods disagree for that value.
		/// </summary>
		public static String ToText(ExImportanceReason value)
		{
			switch (value)
			{
				case ExImportanceReason.None:
					return "None";
				case ExImportanceReason.ConversationStarterIsYou:
					return "ConversationStarterIsYou";
				case ExImportanceReason.OnlyRecipient:
					return "OnlyRecipient";
				case ExImportanceReason.ConversationContributions:
					return "ConversationContributions";
				case ExImportanceReason.MarkedImportantBySender:
					return "MarkedImportantBySender";
				case ExImportanceReason.SenderIsManager:
					return "SenderIsManager";
				case ExImportanceReason.SenderIsInManagementChain:
					return "SenderIsInManagementChain";
				case ExImportanceReason.SenderIsDirectReport:
					return "SenderIsDirectReport";
				case ExImportanceReason.ActionBasedOnSender:
					return "ActionBasedOnSender";
				case ExImportanceReason.NameOnToLine:
					return "NameOnToLine";
				case ExImportanceReason.NameOnCcLine:
					return "NameOnCcLine";
				case ExImportanceReason.ManagerPosition:
					return "ManagerPosition";
				case ExImportanceReason.ReplyToAMessageFromMe:
					return "ReplyToAMessageFromMe";
				case ExImportanceReason.PreviouslyFlagged:
					return "PreviouslyFlagged";
				case ExImportanceReason.ActionBasedOnRecipients:
					return "ActionBasedOnRecipients";
				case ExImportanceReason.ActionBasedOnSubjectWords:
					return "ActionBasedOnSubjectWords";
				case ExImportanceReason.ActionBasedOnBasedOnBodyWords:
					return "ActionBasedOnBasedOnBodyWords";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}
	}

	internal class ExTaskCategoryColorConverter
	{
		/// <summary>
		/// Only None has a case here, so None emits "None" and every other value of the type goes
		/// to the default branch and throws.
		/// </summary>
		public static void Write(XmlWriter writer, ExTaskCategoryColor value)
		{
			switch (value)
			{
				case ExTaskCategoryColor.None:
					writer.WriteValue("None");
					return;
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}

		/// <summary>
		/// Matches Write: None returns "None", and any other value throws.
		/// </summary>
		public static String ToText(ExTaskCategoryColor value)
		{
			switch (value)
			{
				case ExTaskCategoryColor.None:
					return "None";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] { value }));
			}
		}
	}

// restore xml comments warning
#pragma warning restore 1591
}
