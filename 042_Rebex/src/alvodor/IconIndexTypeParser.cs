/*
 * Converts icon name text into an alvodor.blfsj member with one static switch of exact cases.
 * Nothing is trimmed or case-folded, and no near match is accepted. A caller gets a member only
 * for text equal to a label, and an InvalidOperationException for null, empty or any other text.
 */
using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps an item icon name to alvodor.blfsj. There are thirty-six names, covering mail, SMS,
    /// appointment and task icons.
    /// </summary>
    internal class IconIndexTypeParser
    {

        public static alvodor.blfsj Parse(string value)
        {
            switch (value)
            {
                // "Default" is an accepted name with its own member; unknown text is not mapped to
                // it and throws instead.
                case "Default":
                    return alvodor.blfsj.yhtla;
                case "PostItem":
                    return alvodor.blfsj.qjwxs;
                case "MailRead":
                    return alvodor.blfsj.lyfrs;
                case "MailUnread":
                    return alvodor.blfsj.ljkvr;
                case "MailReplied":
                    return alvodor.blfsj.xassg;
                case "MailForwarded":
                    return alvodor.blfsj.tohxz;
                case "MailEncrypted":
                    return alvodor.blfsj.psdvm;
                // The S/MIME names write "Smime" with only the first letter capitalised, so
                // "MailSMIMESigned" does not match.
                case "MailSmimeSigned":
                    return alvodor.blfsj.ygkjw;
                case "MailEncryptedReplied":
                    return alvodor.blfsj.cxemc;
                case "MailSmimeSignedReplied":
                    return alvodor.blfsj.bokha;
                case "MailEncryptedForwarded":
                    return alvodor.blfsj.jttwa;
                case "MailSmimeSignedForwarded":
                    return alvodor.blfsj.oozhf;
                case "MailEncryptedRead":
                    return alvodor.blfsj.eqepk;
                case "MailSmimeSignedRead":
                    return alvodor.blfsj.exgeg;
                // Only three Irm names exist (plain, forwarded and replied), so "MailIrmRead"
                // throws.
                case "MailIrm":
                    return alvodor.blfsj.edvac;
                case "MailIrmForwarded":
                    return alvodor.blfsj.ehctq;
                case "MailIrmReplied":
                    return alvodor.blfsj.mysxw;
                // The four SMS names cover submission, two routing outcomes and delivery, each
                // with its own member.
                case "SmsSubmitted":
                    return alvodor.blfsj.owheq;
                case "SmsRoutedToDeliveryPoint":
                    return alvodor.blfsj.tbjbg;
                case "SmsRoutedToExternalMessagingSystem":
                    return alvodor.blfsj.aylze;
                case "SmsDelivered":
                    return alvodor.blfsj.rwrll;
                case "OutlookDefaultForContacts":
                    return alvodor.blfsj.jmcrg;
                case "AppointmentItem":
                    return alvodor.blfsj.owhtc;
                case "AppointmentRecur":
                    return alvodor.blfsj.nlfqx;
                case "AppointmentMeet":
                    return alvodor.blfsj.aqerd;
                case "AppointmentMeetRecur":
                    return alvodor.blfsj.puisl;
                // "AppointmentMeetNY" is a name distinct from the Yes, No and Maybe cases that
                // follow it, and it maps to its own member.
                case "AppointmentMeetNY":
                    return alvodor.blfsj.nyyqk;
                case "AppointmentMeetYes":
                    return alvodor.blfsj.mnmhg;
                case "AppointmentMeetNo":
                    return alvodor.blfsj.wqqsy;
                case "AppointmentMeetMaybe":
                    return alvodor.blfsj.axnyu;
                case "AppointmentMeetCancel":
                    return alvodor.blfsj.sebsz;
                case "AppointmentMeetInfo":
                    return alvodor.blfsj.wbxih;
                // The task names end the list, so any text not matched by this point goes to the
                // default branch.
                case "TaskItem":
                    return alvodor.blfsj.gptim;
                case "TaskRecur":
                    return alvodor.blfsj.ejdss;
                case "TaskOwned":
                    return alvodor.blfsj.qrely;
                case "TaskDelegated":
                    return alvodor.blfsj.rlvzy;
                // The template and the unmatched text go to bhyyi.koaov to build the exception
                // message.
                default:
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'IconIndexType'.", value));
            }
        }
    }
}
