/*
 * Holds the option prefix strings, the options terminator and two ordinal string comparison modes,
 * shared as constants.
 */
using System;

namespace Rebex.CmdParse
{
    internal static class ParserConstants
    {
        #region Constants

        public const string LongOptionPrefix = "--";
        public const string ShortOptionPrefix = "-";
        /// <summary>
        /// Same text as LongOptionPrefix, so a bare "--" token matches both by text alone.
        /// </summary>
        public const string OptionsTerminator = "--";
        /// <summary>
        /// Ordinal comparison without culture rules, ignoring case.
        /// </summary>
        public const StringComparison IgnoreCaseComparison = StringComparison.OrdinalIgnoreCase;
        public const StringComparison CaseSensitiveComparison = StringComparison.Ordinal;

        #endregion
    }
}
