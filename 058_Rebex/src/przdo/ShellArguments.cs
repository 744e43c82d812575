using System.Linq;
using System.Text;

namespace przdo;

public static class ShellArguments {
    /// <summary>
    /// Joins values into a single comma-separated line.
    /// </summary>
    public static string ToCommandLine(params string[] arguments) {
        if (arguments.Length == 0) return string.Empty;

        // Capacity allows two extra characters per value for the surrounding quotes; inner doubled
        // quotes may still grow the buffer.
        var builder = new StringBuilder(arguments.Sum(a => a.Length) + arguments.Length * 2);
        for (var i = 0; i < arguments.Length; i++) {
            var argument = arguments[i];
            ArgumentToCommandLine(argument, builder);
            builder.Append(',');
        }

        // Drops the trailing comma added after the last value; safe because an empty array
        // returned earlier.
        builder.Length--;
        return builder.ToString();
    }

    /// <summary>
    /// Appends a value as it is, or wrapped in double quotes with inner quotes doubled when it contains a comma or a quote.
    /// </summary>
    private static void ArgumentToCommandLine(string argument, StringBuilder stringBuilder) {
        // Values without commas or quotes are written unquoted, so an empty value yields an empty
        // field.
        if (!argument.Contains(',') && !argument.Contains('"')) {
            stringBuilder.Append(argument);
            return;
        }

        stringBuilder.Append('"');
        for (var i = 0; i < argument.Length; i++) {
            var c = argument[i];
            // Each inner quote is doubled, for example a"b becomes "a""b".
            if (c == '\"') stringBuilder.Append('\"');

            stringBuilder.Append(c);
        }

        stringBuilder.Append('"');
    }
}
