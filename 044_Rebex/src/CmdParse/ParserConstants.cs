/*
 * Shared option prefixes and ordinal comparisons; LongPrefix and EndOfOptions are both "--", so a
 * bare "--" matches either.
 */
using System;

namespace CmdParse
{
    internal static class ParserConstants
    {
        public const string LongPrefix = "--";
        public const string ShortPrefix = "-";
        public const string EndOfOptions = "--";
        /// <summary>
        /// Ordinal comparisons compare raw char values, so results do not depend on the current
        /// culture.
        /// </summary>
        public const StringComparison IgnoreCaseComparison = StringComparison.OrdinalIgnoreCase;
        public const StringComparison ExactComparison = StringComparison.Ordinal;
    }
}
