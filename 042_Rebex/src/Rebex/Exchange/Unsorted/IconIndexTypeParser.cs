/*
 * Converts an icon name into IconIndexType through an exact-match switch over 36 strings, which
 * fall into mail, SMS, appointment and task groups by prefix. Each accepted string is identical to
 * its member name, and any other input throws.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class IconIndexTypeParser
	{
		/// <summary>
		/// Because the switch compares whole strings, names that share long prefixes are kept
		/// apart. "MailEncrypted", "MailEncryptedRead" and "MailEncryptedReplied" each return their
		/// own member, while "MailEncryptedRe" throws.
		/// </summary>
		public static IconIndexType Parse(string p0)
		{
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
				// "Smime" is written with lower-case "mime", so "MailSMIMESigned" does not match
				// and falls to the exception.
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
				// "AppointmentMeetNY" keeps its upper-case NY suffix, so "AppointmentMeetNy" is
				// rejected.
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
				// A member added to IconIndexType also needs a matching case above, or that icon
				// name raises this InvalidOperationException during parsing.
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'IconIndexType'.", p0));
			}
		}
	}
}
