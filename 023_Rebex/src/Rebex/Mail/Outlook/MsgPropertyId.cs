/*
 * Gives message property names numeric identifiers written in decimal; no member is zero, so a
 * default value matches none of them.
 */
namespace Rebex.Mail.Outlook {
    
    internal enum MsgPropertyId {
        TransportMessageHeaders = 125,
        /// <summary>
        /// In hexadecimal, 4105 is 0x1009.
        /// </summary>
        RtfCompressed = 4105,
        BodyHtml = 4115,
        SenderName = 3098,
        SenderEmailAddress = 3103,
        DisplayBcc = 3586,
        DisplayCc = 3587,
        DisplayTo = 3588,
        NormalizedSubject = 3613,
        ObjectType = 4094,
        DisplayName = 12289,
        CreationTime = 12295,
        AttachDataBinary = 14081,
        AttachLongFilename = 14087,
        AttachMimeTag = 14094,
        AttachContentId = 14098,
    }
}
