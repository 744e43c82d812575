/*
 * Converts a text token into the matching jhxkk member by an exact string match. It covers 36
 * tokens: Default plus mail, SMS, contact, appointment and task names, and each token maps to
 * exactly one member. Any token it does not recognise raises an exception instead of producing a
 * fallback value. The class holds no fields, so the single static method depends only on its
 * argument.
 */
namespace xxeeh
{
    internal class edgqd
    {
        /// <summary>
        /// Callers get either a mapped member or an InvalidOperationException, never a default or
        /// partial result. A caller that wants to tolerate unknown tokens has to catch the
        /// exception itself.
        /// </summary>
        public static jhxkk xfwyt(string value)
        {
            // C# string switches compare ordinally and case-sensitively. For example, "MailRead"
            // returns jhxkk.atzli, while "mailread" or "MailRead " with a trailing space reaches
            // default. A null value matches no case and also reaches default.
            switch (value)
            {
                case "Default":
                    return jhxkk.xxyfp;
                case "PostItem":
                    return jhxkk.upxib;
                case "MailRead":
                    return jhxkk.atzli;
                case "MailUnread":
                    return jhxkk.hlcga;
                case "MailReplied":
                    return jhxkk.hzfxi;
                case "MailForwarded":
                    return jhxkk.uitfm;
                case "MailEncrypted":
                    return jhxkk.kvpsl;
                case "MailSmimeSigned":
                    return jhxkk.htvrs;
                case "MailEncryptedReplied":
                    return jhxkk.ikfcx;
                case "MailSmimeSignedReplied":
                    return jhxkk.ehvvj;
                case "MailEncryptedForwarded":
                    return jhxkk.xbslv;
                case "MailSmimeSignedForwarded":
                    return jhxkk.xxtsp;
                case "MailEncryptedRead":
                    return jhxkk.ftfkj;
                case "MailSmimeSignedRead":
                    return jhxkk.gcqjx;
                case "MailIrm":
                    return jhxkk.ehaow;
                case "MailIrmForwarded":
                    return jhxkk.ahoow;
                case "MailIrmReplied":
                    return jhxkk.oabcf;
                case "SmsSubmitted":
                    return jhxkk.zedng;
                case "SmsRoutedToDeliveryPoint":
                    return jhxkk.fbwkl;
                case "SmsRoutedToExternalMessagingSystem":
                    return jhxkk.kbpgz;
                case "SmsDelivered":
                    return jhxkk.doprx;
                case "OutlookDefaultForContacts":
                    return jhxkk.bmluc;
                case "AppointmentItem":
                    return jhxkk.nbsdw;
                case "AppointmentRecur":
                    return jhxkk.csisn;
                case "AppointmentMeet":
                    return jhxkk.rebgl;
                case "AppointmentMeetRecur":
                    return jhxkk.fjcmy;
                case "AppointmentMeetNY":
                    return jhxkk.rdgok;
                case "AppointmentMeetYes":
                    return jhxkk.blrie;
                case "AppointmentMeetNo":
                    return jhxkk.uewtt;
                case "AppointmentMeetMaybe":
                    return jhxkk.vgccq;
                case "AppointmentMeetCancel":
                    return jhxkk.zwade;
                case "AppointmentMeetInfo":
                    return jhxkk.jmqef;
                case "TaskItem":
                    return jhxkk.gszqy;
                case "TaskRecur":
                    return jhxkk.yytwr;
                case "TaskOwned":
                    return jhxkk.tuuua;
                case "TaskDelegated":
                    return jhxkk.ptqjk;
                default:
                    // Every unmatched input ends here, null included. The message text, which
                    // names IconIndexType, and the rejected value are both passed to ujacn.ovpqj,
                    // and its result becomes the exception message.
                    throw new global::System.InvalidOperationException(global::xxeeh.ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'IconIndexType'.", value));
            }
        }
    }
}
