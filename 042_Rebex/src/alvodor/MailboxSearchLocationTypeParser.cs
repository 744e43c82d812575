/*
 * Converts mailbox search location text into an alvodor.xlbdu member through one static switch.
 */
using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps the mailbox search scope to alvodor.xlbdu. There are three scopes.
    /// </summary>
    internal class MailboxSearchLocationTypeParser
    {

        public static alvodor.xlbdu Parse(string value)
        {
            switch (value)
            {
                case "PrimaryOnly":
                    return alvodor.xlbdu.mpswl;
                case "ArchiveOnly":
                    return alvodor.xlbdu.hggck;
                // "All" is an explicit name with no implicit default scope, so unmatched, null or
                // empty text throws below rather than widening to all.
                case "All":
                    return alvodor.xlbdu.ybmaz;
                default:
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'MailboxSearchLocationType'.", value));
            }
        }
    }
}
