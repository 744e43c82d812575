using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace Rebex.SftpServer.Config;

/// <summary>
/// Provides a way to parse a path containing Yaml-style keys;
/// </summary>
public class RestPath : Dictionary<string, string>
{
    /// <summary>
    /// The YAML parser reports the bare value before the first ';' under this empty key, and a
    /// stored option may never use it.
    /// </summary>
    private const string NullKey = "";

    /// <summary>
    /// The path component of the <see cref="RestPath"/>.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly string path;


    public RestPath(
        string path,
        IEnumerable<KeyValuePair<string, string>> args) : base(StringComparer.OrdinalIgnoreCase)
    {
        // Keys are compared without regard to case, so "Password" and "password" count as the same
        // option, and a repeat causes Add to throw.
        this.path = path ?? throw new ArgumentNullException(nameof(path));

        foreach (var (key, value) in args)
        {
            // ysaml allows null key for some reason, prevent that
            if (key == NullKey)
                throw new ArgumentException($"Cannot add an empty key in {nameof(args)}.", nameof(args));
            Add(key, value);
        }
    }

    /// <summary>
    /// Parses and validates the <paramref name="yaml"/> and returns the parsed <see cref="RestPath"/> on success.
    /// </summary>
    public static bool TryParse(
        string yaml,
        [NotNullWhen(true)] out RestPath? result
    ) {
        // The first entry must be the bare path under the empty key, and any input without it
        // fails to parse.
        if (!YamlParser.TryParse(yaml, out var parameters, true, false) ||
            parameters.Count == 0 || parameters[0].Key != NullKey)
        {
            result = null;
            return false;
        }

        try
        {
            result = new RestPath(parameters[0].Value, parameters.Skip(1).Select(t => new KeyValuePair<string, string>(t.Key, t.Value)));
        }
        catch (ArgumentException)
        {
            result = null;
            return false;
        }
        return true;
    }

    /// <summary>
    /// The path component of the <see cref="RestPath"/>.
    /// </summary>
    public string Path => path;

    /// <summary>
    /// Returns the path followed by its keys, quoted where needed.
    /// </summary>
    public override string ToString()
    {
        if (Count == 0) return Escape(Path);

        // quote yaml
        var consecutive = string.Join(';', this.Select(t => $"{t.Key}={Escape(t.Value)}"));

        // The output can be parsed again: values with a quote or ';' are quoted, and backslashes
        // and quotes inside them are escaped.
        return Escape(Path) + "; " + consecutive;
    }

    /// <summary>
    /// Expands variables in the <paramref name="path"/> unless it points to a certificate store.
    /// </summary>
    public static string ExpandRestPath(string path)
    {
        // Store entries are returned as they are, so '%' text in a store name is never replaced.
        if (path.StartsWith("cert:", StringComparison.OrdinalIgnoreCase))
            return path;

        // Replace environment variables in path
        path = Environment.ExpandEnvironmentVariables(path);

        return PathExtension.ReplaceGuidPlaceholders(path, null);
    }

    /// <summary>
    /// Expands environment and user variables in the path component and the specified values in the keys (if they exist).
    /// Does not modify the original.
    /// </summary>
    public RestPath WithKeys(params string[] readFileKeys)
    {
        // The copy keeps the same keys with unexpanded values, and only the keys listed in
        // readFileKeys are expanded next.
        RestPath cloned = new RestPath(ExpandRestPath(Path), this);
        foreach (string key in readFileKeys)
        {
            if (cloned.ContainsKey(key))
            {
                cloned[key] = ExpandRestPath(cloned[key]);
            }
        }
        return cloned;
    }

    /// <summary>
    /// Quoting only when a quote or ';' is present keeps plain Windows paths readable. Inside
    /// quotes, a\b becomes a\\b.
    /// </summary>
    internal static string Escape(string input)
        => input.Contains('\"') || input.Contains(';')
            // Quote string
            ? $"\"{input.Replace("\\", "\\\\").Replace("\"", "\\\"")}\""
            // Do nothing
            : input;
}
