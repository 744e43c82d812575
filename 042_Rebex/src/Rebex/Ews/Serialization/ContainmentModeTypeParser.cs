/*
 * Converts "FullString", "Prefixed", "Substring", "PrefixOnWords" or "ExactPhrase" to the
 * ContainmentModeType member of the same name. Other text, including null or an empty string,
 * throws InvalidOperationException.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class ContainmentModeTypeParser
    {
        public static ContainmentModeType Parse(string p0) { switch (p0) { case "FullString": return ContainmentModeType.FullString; case "Prefixed": return ContainmentModeType.Prefixed; case "Substring": return ContainmentModeType.Substring; case "PrefixOnWords": return ContainmentModeType.PrefixOnWords; case "ExactPhrase": return ContainmentModeType.ExactPhrase; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'ContainmentModeType\'.", p0)); }
    }
}
