/*
 * Holds the option prefixes, the end-of-options marker and the ordinal string comparison modes
 * used by the command-line parsing code.
 */
using System;

namespace Rebex.CmdParse {
    internal static class Constants {
        public const string LongOptionPrefix = "--";

        public const string ShortOptionPrefix = "-";

        /// <summary>
        /// Has the same text as LongOptionPrefix.
        /// </summary>
        public const string EndOfOptions = "--";

        public const StringComparison IgnoreCaseComparison = StringComparison.OrdinalIgnoreCase;

        public const StringComparison ExactComparison = StringComparison.Ordinal;
    }
}
