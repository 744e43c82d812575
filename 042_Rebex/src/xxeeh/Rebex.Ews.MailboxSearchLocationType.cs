/*
 * Parses one of three search-location tokens, PrimaryOnly, ArchiveOnly or All, into the matching
 * cgqku member. Any other text, differently cased text or null throws InvalidOperationException.
 */
namespace xxeeh
{
    internal class efatb
    {
        public static cgqku xfsdi(string value)
        {
            switch (value)
            {
                case "PrimaryOnly":
                    return cgqku.yyukl;
                case "ArchiveOnly":
                    return cgqku.ckoyi;
                case "All":
                    return cgqku.oadup;
                default:
                    throw new global::System.InvalidOperationException(global::xxeeh.ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'MailboxSearchLocationType'.", value));
            }
        }
    }
}
