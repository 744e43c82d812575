/*
 * Converts IconIndex values into XML tokens spelled like their members, covering 36 cases. Write
 * emits the token through XmlWriter.WriteValue and throws ArgumentOutOfRangeException for any
 * unmapped value. ToValueString(value) delegates to the two-argument overload with throwIfUnknown
 * set to true, so it rejects the same values as Write. Passing false instead turns every unmapped
 * value into the token "Default". Write and the two-argument overload list the same cases, so a
 * member added to one switch must also be added to the other.
 */
using System;

using System.Xml;



namespace Ews.Infrastructure
{
	internal class IconIndexConverter
	{
		/// <summary>
		/// Has no lenient mode: unlike ToValueString(value, false), this method throws for an
		/// unmapped icon, and it does so before the writer is used.
		/// </summary>
		public static void Write(XmlWriter writer, IconIndex value)
		{
			IconIndex icon = value;
			switch (icon)
			{
			// Each case writes exactly one token equal to the member name. For example,
			// IconIndex.MailSmimeSignedReplied writes "MailSmimeSignedReplied".
			case IconIndex.Default:
				writer.WriteValue("Default");
				break;
			case IconIndex.PostItem:
				writer.WriteValue("PostItem");
				break;
			case IconIndex.MailRead:
				writer.WriteValue("MailRead");
				break;
			case IconIndex.MailUnread:
				writer.WriteValue("MailUnread");
				break;
			case IconIndex.MailReplied:
				writer.WriteValue("MailReplied");
				break;
			case IconIndex.MailForwarded:
				writer.WriteValue("MailForwarded");
				break;
			case IconIndex.MailEncrypted:
				writer.WriteValue("MailEncrypted");
				break;
			case IconIndex.MailSmimeSigned:
				writer.WriteValue("MailSmimeSigned");
				break;
			case IconIndex.MailEncryptedReplied:
				writer.WriteValue("MailEncryptedReplied");
				break;
			case IconIndex.MailSmimeSignedReplied:
				writer.WriteValue("MailSmimeSignedReplied");
				break;
			case IconIndex.MailEncryptedForwarded:
				writer.WriteValue("MailEncryptedForwarded");
				break;
			case IconIndex.MailSmimeSignedForwarded:
				writer.WriteValue("MailSmimeSignedForwarded");
				break;
			case IconIndex.MailEncryptedRead:
				writer.WriteValue("MailEncryptedRead");
				break;
			case IconIndex.MailSmimeSignedRead:
				writer.WriteValue("MailSmimeSignedRead");
				break;
			case IconIndex.MailIrm:
				writer.WriteValue("MailIrm");
				break;
			case IconIndex.MailIrmForwarded:
				writer.WriteValue("MailIrmForwarded");
				break;
			case IconIndex.MailIrmReplied:
				writer.WriteValue("MailIrmReplied");
				break;
			case IconIndex.SmsSubmitted:
				writer.WriteValue("SmsSubmitted");
				break;
			case IconIndex.SmsRoutedToDeliveryPoint:
				writer.WriteValue("SmsRoutedToDeliveryPoint");
				break;
			case IconIndex.SmsRoutedToExternalMessagingSystem:
				writer.WriteValue("SmsRoutedToExternalMessagingSystem");
				break;
			case IconIndex.SmsDelivered:
				writer.WriteValue("SmsDelivered");
				break;
			case IconIndex.OutlookDefaultForContacts:
				writer.WriteValue("OutlookDefaultForContacts");
				break;
			case IconIndex.AppointmentItem:
				writer.WriteValue("AppointmentItem");
				break;
			case IconIndex.AppointmentRecur:
				writer.WriteValue("AppointmentRecur");
				break;
			case IconIndex.AppointmentMeet:
				writer.WriteValue("AppointmentMeet");
				break;
			case IconIndex.AppointmentMeetRecur:
				writer.WriteValue("AppointmentMeetRecur");
				break;
			case IconIndex.AppointmentMeetNY:
				writer.WriteValue("AppointmentMeetNY");
				break;
			case IconIndex.AppointmentMeetYes:
				writer.WriteValue("AppointmentMeetYes");
				break;
			case IconIndex.AppointmentMeetNo:
				writer.WriteValue("AppointmentMeetNo");
				break;
			case IconIndex.AppointmentMeetMaybe:
				writer.WriteValue("AppointmentMeetMaybe");
				break;
			case IconIndex.AppointmentMeetCancel:
				writer.WriteValue("AppointmentMeetCancel");
				break;
			case IconIndex.AppointmentMeetInfo:
				writer.WriteValue("AppointmentMeetInfo");
				break;
			case IconIndex.TaskItem:
				writer.WriteValue("TaskItem");
				break;
			case IconIndex.TaskRecur:
				writer.WriteValue("TaskRecur");
				break;
			case IconIndex.TaskOwned:
				writer.WriteValue("TaskOwned");
				break;
			case IconIndex.TaskDelegated:
				writer.WriteValue("TaskDelegated");
				break;
			// Any IconIndex value without a case lands here, including an integer cast to
			// IconIndex that matches no listed case.
			default:
				throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Strict form: passes true, so an unmapped icon throws instead of silently becoming
		/// "Default".
		/// </summary>
		public static string ToValueString(IconIndex value)
		{
			return IconIndexConverter.ToValueString(value, true);
		}

		/// <summary>
		/// Shares its case list with Write. throwIfUnknown affects only the default branch, so
		/// every listed member returns its own token whatever the flag is.
		/// </summary>
		public static string ToValueString(IconIndex value, bool throwIfUnknown)
		{
			IconIndex icon = value;
			string result;
			switch (icon)
			{
			// IconIndex.Default maps to "Default", which is also the fallback below. With
			// throwIfUnknown false, a "Default" result cannot tell a real Default apart from an
			// unmapped value.
			case IconIndex.Default:
				result = "Default";
				break;
			case IconIndex.PostItem:
				result = "PostItem";
				break;
			case IconIndex.MailRead:
				result = "MailRead";
				break;
			case IconIndex.MailUnread:
				result = "MailUnread";
				break;
			case IconIndex.MailReplied:
				result = "MailReplied";
				break;
			case IconIndex.MailForwarded:
				result = "MailForwarded";
				break;
			case IconIndex.MailEncrypted:
				result = "MailEncrypted";
				break;
			case IconIndex.MailSmimeSigned:
				result = "MailSmimeSigned";
				break;
			case IconIndex.MailEncryptedReplied:
				result = "MailEncryptedReplied";
				break;
			case IconIndex.MailSmimeSignedReplied:
				result = "MailSmimeSignedReplied";
				break;
			case IconIndex.MailEncryptedForwarded:
				result = "MailEncryptedForwarded";
				break;
			case IconIndex.MailSmimeSignedForwarded:
				result = "MailSmimeSignedForwarded";
				break;
			case IconIndex.MailEncryptedRead:
				result = "MailEncryptedRead";
				break;
			case IconIndex.MailSmimeSignedRead:
				result = "MailSmimeSignedRead";
				break;
			case IconIndex.MailIrm:
				result = "MailIrm";
				break;
			case IconIndex.MailIrmForwarded:
				result = "MailIrmForwarded";
				break;
			case IconIndex.MailIrmReplied:
				result = "MailIrmReplied";
				break;
			// The SMS, appointment and task cases follow the same one-to-one pattern. The token
			// keeps the member's exact casing, for example "AppointmentMeetNY" with both capitals.
			case IconIndex.SmsSubmitted:
				result = "SmsSubmitted";
				break;
			case IconIndex.SmsRoutedToDeliveryPoint:
				result = "SmsRoutedToDeliveryPoint";
				break;
			case IconIndex.SmsRoutedToExternalMessagingSystem:
				result = "SmsRoutedToExternalMessagingSystem";
				break;
			case IconIndex.SmsDelivered:
				result = "SmsDelivered";
				break;
			case IconIndex.OutlookDefaultForContacts:
				result = "OutlookDefaultForContacts";
				break;
			case IconIndex.AppointmentItem:
				result = "AppointmentItem";
				break;
			case IconIndex.AppointmentRecur:
				result = "AppointmentRecur";
				break;
			case IconIndex.AppointmentMeet:
				result = "AppointmentMeet";
				break;
			case IconIndex.AppointmentMeetRecur:
				result = "AppointmentMeetRecur";
				break;
			case IconIndex.AppointmentMeetNY:
				result = "AppointmentMeetNY";
				break;
			case IconIndex.AppointmentMeetYes:
				result = "AppointmentMeetYes";
				break;
			case IconIndex.AppointmentMeetNo:
				result = "AppointmentMeetNo";
				break;
			case IconIndex.AppointmentMeetMaybe:
				result = "AppointmentMeetMaybe";
				break;
			case IconIndex.AppointmentMeetCancel:
				result = "AppointmentMeetCancel";
				break;
			case IconIndex.AppointmentMeetInfo:
				result = "AppointmentMeetInfo";
				break;
			case IconIndex.TaskItem:
				result = "TaskItem";
				break;
			case IconIndex.TaskRecur:
				result = "TaskRecur";
				break;
			case IconIndex.TaskOwned:
				result = "TaskOwned";
				break;
			case IconIndex.TaskDelegated:
				result = "TaskDelegated";
				break;
			// This is the only place the flag matters: true throws ArgumentOutOfRangeException for
			// the parameter "value", and false falls through to the fallback token.
			default:
				if (throwIfUnknown)
				{
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
				}
				// Lenient fallback. For example, an unlisted value with throwIfUnknown false
				// returns "Default" instead of throwing.
				result = "Default";
				break;
			}
			return result;
		}
	}
}
