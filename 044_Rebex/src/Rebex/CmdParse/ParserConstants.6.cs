/*
 * Shared option prefixes, end-of-options marker and string comparison modes for command-line
 * parsing.
 */
namespace Rebex.CmdParse {
    using System;
    internal static class ParserConstants {
        public const string LongOptionPrefix = "--";
        public const string ShortOptionPrefix = "-";
        /// <summary>
        /// This has the same text as LongOptionPrefix, so the prefix text alone cannot tell the two
        /// apart.
        /// </summary>
        public const string EndOfOptionsMarker = "--";
        /// <summary>
        /// Both comparisons are ordinal and compare character codes without culture rules, so
        /// results do not change with the current culture.
        /// </summary>
        public const StringComparison IgnoreCaseComparison = StringComparison.OrdinalIgnoreCase;
        public const StringComparison ExactComparison = StringComparison.Ordinal;
    }
}
