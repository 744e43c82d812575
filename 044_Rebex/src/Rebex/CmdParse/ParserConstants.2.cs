/*
 * Shared prefixes and string comparisons; the long prefix and the options terminator are the same
 * two-dash text.
 */
using System;
namespace Rebex.CmdParse
{
    internal static class ParserConstants
    {
        public const string LongPrefix = "--";
        public const string ShortPrefix = "-";
        public const string OptionsTerminator = "--";
        /// <summary>
        /// Ordinal comparisons compare raw characters, without culture rules.
        /// </summary>
        public const StringComparison IgnoreCaseComparison = StringComparison.OrdinalIgnoreCase;
        public const StringComparison ExactComparison = StringComparison.Ordinal;
    }
}
