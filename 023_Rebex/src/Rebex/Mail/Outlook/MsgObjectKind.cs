/*
 * Like MsgEntryKind, with NamedProperty and EmbeddedMessage added; None is zero.
 */
namespace Rebex.Mail.Outlook
{
    internal enum MsgObjectKind
    {
        None,
        Message,
        Attachment,
        Recipient,
        NamedProperty,
        EmbeddedMessage
    }
}
