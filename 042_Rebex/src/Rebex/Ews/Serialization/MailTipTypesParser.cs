/*
 * Converts one mail tip name to the MailTipTypes member of the same name and throws
 * InvalidOperationException for unknown text.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class MailTipTypesParser
    {
        /// <summary>
        /// Each call matches a single name only. "All" returns MailTipTypes.All, but a combined
        /// value such as "OutOfOfficeMessage MailboxFullStatus" matches no case and throws, so any
        /// splitting has to happen before Parse is called.
        /// </summary>
        public static MailTipTypes Parse(string p0) { switch (p0) { case "All": return MailTipTypes.All; case "OutOfOfficeMessage": return MailTipTypes.OutOfOfficeMessage; case "MailboxFullStatus": return MailTipTypes.MailboxFullStatus; case "CustomMailTip": return MailTipTypes.CustomMailTip; case "ExternalMemberCount": return MailTipTypes.ExternalMemberCount; case "TotalMemberCount": return MailTipTypes.TotalMemberCount; case "MaxMessageSize": return MailTipTypes.MaxMessageSize; case "DeliveryRestriction": return MailTipTypes.DeliveryRestriction; case "ModerationStatus": return MailTipTypes.ModerationStatus; case "InvalidRecipient": return MailTipTypes.InvalidRecipient; case "Scope": return MailTipTypes.Scope; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'MailTipTypes\'.", p0)); }
    }
}
