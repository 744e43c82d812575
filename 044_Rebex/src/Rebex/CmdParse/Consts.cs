/*
 * Holds shared option prefixes and ordinal string comparison modes, case-sensitive and
 * case-insensitive, for command-line parsing.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Rebex.CmdParse
{
    internal static class Consts
    {
        public const string LongPrefix = "--";
        public const string ShortPrefix = "-";
        /// <summary>
        /// Has the same text as LongPrefix.
        /// </summary>
        public const string EndOfOptions = "--";
        public const StringComparison IgnoreCaseComparison = StringComparison.OrdinalIgnoreCase;
        public const StringComparison CaseSensitiveComparison = StringComparison.Ordinal;
    }
}
