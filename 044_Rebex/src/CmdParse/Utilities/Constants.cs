/*
 * Holds the option prefix strings and the string comparison modes used when parsing command-line
 * arguments.
 */
namespace CmdParse.Utilities;

internal static class Constants
{
    public const string LongOptionPrefix = "--";
    public const string ShortOptionPrefix = "-";
    /// <summary>
    /// Has the same text as LongOptionPrefix, so a bare "--" matches both.
    /// </summary>
    public const string EndOfOptions = "--";

    public const System.StringComparison IgnoreCaseComparison = System.StringComparison.OrdinalIgnoreCase;
    public const System.StringComparison CaseSensitiveComparison = System.StringComparison.Ordinal;
}
