/*
 * Shared constants: long and short option prefixes, an end-of-options marker equal to the long
 * prefix, and ordinal comparisons that ignore or match case.
 */
using System;

namespace Rebex.CmdParse
{
    internal static class ArgConstants
    {
        public const string LongPrefix = "--";
        public const string ShortPrefix = "-";
        public const string EndOfOptions = "--";
        public const StringComparison IgnoreCaseComparison = StringComparison.OrdinalIgnoreCase;
        public const StringComparison MatchCaseComparison = StringComparison.Ordinal;
    }
}
