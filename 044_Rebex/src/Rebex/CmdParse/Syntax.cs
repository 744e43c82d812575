/*
 * Shared lexical constants for parsing: option prefixes, the end-of-options marker, and ordinal
 * string comparisons with and without case sensitivity.
 */
using System;

namespace Rebex.CmdParse;

internal static class Syntax {
    public const string LongOptionPrefix = "--";
    public const string ShortOptionPrefix = "-";
    public const string EndOfOptions = "--";
    public const StringComparison IgnoreCaseComparison =
        StringComparison.OrdinalIgnoreCase;
    public const StringComparison CaseSensitiveComparison =
        StringComparison.Ordinal;
}
