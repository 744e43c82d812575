/*
 * Translates a mailbox type string into MailboxType by exact, case-sensitive matching against
 * eight spellings. Any other input throws InvalidOperationException, so callers never get a
 * default member for unrecognized text.
 */
namespace Rebex.Exchange.Internal
{
    class MailboxTypeParser
    {
        public static MailboxType Parse(string p0)
        {
            switch ( p0 )
            {
                // "Unknown" is an accepted input that returns MailboxType.Unknown. It is not the
                // fallback, because unmatched strings throw instead.
                case "Unknown":
                    return MailboxType.Unknown;
                case "OneOff":
                    return MailboxType.OneOff;
                case "Mailbox":
                    return MailboxType.Mailbox;
                case "PublicDL":
                    return MailboxType.PublicDL;
                case "PrivateDL":
                    return MailboxType.PrivateDL;
                case "Contact":
                    return MailboxType.Contact;
                case "PublicFolder":
                    return MailboxType.PublicFolder;
                case "GroupMailbox":
                    return MailboxType.GroupMailbox;
                default:
                    throw new System.InvalidOperationException( StringUtil.Format("Could not parse string enum value '{0}' to enum type 'MailboxTypeType'.", (object)p0 ) );
            }
        }
    }
}
