/*
 * Returns OofState.Disabled, Enabled or Scheduled for the matching exact string. Any other value
 * throws InvalidOperationException.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class OofStateParser
    {
        public static OofState Parse(string p0) { switch (p0) { case "Disabled": return OofState.Disabled; case "Enabled": return OofState.Enabled; case "Scheduled": return OofState.Scheduled; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'OofState\'.", p0)); }
    }
}
