/*
 * Holds a path plus named arguments parsed from one value, and can turn them back into text.
 * TryParse needs the first parsed item to have an empty name and takes its value as the path. The
 * remaining items become entries whose keys ignore case. WithExpandedPaths returns a copy in which
 * the path and the chosen argument values have gone through ExpandPath.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace beldadex;

public class PathWithArguments : Dictionary<string, string>
{
    /// <summary>
    /// The empty key is reserved for the path, so no argument may use it.
    /// </summary>
    private const string PathArgumentKey = "";

    private readonly string path;

    public PathWithArguments(string path, IEnumerable<KeyValuePair<string, string>> args)
        : base(StringComparer.OrdinalIgnoreCase)
    {
        this.path = path ?? throw new ArgumentNullException(ai.ay(36532));

        foreach (var arg in args)
        {
            if (arg.Key == PathArgumentKey)
            {
                throw new ArgumentException(ai.ay(43785), ai.ay(43822));
            }

            // Add throws on a duplicate key, and keys that differ only in case count as
            // duplicates.
            Add(arg.Key, arg.Value);
        }
    }

    public static bool TryParse(string argument, [NotNullWhen(true)] out PathWithArguments? result)
    {
        if (!atvdz.basbm(argument, out jwhmt parsed, true, false, false))
        {
            result = null;
            return false;
        }

        if (parsed.Count == 0 || parsed[0].qsumh != string.Empty)
        {
            result = null;
            return false;
        }

        result = new PathWithArguments(parsed[0].csebk,
            parsed.Skip(1).Select(static arg => new KeyValuePair<string, string>(arg.qsumh, arg.csebk)));
        return true;
    }

    public string Path => path;

    public override string ToString()
    {
        if (Count == 0)
        {
            return Quote(Path);
        }

        var args = string.Join(';', this.Select(static pair => pair.Key + ai.ay(43832) + Quote(pair.Value)));
        return Quote(Path) + ai.ay(43827) + args;
    }

    public static string ExpandPath(string value)
        => value.StartsWith(ai.ay(43830), StringComparison.OrdinalIgnoreCase) ? value : bbfcz.mkqou(value);

    public PathWithArguments WithExpandedPaths(params string[] keys)
    {
        var expanded = new PathWithArguments(ExpandPath(Path), this);
        foreach (var key in keys)
        {
            // Listed keys that are absent are skipped, not added.
            if (expanded.ContainsKey(key))
            {
                expanded[key] = ExpandPath(expanded[key]);
            }
        }

        return expanded;
    }

    internal static string Quote(string value)
        => value.Contains('"') || value.Contains(';')
            ? ai.ay(38962) + value.Replace(ai.ay(45078), ai.ay(45076)).Replace(ai.ay(38962), ai.ay(45075)) + ai.ay(38962)
            : value;
}
