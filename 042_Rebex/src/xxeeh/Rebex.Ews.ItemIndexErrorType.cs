/*
 * Turns an indexing-error token into the corresponding ncogv member. The eight accepted tokens map
 * one-to-one. Any other string, or null, raises InvalidOperationException with a message built by
 * ujacn.ovpqj.
 */
namespace xxeeh
{
    internal class fwaxq
    {
        public static ncogv vnezn(string value)
        {
            switch (value)
            {
                // "None" is an accepted token with its own member, so it parses successfully
                // rather than signalling a missing or unknown value.
                case "None":
                    return ncogv.nvzwj;
                case "GenericError":
                    return ncogv.wazrl;
                case "Timeout":
                    return ncogv.fyjvq;
                case "StaleEvent":
                    return ncogv.czkqk;
                case "MailboxOffline":
                    return ncogv.ifvxs;
                case "AttachmentLimitReached":
                    return ncogv.wpgdm;
                case "MarsWriterTruncation":
                    return ncogv.funox;
                case "DocumentParserFailure":
                    return ncogv.qvlef;
                default:
                    throw new global::System.InvalidOperationException(global::xxeeh.ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'ItemIndexErrorType'.", value));
            }
        }
    }
}
