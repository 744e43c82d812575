/*
 * Entry categories; None is zero and is the default for unset fields.
 */
namespace Rebex.Mail.Outlook
{
    internal enum MsgEntryKind
    {
        None,
        Message,
        Attachment,
        Recipient
    }
}
