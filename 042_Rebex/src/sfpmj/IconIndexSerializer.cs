/*
 * Translates each ssztx member into one fixed XML token from a set of mail, SMS, appointment and
 * task names. Write emits the token as text through an XmlWriter that the caller has already
 * positioned inside an element or attribute. ToXmlString returns the same token where a plain
 * string is needed. Both switches list the members in the same order with the same strings, so any
 * change has to be made in both or the streamed and string forms will disagree.
 */
using System;
using System.Xml;

namespace sfpmj
{
	internal class IconIndexSerializer
	{
		public static void Write(XmlWriter xmlWriter, ssztx value)
		{
			switch (value) {
			// Default and PostItem stand alone; the mail block that follows has a base set of
			// Read, Unread, Replied and Forwarded tokens.
			case ssztx.qdymx:
				xmlWriter.WriteValue("Default");
				break;
			case ssztx.yetqh:
				xmlWriter.WriteValue("PostItem");
				break;
			case ssztx.pbvtk:
				xmlWriter.WriteValue("MailRead");
				break;
			case ssztx.fzptz:
				xmlWriter.WriteValue("MailUnread");
				break;
			case ssztx.htbcd:
				xmlWriter.WriteValue("MailReplied");
				break;
			case ssztx.rquzy:
				xmlWriter.WriteValue("MailForwarded");
				break;
			// The Encrypted and SmimeSigned tokens alternate: the two bare forms first, then each
			// with Replied, then Forwarded, then Read, giving eight strings in all.
			case ssztx.qyrcx:
				xmlWriter.WriteValue("MailEncrypted");
				break;
			case ssztx.ortbp:
				xmlWriter.WriteValue("MailSmimeSigned");
				break;
			case ssztx.rcfpq:
				xmlWriter.WriteValue("MailEncryptedReplied");
				break;
			case ssztx.mxomj:
				xmlWriter.WriteValue("MailSmimeSignedReplied");
				break;
			case ssztx.rzmsx:
				xmlWriter.WriteValue("MailEncryptedForwarded");
				break;
			case ssztx.irkzb:
				xmlWriter.WriteValue("MailSmimeSignedForwarded");
				break;
			case ssztx.fjqbl:
				xmlWriter.WriteValue("MailEncryptedRead");
				break;
			case ssztx.ycwsg:
				xmlWriter.WriteValue("MailSmimeSignedRead");
				break;
			// MailIrm has only Forwarded and Replied variants; no ssztx member maps to a MailIrm
			// token with Read or Unread.
			case ssztx.diope:
				xmlWriter.WriteValue("MailIrm");
				break;
			case ssztx.mrnto:
				xmlWriter.WriteValue("MailIrmForwarded");
				break;
			case ssztx.ijcsm:
				xmlWriter.WriteValue("MailIrmReplied");
				break;
			// The four Sms tokens are spelled with Sms in mixed case, unlike the capitalised SMS
			// in RuleFieldSerializer; strings are written exactly as they appear here.
			case ssztx.rajqg:
				xmlWriter.WriteValue("SmsSubmitted");
				break;
			case ssztx.ifdkq:
				xmlWriter.WriteValue("SmsRoutedToDeliveryPoint");
				break;
			case ssztx.myonw:
				xmlWriter.WriteValue("SmsRoutedToExternalMessagingSystem");
				break;
			case ssztx.nyjio:
				xmlWriter.WriteValue("SmsDelivered");
				break;
			case ssztx.qtbod:
				xmlWriter.WriteValue("OutlookDefaultForContacts");
				break;
			case ssztx.edcqd:
				xmlWriter.WriteValue("AppointmentItem");
				break;
			case ssztx.oiukj:
				xmlWriter.WriteValue("AppointmentRecur");
				break;
			// AppointmentMeet is followed by seven AppointmentMeet tokens with a suffix (Recur,
			// NY, Yes, No, Maybe, Cancel, Info), each emitted verbatim.
			case ssztx.myjdw:
				xmlWriter.WriteValue("AppointmentMeet");
				break;
			case ssztx.abgzz:
				xmlWriter.WriteValue("AppointmentMeetRecur");
				break;
			case ssztx.lqjfw:
				xmlWriter.WriteValue("AppointmentMeetNY");
				break;
			case ssztx.zormf:
				xmlWriter.WriteValue("AppointmentMeetYes");
				break;
			case ssztx.kdhwa:
				xmlWriter.WriteValue("AppointmentMeetNo");
				break;
			case ssztx.eeqsg:
				xmlWriter.WriteValue("AppointmentMeetMaybe");
				break;
			case ssztx.lvfsd:
				xmlWriter.WriteValue("AppointmentMeetCancel");
				break;
			case ssztx.ogwmj:
				xmlWriter.WriteValue("AppointmentMeetInfo");
				break;
			// The four Task tokens are the last listed members before the default branch.
			case ssztx.setjn:
				xmlWriter.WriteValue("TaskItem");
				break;
			case ssztx.sbzra:
				xmlWriter.WriteValue("TaskRecur");
				break;
			case ssztx.rrumk:
				xmlWriter.WriteValue("TaskOwned");
				break;
			case ssztx.blmjr:
				xmlWriter.WriteValue("TaskDelegated");
				break;
			// Any other value, such as an integer cast to ssztx, throws
			// ArgumentOutOfRangeException for the parameter value, passing the offending value and
			// the message template to njxjd.gdgwo; nothing has been written at that point.
			default:
				throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] {
					value
				}));
			}
		}

		/// <summary>
		/// Returns the token Write would stream for the same member, for example ssztx.pbvtk yields
		/// MailRead from both methods.
		/// </summary>
		public static string ToXmlString(ssztx value)
		{
			switch (value) {
			case ssztx.qdymx:
				return "Default";
			case ssztx.yetqh:
				return "PostItem";
			case ssztx.pbvtk:
				return "MailRead";
			case ssztx.fzptz:
				return "MailUnread";
			case ssztx.htbcd:
				return "MailReplied";
			case ssztx.rquzy:
				return "MailForwarded";
			case ssztx.qyrcx:
				return "MailEncrypted";
			case ssztx.ortbp:
				return "MailSmimeSigned";
			case ssztx.rcfpq:
				return "MailEncryptedReplied";
			case ssztx.mxomj:
				return "MailSmimeSignedReplied";
			case ssztx.rzmsx:
				return "MailEncryptedForwarded";
			case ssztx.irkzb:
				return "MailSmimeSignedForwarded";
			case ssztx.fjqbl:
				return "MailEncryptedRead";
			case ssztx.ycwsg:
				return "MailSmimeSignedRead";
			case ssztx.diope:
				return "MailIrm";
			case ssztx.mrnto:
				return "MailIrmForwarded";
			case ssztx.ijcsm:
				return "MailIrmReplied";
			case ssztx.rajqg:
				return "SmsSubmitted";
			case ssztx.ifdkq:
				return "SmsRoutedToDeliveryPoint";
			case ssztx.myonw:
				return "SmsRoutedToExternalMessagingSystem";
			case ssztx.nyjio:
				return "SmsDelivered";
			case ssztx.qtbod:
				return "OutlookDefaultForContacts";
			case ssztx.edcqd:
				return "AppointmentItem";
			case ssztx.oiukj:
				return "AppointmentRecur";
			case ssztx.myjdw:
				return "AppointmentMeet";
			case ssztx.abgzz:
				return "AppointmentMeetRecur";
			case ssztx.lqjfw:
				return "AppointmentMeetNY";
			case ssztx.zormf:
				return "AppointmentMeetYes";
			case ssztx.kdhwa:
				return "AppointmentMeetNo";
			case ssztx.eeqsg:
				return "AppointmentMeetMaybe";
			case ssztx.lvfsd:
				return "AppointmentMeetCancel";
			case ssztx.ogwmj:
				return "AppointmentMeetInfo";
			case ssztx.setjn:
				return "TaskItem";
			case ssztx.sbzra:
				return "TaskRecur";
			case ssztx.rrumk:
				return "TaskOwned";
			case ssztx.blmjr:
				return "TaskDelegated";
			// Mirrors the default branch in Write, so both methods reject exactly the same inputs.
			default:
				throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] {
					value
				}));
			}
		}
	}
}
