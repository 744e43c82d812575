/*
 * Shared constants for command-line parsing: the option prefixes, the end-of-options marker, and
 * ordinal string comparisons for case-insensitive or exact matching.
 */
using System;

namespace Rebex.CmdParse {
    internal static class ParserConstants {
        public const string LongOptionPrefix = "--";
        public const string ShortOptionPrefix = "-";
        /// <summary>
        /// This holds the same text as LongOptionPrefix.
        /// </summary>
        public const string EndOfOptions = "--";
        public const StringComparison IgnoreCaseComparison = StringComparison.OrdinalIgnoreCase;
        public const StringComparison CaseSensitiveComparison = StringComparison.Ordinal;
    }
}
