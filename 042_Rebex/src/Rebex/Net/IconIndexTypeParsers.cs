/*
 * Translates an IconIndexType name into its enum member. A name-to-index dictionary of 36 entries
 * is created lazily on the first non-null call and stored in EwsHelper.IconIndexTypes, where later
 * calls find it. The looked-up index then selects the member through a switch. Text that is null,
 * absent from the map, or spelled with different case raises InvalidOperationException.
 */
using System;

namespace Rebex.Net
{
	internal class IconIndexTypeParsers
	{
		public static IconIndexType Parse(string value)
		{
			{
				var text = value;
				var key = text;

				// The ternary turns the null test on the cached map into 0 or 1, and only 0,
				// meaning no map yet, triggers construction. A null key skips this, so no work is
				// done for input that cannot match.
				if (key != null && (EwsHelper.IconIndexTypes == null
					? 0
					: 1) == 0)
				{
					// Capacity 36 equals the number of names added. Indices run from 0 to 35
					// without gaps and match the switch cases one for one. A new name needs both
					// an Add here and a case below, and reusing a name would make Add throw.
					var map = new System.Collections.Generic.Dictionary<string, int>(36);
					map.Add("Default", 0);
					map.Add("PostItem", 1);
					map.Add("MailRead", 2);
					map.Add("MailUnread", 3);
					map.Add("MailReplied", 4);
					map.Add("MailForwarded", 5);
					map.Add("MailEncrypted", 6);
					map.Add("MailSmimeSigned", 7);
					map.Add("MailEncryptedReplied", 8);
					map.Add("MailSmimeSignedReplied", 9);
					map.Add("MailEncryptedForwarded", 10);
					map.Add("MailSmimeSignedForwarded", 11);
					map.Add("MailEncryptedRead", 12);
					map.Add("MailSmimeSignedRead", 13);
					map.Add("MailIrm", 14);
					map.Add("MailIrmForwarded", 15);
					map.Add("MailIrmReplied", 16);
					map.Add("SmsSubmitted", 17);
					map.Add("SmsRoutedToDeliveryPoint", 18);
					map.Add("SmsRoutedToExternalMessagingSystem", 19);
					map.Add("SmsDelivered", 20);
					map.Add("OutlookDefaultForContacts", 21);
					map.Add("AppointmentItem", 22);
					map.Add("AppointmentRecur", 23);
					map.Add("AppointmentMeet", 24);
					map.Add("AppointmentMeetRecur", 25);
					map.Add("AppointmentMeetNY", 26);
					map.Add("AppointmentMeetYes", 27);
					map.Add("AppointmentMeetNo", 28);
					map.Add("AppointmentMeetMaybe", 29);
					map.Add("AppointmentMeetCancel", 30);
					map.Add("AppointmentMeetInfo", 31);
					map.Add("TaskItem", 32);
					map.Add("TaskRecur", 33);
					map.Add("TaskOwned", 34);
					map.Add("TaskDelegated", 35);
					// Once the finished map is stored in the shared field, later calls skip the 36
					// Add calls and go straight to the lookup.
					EwsHelper.IconIndexTypes = map;
				}

				int index;

				// Example: "MailIrm" finds index 14, and case 14 returns IconIndexType.MailIrm.
				// "mailirm" is not found because the lookup is case-sensitive.
				if (key != null && EwsHelper.IconIndexTypes.TryGetValue(key, out index))
				{
					// Each index added above has a case here. An index without one would drop out
					// of the switch, which has no default branch, and reach the throw.
					switch (index)
					{
						case 0:
							return IconIndexType.Default;
						case 1:
							return IconIndexType.PostItem;
						case 2:
							return IconIndexType.MailRead;
						case 3:
							return IconIndexType.MailUnread;
						case 4:
							return IconIndexType.MailReplied;
						case 5:
							return IconIndexType.MailForwarded;
						case 6:
							return IconIndexType.MailEncrypted;
						case 7:
							return IconIndexType.MailSmimeSigned;
						case 8:
							return IconIndexType.MailEncryptedReplied;
						case 9:
							return IconIndexType.MailSmimeSignedReplied;
						case 10:
							return IconIndexType.MailEncryptedForwarded;
						case 11:
							return IconIndexType.MailSmimeSignedForwarded;
						case 12:
							return IconIndexType.MailEncryptedRead;
						case 13:
							return IconIndexType.MailSmimeSignedRead;
						case 14:
							return IconIndexType.MailIrm;
						case 15:
							return IconIndexType.MailIrmForwarded;
						case 16:
							return IconIndexType.MailIrmReplied;
						case 17:
							return IconIndexType.SmsSubmitted;
						case 18:
							return IconIndexType.SmsRoutedToDeliveryPoint;
						case 19:
							return IconIndexType.SmsRoutedToExternalMessagingSystem;
						case 20:
							return IconIndexType.SmsDelivered;
						case 21:
							return IconIndexType.OutlookDefaultForContacts;
						case 22:
							return IconIndexType.AppointmentItem;
						case 23:
							return IconIndexType.AppointmentRecur;
						case 24:
							return IconIndexType.AppointmentMeet;
						case 25:
							return IconIndexType.AppointmentMeetRecur;
						case 26:
							return IconIndexType.AppointmentMeetNY;
						case 27:
							return IconIndexType.AppointmentMeetYes;
						case 28:
							return IconIndexType.AppointmentMeetNo;
						case 29:
							return IconIndexType.AppointmentMeetMaybe;
						case 30:
							return IconIndexType.AppointmentMeetCancel;
						case 31:
							return IconIndexType.AppointmentMeetInfo;
						case 32:
							return IconIndexType.TaskItem;
						case 33:
							return IconIndexType.TaskRecur;
						case 34:
							return IconIndexType.TaskOwned;
						case 35:
							return IconIndexType.TaskDelegated;
					}
				}
			}

			// Reached when the key is null, missing from the map, or mapped to an index the switch
			// does not handle.
			var format = "Could not parse string enum value '{0}' to enum type 'IconIndexType'.";
			var args = new object[1];
			args[0] = value;
			throw new InvalidOperationException(StringResources.ExInvariant(format, args));
		}
	}
}
