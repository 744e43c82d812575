/*
 * Turns an icon-index text value into the matching IconIndexType member through a single switch
 * over thirty-six exact labels, and throws InvalidOperationException when none of them matches.
 * Each label returns at once, so the order of the cases has no effect on the result.
 */
using System;

namespace Rebex.Ews.Parsers
{
	internal class IconIndexTypeParser
	{
		public static IconIndexType Parse(string p0)
		{
			// A C# string switch compares ordinally, so the casing must match exactly: "mailread"
			// or "MailRead " falls through to the throw. A null p0 matches no case label, so it
			// also falls through to the throw.
			switch (p0)
			{
				case "Default":
					return IconIndexType.Default;
				case "PostItem":
					return IconIndexType.PostItem;
				case "MailRead":
					return IconIndexType.MailRead;
				case "MailUnread":
					return IconIndexType.MailUnread;
				case "MailReplied":
					return IconIndexType.MailReplied;
				case "MailForwarded":
					return IconIndexType.MailForwarded;
				case "MailEncrypted":
					return IconIndexType.MailEncrypted;
				// Combined states such as "MailSmimeSignedReplied" are labels of their own and are
				// not built from "MailSmimeSigned" plus "MailReplied", so each combination needs
				// its own case.
				case "MailSmimeSigned":
					return IconIndexType.MailSmimeSigned;
				case "MailEncryptedReplied":
					return IconIndexType.MailEncryptedReplied;
				case "MailSmimeSignedReplied":
					return IconIndexType.MailSmimeSignedReplied;
				case "MailEncryptedForwarded":
					return IconIndexType.MailEncryptedForwarded;
				case "MailSmimeSignedForwarded":
					return IconIndexType.MailSmimeSignedForwarded;
				case "MailEncryptedRead":
					return IconIndexType.MailEncryptedRead;
				case "MailSmimeSignedRead":
					return IconIndexType.MailSmimeSignedRead;
				case "MailIrm":
					return IconIndexType.MailIrm;
				case "MailIrmForwarded":
					return IconIndexType.MailIrmForwarded;
				case "MailIrmReplied":
					return IconIndexType.MailIrmReplied;
				case "SmsSubmitted":
					return IconIndexType.SmsSubmitted;
				case "SmsRoutedToDeliveryPoint":
					return IconIndexType.SmsRoutedToDeliveryPoint;
				case "SmsRoutedToExternalMessagingSystem":
					return IconIndexType.SmsRoutedToExternalMessagingSystem;
				case "SmsDelivered":
					return IconIndexType.SmsDelivered;
				case "OutlookDefaultForContacts":
					return IconIndexType.OutlookDefaultForContacts;
				case "AppointmentItem":
					return IconIndexType.AppointmentItem;
				case "AppointmentRecur":
					return IconIndexType.AppointmentRecur;
				case "AppointmentMeet":
					return IconIndexType.AppointmentMeet;
				case "AppointmentMeetRecur":
					return IconIndexType.AppointmentMeetRecur;
				case "AppointmentMeetNY":
					return IconIndexType.AppointmentMeetNY;
				case "AppointmentMeetYes":
					return IconIndexType.AppointmentMeetYes;
				case "AppointmentMeetNo":
					return IconIndexType.AppointmentMeetNo;
				case "AppointmentMeetMaybe":
					return IconIndexType.AppointmentMeetMaybe;
				case "AppointmentMeetCancel":
					return IconIndexType.AppointmentMeetCancel;
				case "AppointmentMeetInfo":
					return IconIndexType.AppointmentMeetInfo;
				case "TaskItem":
					return IconIndexType.TaskItem;
				case "TaskRecur":
					return IconIndexType.TaskRecur;
				case "TaskOwned":
					return IconIndexType.TaskOwned;
				case "TaskDelegated":
					return IconIndexType.TaskDelegated;
			}
			// If a member is added to IconIndexType without a matching case here, its text value
			// throws instead of parsing.
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'IconIndexType'.", p0));
		}
	}
}
