/*
 * Parses a single MailTipTypes name, one of eleven literals from "All" to "Scope", into the member
 * of the same name. Only one name is handled per call: a string that holds two names, such as
 * "OutOfOfficeMessage Scope", matches no case and is rejected.
 */
using EwsSchema;
using System;

namespace EwsEnumParsing
{
	internal class MailTipTypesParser
	{
		public static MailTipTypes Parse(string value)
		{
			switch (value)
			{
				case "All":
					return MailTipTypes.All;
				case "OutOfOfficeMessage":
					return MailTipTypes.OutOfOfficeMessage;
				case "MailboxFullStatus":
					return MailTipTypes.MailboxFullStatus;
				case "CustomMailTip":
					return MailTipTypes.CustomMailTip;
				case "ExternalMemberCount":
					return MailTipTypes.ExternalMemberCount;
				case "TotalMemberCount":
					return MailTipTypes.TotalMemberCount;
				case "MaxMessageSize":
					return MailTipTypes.MaxMessageSize;
				case "DeliveryRestriction":
					return MailTipTypes.DeliveryRestriction;
				case "ModerationStatus":
					return MailTipTypes.ModerationStatus;
				case "InvalidRecipient":
					return MailTipTypes.InvalidRecipient;
				case "Scope":
					return MailTipTypes.Scope;
			}
			// Reached for null, empty or unlisted text; no prefix or partial match is tried.
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'MailTipTypes'.", new object[]
			{
				value
			}));
		}
	}
}
