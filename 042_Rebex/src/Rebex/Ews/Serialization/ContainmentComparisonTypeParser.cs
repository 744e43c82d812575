/*
 * Maps eight exact strings to the ContainmentComparisonType members of the same name and throws
 * InvalidOperationException for any other input.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class ContainmentComparisonTypeParser
    {
        /// <summary>
        /// Combined names must match in full and in exactly this spelling. "LooseAndIgnoreNonSpace"
        /// is accepted but "LooseAndIgnoreNonSpacingCharacters" is not, and each accepted string
        /// returns exactly one listed member.
        /// </summary>
        public static ContainmentComparisonType Parse(string p0) { switch (p0) { case "Exact": return ContainmentComparisonType.Exact; case "IgnoreCase": return ContainmentComparisonType.IgnoreCase; case "IgnoreNonSpacingCharacters": return ContainmentComparisonType.IgnoreNonSpacingCharacters; case "Loose": return ContainmentComparisonType.Loose; case "IgnoreCaseAndNonSpacingCharacters": return ContainmentComparisonType.IgnoreCaseAndNonSpacingCharacters; case "LooseAndIgnoreCase": return ContainmentComparisonType.LooseAndIgnoreCase; case "LooseAndIgnoreNonSpace": return ContainmentComparisonType.LooseAndIgnoreNonSpace; case "LooseAndIgnoreCaseAndIgnoreNonSpace": return ContainmentComparisonType.LooseAndIgnoreCaseAndIgnoreNonSpace; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'ContainmentComparisonType\'.", p0)); }
    }
}
