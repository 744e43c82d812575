/*
 * Reads a configuration file into a dictionary, one entry per line, splitting each line at the
 * first separator. Blank lines and lines starting with a fixed prefix are dropped, and lines with
 * no separator or an empty key are logged and skipped. A missing file is logged and thrown as a
 * FileNotFoundException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Serilog;

namespace DorviFen;

public static class LoaderResourceParser
{
    /// <summary>
    /// Parse the lines "key separator value" of the file into a dictionary
    /// </summary>
    public static IDictionary<string, string> ReadAllConfigLines(string logfilePath)
    {
        // The path is made full before the existence check, so relative paths are resolved by
        // GlobalTestPath.
        logfilePath = GlobalTestPath.GetFullPath(logfilePath);

        if (!File.Exists(logfilePath))
        {
            throw ExceptionHelper.LogAndReturn<FileNotFoundException>(new FileNotFoundException(global::m.ae(27592)/*"Config file doesn't exists"*/), global::m.ae(27561), logfilePath, global::m.ae(27427));
        }

        // ToDictionary throws on a duplicate key, so a key that repeats in the file makes the
        // whole read fail.
        var fileTable = File.ReadAllLines(logfilePath)
            .Select(ParseLine)
            .Where(i => i.Item1 != null)
            .ToDictionary(i => i.Item1!, i => i.Item2!);

        return fileTable;
    }

    private static (string?, string?) ParseLine(string i)
    {
        if (i is null) throw new ArgumentNullException(global::m.ae(27447));
        var trim = i.Trim();

        if (trim == "") return (null, null);

        if (trim.StartsWith(global::m.ae(27440))) return (null, null);

        var offset = trim.IndexOf(global::m.ae(27454), System.StringComparison.InvariantCulture);
        // offset <= 0 covers both a missing separator and a separator in first position, which
        // would give an empty key.
        if (offset <= 0) { Log.Error(global::m.ae(27452)/*"Skipping configuration line '{configLine}'"*/, trim); return (null, null); }

        // The value starts one character past the separator's index and keeps any later
        // separators; spaces next to the separator are not trimmed.
        return (trim.Substring(0, offset), trim.Substring(offset + 1));
    }
}
