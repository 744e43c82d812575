/*
 * Converts item index error text into an alvodor.rfwph member with one static switch of exact
 * cases.
 */
using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps an item indexing error to alvodor.rfwph. "None" is accepted as the no-error value.
    /// </summary>
    internal class ItemIndexErrorTypeParser
    {

        public static alvodor.rfwph Parse(string value)
        {
            switch (value)
            {
                // A "None" result means the text reported no error. It is a successful parse,
                // distinct from the exception thrown for unmatched text.
                case "None":
                    return alvodor.rfwph.tkvuu;
                case "GenericError":
                    return alvodor.rfwph.znwzz;
                case "Timeout":
                    return alvodor.rfwph.hevra;
                case "StaleEvent":
                    return alvodor.rfwph.zadtw;
                case "MailboxOffline":
                    return alvodor.rfwph.vtbqp;
                case "AttachmentLimitReached":
                    return alvodor.rfwph.qrhav;
                // Names are matched verbatim, so any respelling fails, including of
                // "MarsWriterTruncation".
                case "MarsWriterTruncation":
                    return alvodor.rfwph.fpidh;
                case "DocumentParserFailure":
                    return alvodor.rfwph.qowkz;
                // Null and empty input also end here.
                default:
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'ItemIndexErrorType'.", value));
            }
        }
    }
}
