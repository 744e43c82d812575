/*
 * Maps an icon name string to its zaamy member through one case-sensitive switch over thirty-six
 * labels. The labels cover default, post, mail, SMS, appointment and task icons. Input must match
 * a label exactly. Null, empty or differently cased text reaches the default branch, which throws
 * InvalidOperationException naming the rejected value.
 */
using System;


namespace oflwg {
	internal class IconIndexParser {
		public static zaamy Parse (string value)
		{
			// The switch runs on the local copy text, while the exception message reports value.
			string text = value;
			switch (text) {
			case "Default":
				return zaamy.ibiza;
			case "PostItem":
				return zaamy.gujgs;
			case "MailRead":
				return zaamy.tiavt;
			case "MailUnread":
				return zaamy.jywav;
			case "MailReplied":
				return zaamy.nzenp;
			case "MailForwarded":
				return zaamy.orzql;
			case "MailEncrypted":
				return zaamy.etknp;
			case "MailSmimeSigned":
				return zaamy.iakeo;
			// Combined states are their own labels: "MailEncryptedReplied" yields lhnig, which is
			// unrelated to the etknp and nzenp members returned for its parts.
			case "MailEncryptedReplied":
				return zaamy.lhnig;
			case "MailSmimeSignedReplied":
				return zaamy.lthah;
			case "MailEncryptedForwarded":
				return zaamy.mtaok;
			case "MailSmimeSignedForwarded":
				return zaamy.seikg;
			case "MailEncryptedRead":
				return zaamy.kzbjg;
			case "MailSmimeSignedRead":
				return zaamy.njmik;
			case "MailIrm":
				return zaamy.etbbm;
			case "MailIrmForwarded":
				return zaamy.vvlvg;
			case "MailIrmReplied":
				return zaamy.xoubg;
			case "SmsSubmitted":
				return zaamy.wudzk;
			case "SmsRoutedToDeliveryPoint":
				return zaamy.vnalz;
			case "SmsRoutedToExternalMessagingSystem":
				return zaamy.napzr;
			case "SmsDelivered":
				return zaamy.qxwwq;
			case "OutlookDefaultForContacts":
				return zaamy.melvi;
			case "AppointmentItem":
				return zaamy.nnfzb;
			case "AppointmentRecur":
				return zaamy.zclgu;
			case "AppointmentMeet":
				return zaamy.iytbd;
			case "AppointmentMeetRecur":
				return zaamy.foobs;
			// "AppointmentMeetNY" is matched literally, as a label distinct from the Yes and No
			// variants that follow.
			case "AppointmentMeetNY":
				return zaamy.oeohs;
			case "AppointmentMeetYes":
				return zaamy.ivvtv;
			case "AppointmentMeetNo":
				return zaamy.schsh;
			case "AppointmentMeetMaybe":
				return zaamy.qgrqf;
			case "AppointmentMeetCancel":
				return zaamy.xvqvg;
			case "AppointmentMeetInfo":
				return zaamy.beptt;
			case "TaskItem":
				return zaamy.ilhei;
			case "TaskRecur":
				return zaamy.wbncd;
			case "TaskOwned":
				return zaamy.wvdbj;
			case "TaskDelegated":
				return zaamy.pbjbm;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'IconIndexType\'.", value));
			}
		}

	}
}
