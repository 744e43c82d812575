/*
 * Declares numeric identifiers for the message and attachment properties of MAPI, and the entry
 * kinds, storage or stream, used when reading an MSG file.
 */
namespace Rebex.Mail.Msg
{
    internal enum MapiPropertyId
    {
        TransportMessageHeaders = 125,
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
    
    internal enum MsgEntryKind
    {
        /// <summary>
        /// None is the zero value, so an uninitialized MsgEntryKind field or array element reads as
        /// None.
        /// </summary>
        None = 0,
        Storage = 1,
        Stream = 2,
    }
}
