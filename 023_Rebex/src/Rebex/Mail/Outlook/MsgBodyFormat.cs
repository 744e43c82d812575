/*
 * Three body formats; Text is zero, so any unset field defaults to it.
 */
namespace Rebex.Mail.Outlook
{
    internal enum MsgBodyFormat
    {
        Text,
        Html,
        Rtf
    }
}
