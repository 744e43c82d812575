/*
 * Maps "PrimaryOnly", "ArchiveOnly" and "All" to MailboxSearchLocationType. The comparison is
 * exact, so "Primary" or null throws InvalidOperationException.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class MailboxSearchLocationTypeParser
    {
        public static MailboxSearchLocationType Parse(string p0) { switch (p0) { case "PrimaryOnly": return MailboxSearchLocationType.PrimaryOnly; case "ArchiveOnly": return MailboxSearchLocationType.ArchiveOnly; case "All": return MailboxSearchLocationType.All; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'MailboxSearchLocationType\'.", p0)); }
    }
}
