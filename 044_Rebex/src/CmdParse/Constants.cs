/*
 * Holds the shared option syntax: option prefixes, the end-of-options marker, and ordinal
 * comparisons that ignore case for option names but not for values.
 */
using System;

namespace CmdParse
{
    internal static class Constants
    {
        public const string LongOptionPrefix = "--";
        public const string ShortOptionPrefix = "-";
        public const string EndOfOptions = "--";
        public const StringComparison OptionComparison = StringComparison.OrdinalIgnoreCase;
        public const StringComparison ValueComparison = StringComparison.Ordinal;
    }
}
