/*
 * Maps each IconIndexType member to the XML text that names it through two parallel switches.
 * WriteValue puts the text into an XmlWriter at its current position, and ToXmlString returns the
 * same text as a string. In every case the text equals the member's name as written in the case
 * label. A member that exists in the enum but has no case in a switch falls to that switch's
 * default and throws, so the two lists must change together.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class IconIndexTypeSerializer
	{
		/// <summary>
		/// Writes exactly one string through XmlWriter.WriteValue and returns; it opens and closes
		/// nothing, so the caller must already be inside the element or attribute that receives the
		/// text.
		/// </summary>
		public static void WriteValue(XmlWriter writer, IconIndexType value)
		{
			switch (value)
			{
				// Cases run in the same order as in ToXmlString, from Default and PostItem through
				// the mail, Sms, appointment and task groups, which lets the two lists be compared
				// line by line.
				case IconIndexType.Default:
					writer.WriteValue("Default");
					return;
				case IconIndexType.PostItem:
					writer.WriteValue("PostItem");
					return;
				case IconIndexType.MailRead:
					writer.WriteValue("MailRead");
					return;
				case IconIndexType.MailUnread:
					writer.WriteValue("MailUnread");
					return;
				case IconIndexType.MailReplied:
					writer.WriteValue("MailReplied");
					return;
				case IconIndexType.MailForwarded:
					writer.WriteValue("MailForwarded");
					return;
				// The MailEncrypted and MailSmimeSigned variants come in pairs: the plain,
				// Replied, Forwarded and Read states are each written once for each prefix, and
				// every spelling keeps the enum's capitalization exactly.
				case IconIndexType.MailEncrypted:
					writer.WriteValue("MailEncrypted");
					return;
				case IconIndexType.MailSmimeSigned:
					writer.WriteValue("MailSmimeSigned");
					return;
				case IconIndexType.MailEncryptedReplied:
					writer.WriteValue("MailEncryptedReplied");
					return;
				case IconIndexType.MailSmimeSignedReplied:
					writer.WriteValue("MailSmimeSignedReplied");
					return;
				case IconIndexType.MailEncryptedForwarded:
					writer.WriteValue("MailEncryptedForwarded");
					return;
				case IconIndexType.MailSmimeSignedForwarded:
					writer.WriteValue("MailSmimeSignedForwarded");
					return;
				case IconIndexType.MailEncryptedRead:
					writer.WriteValue("MailEncryptedRead");
					return;
				case IconIndexType.MailSmimeSignedRead:
					writer.WriteValue("MailSmimeSignedRead");
					return;
				case IconIndexType.MailIrm:
					writer.WriteValue("MailIrm");
					return;
				case IconIndexType.MailIrmForwarded:
					writer.WriteValue("MailIrmForwarded");
					return;
				case IconIndexType.MailIrmReplied:
					writer.WriteValue("MailIrmReplied");
					return;
				case IconIndexType.SmsSubmitted:
					writer.WriteValue("SmsSubmitted");
					return;
				case IconIndexType.SmsRoutedToDeliveryPoint:
					writer.WriteValue("SmsRoutedToDeliveryPoint");
					return;
				case IconIndexType.SmsRoutedToExternalMessagingSystem:
					writer.WriteValue("SmsRoutedToExternalMessagingSystem");
					return;
				case IconIndexType.SmsDelivered:
					writer.WriteValue("SmsDelivered");
					return;
				case IconIndexType.OutlookDefaultForContacts:
					writer.WriteValue("OutlookDefaultForContacts");
					return;
				case IconIndexType.AppointmentItem:
					writer.WriteValue("AppointmentItem");
					return;
				case IconIndexType.AppointmentRecur:
					writer.WriteValue("AppointmentRecur");
					return;
				case IconIndexType.AppointmentMeet:
					writer.WriteValue("AppointmentMeet");
					return;
				case IconIndexType.AppointmentMeetRecur:
					writer.WriteValue("AppointmentMeetRecur");
					return;
				// AppointmentMeetNY is written as is, with both final capitals; XmlWriter changes
				// no case, so any change of spelling here changes the output text.
				case IconIndexType.AppointmentMeetNY:
					writer.WriteValue("AppointmentMeetNY");
					return;
				case IconIndexType.AppointmentMeetYes:
					writer.WriteValue("AppointmentMeetYes");
					return;
				case IconIndexType.AppointmentMeetNo:
					writer.WriteValue("AppointmentMeetNo");
					return;
				case IconIndexType.AppointmentMeetMaybe:
					writer.WriteValue("AppointmentMeetMaybe");
					return;
				case IconIndexType.AppointmentMeetCancel:
					writer.WriteValue("AppointmentMeetCancel");
					return;
				case IconIndexType.AppointmentMeetInfo:
					writer.WriteValue("AppointmentMeetInfo");
					return;
				case IconIndexType.TaskItem:
					writer.WriteValue("TaskItem");
					return;
				case IconIndexType.TaskRecur:
					writer.WriteValue("TaskRecur");
					return;
				case IconIndexType.TaskOwned:
					writer.WriteValue("TaskOwned");
					return;
				case IconIndexType.TaskDelegated:
					writer.WriteValue("TaskDelegated");
					return;
				// Reached by any value without a case, for example an integer cast to
				// IconIndexType; the exception names the parameter "value" and embeds the number,
				// and nothing has been written, so the writer's state is untouched.
				default:
					throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Gives the same text as WriteValue for the same member, so a value serialized either way
		/// reads identically; no writer is involved here.
		/// </summary>
		public static string ToXmlString(IconIndexType value)
		{
			switch (value)
			{
				case IconIndexType.Default:
					return "Default";
				case IconIndexType.PostItem:
					return "PostItem";
				case IconIndexType.MailRead:
					return "MailRead";
				case IconIndexType.MailUnread:
					return "MailUnread";
				case IconIndexType.MailReplied:
					return "MailReplied";
				case IconIndexType.MailForwarded:
					return "MailForwarded";
				case IconIndexType.MailEncrypted:
					return "MailEncrypted";
				case IconIndexType.MailSmimeSigned:
					return "MailSmimeSigned";
				case IconIndexType.MailEncryptedReplied:
					return "MailEncryptedReplied";
				case IconIndexType.MailSmimeSignedReplied:
					return "MailSmimeSignedReplied";
				case IconIndexType.MailEncryptedForwarded:
					return "MailEncryptedForwarded";
				case IconIndexType.MailSmimeSignedForwarded:
					return "MailSmimeSignedForwarded";
				case IconIndexType.MailEncryptedRead:
					return "MailEncryptedRead";
				case IconIndexType.MailSmimeSignedRead:
					return "MailSmimeSignedRead";
				case IconIndexType.MailIrm:
					return "MailIrm";
				case IconIndexType.MailIrmForwarded:
					return "MailIrmForwarded";
				case IconIndexType.MailIrmReplied:
					return "MailIrmReplied";
				case IconIndexType.SmsSubmitted:
					return "SmsSubmitted";
				case IconIndexType.SmsRoutedToDeliveryPoint:
					return "SmsRoutedToDeliveryPoint";
				case IconIndexType.SmsRoutedToExternalMessagingSystem:
					return "SmsRoutedToExternalMessagingSystem";
				case IconIndexType.SmsDelivered:
					return "SmsDelivered";
				// OutlookDefaultForContacts sits between the Sms and appointment groups here
				// exactly as in WriteValue, so a member inserted in one list belongs at the same
				// spot in the other.
				case IconIndexType.OutlookDefaultForContacts:
					return "OutlookDefaultForContacts";
				case IconIndexType.AppointmentItem:
					return "AppointmentItem";
				case IconIndexType.AppointmentRecur:
					return "AppointmentRecur";
				case IconIndexType.AppointmentMeet:
					return "AppointmentMeet";
				case IconIndexType.AppointmentMeetRecur:
					return "AppointmentMeetRecur";
				case IconIndexType.AppointmentMeetNY:
					return "AppointmentMeetNY";
				case IconIndexType.AppointmentMeetYes:
					return "AppointmentMeetYes";
				case IconIndexType.AppointmentMeetNo:
					return "AppointmentMeetNo";
				case IconIndexType.AppointmentMeetMaybe:
					return "AppointmentMeetMaybe";
				case IconIndexType.AppointmentMeetCancel:
					return "AppointmentMeetCancel";
				case IconIndexType.AppointmentMeetInfo:
					return "AppointmentMeetInfo";
				case IconIndexType.TaskItem:
					return "TaskItem";
				case IconIndexType.TaskRecur:
					return "TaskRecur";
				case IconIndexType.TaskOwned:
					return "TaskOwned";
				case IconIndexType.TaskDelegated:
					return "TaskDelegated";
				// Same failure as in WriteValue: an unmatched value throws
				// ArgumentOutOfRangeException rather than returning null or an empty string, so
				// callers get no fallback text.
				default:
					throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}
