/*
 * Option prefixes, the end-of-options marker and ordinal string comparisons, shared as constants.
 */
using System;

namespace Rebex.CmdParse
{
    internal static class ParserConstants
    {
        public const string LongOptionPrefix = "--";
        public const string ShortOptionPrefix = "-";
        /// <summary>
        /// Has the same text as LongOptionPrefix, so the two cannot be told apart by text alone.
        /// </summary>
        public const string EndOfOptionsMarker = "--";
        public const StringComparison IgnoreCaseComparison = StringComparison.OrdinalIgnoreCase;
        public const StringComparison CaseSensitiveComparison = StringComparison.Ordinal;
    }
}
