/*
 * Shared option prefixes and comparison modes. The long-option prefix and the end-of-options
 * marker are both "--", and option names compare ignoring case.
 */
using System;

namespace Rebex.CmdParse
{
    internal static class ParserConstants
    {
        public const string LongOptionPrefix = "--";
        public const string ShortOptionPrefix = "-";
        public const string EndOfOptions = "--";
        public const StringComparison OptionNameComparison = StringComparison.OrdinalIgnoreCase;
        public const StringComparison ExactComparison = StringComparison.Ordinal;
    }
}
