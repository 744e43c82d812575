/*
 * Rewrites parts of server configuration files in place: each setter reads the whole file, runs a
 * regex over the text and writes the result back. The endpoint setters turn each EndPoint into an
 * indented XML line through FormatInterface or FormatEndpoint and join those lines into a
 * replacement block. SetVirtualFileSystemRoot builds a YAML line instead. Most setters go through
 * ReplaceSingleMatch, while SetInterfacePort replaces every port attribute it finds.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace qdhhk;

public static class ConfigFileEditor
{
    #region Constructors, private fields and general operations
    private static readonly Regex ListenEndpointsRegex = new Regex(@"listenEndpoints:$.*?^(?:\s+-\s.*?:\d+)$(\r?\n  \S)?", RegexOptions.Multiline);
    private static readonly Regex InterfacePortRegex = new Regex(@"port=""\d+", RegexOptions.Multiline);
    private static readonly Regex PortRegex = new Regex(@".*Port .+\d$", RegexOptions.Multiline);
    private static readonly Regex PublicEndpointsRegex = new Regex(@"<publicEndpoints>(.*\n?)*</publicEndpoints>\n?", RegexOptions.Multiline);
    private static readonly Regex VirtualFileSystemRegex = new Regex(@"^virtualFileSystem:.*\n?", RegexOptions.Multiline);
    #endregion

    #region Helper services
    /// <summary>
    /// Throws before writing when the pattern matches zero times or two or more times, so a failed
    /// call leaves the file as it was; only a single match is ever replaced.
    /// </summary>
    private static void ReplaceSingleMatch(string path, Regex regex, string replacement)
    {
        var text = File.ReadAllText(path);
        var count = regex.Matches(text).Count;

        var result = count switch
        {
            0 => throw new InvalidOperationException("No matches found."),
            1 => regex.Replace(text, replacement),
            _ => throw new InvalidOperationException("Multiple matches found; not supported yet.")
        };

        File.WriteAllText(path, result);
    }
    #endregion

    #region Rebex SFTP Server Configuration
    /// <summary>
    /// Each endpoint becomes one line, and every line, the last included, ends with
    /// Environment.NewLine; two endpoints yield two lines, while an empty list yields a lone line
    /// break.
    /// </summary>
    public static void SetListenEndpoints(string path, IReadOnlyList<EndPoint> endpoints)
    {
        // Generate endpoints list
        var replacement = string.Join(Environment.NewLine, endpoints.Select(FormatInterface)) + Environment.NewLine;
        ReplaceSingleMatch(path, ConfigFileEditor.ListenEndpointsRegex, replacement);
    }

    public static void SetInterfacePort(string path, IReadOnlyList<EndPoint> endpoints)
    {
        // Read entire file
        var text = File.ReadAllText(path);

        const string pattern = @"port=""\d+";
        // Only the first endpoint's value is used; First throws on an empty list, before the file
        // is written.
        var replacement = "port=\"" + endpoints.Select(endpoint => $"{nbguv.qmcsp(endpoint)}").First();

        // Unlike the other setters, this replaces every port="digits" occurrence, and a file with
        // no match is written back unchanged.
        var result = Regex.Replace(text, pattern, replacement);
        File.WriteAllText(path, result);
    }

    public static void SetPublicEndpoints(string path, IReadOnlyList<EndPoint> endpoints)
    {
        var replacement = 
            string.Join(Environment.NewLine, endpoints.Select(FormatEndpoint)) + 
            Environment.NewLine;

        ReplaceSingleMatch(path, ConfigFileEditor.PublicEndpointsRegex, replacement);
    }
    #endregion

    #region Rebex SFTP Server Configuration2 format

    public static void SetVirtualFileSystemRoot(string path, string rootPath)
    {
        var escapedPath = iftgx.nxbbe(rootPath, '\\');
        var serializer = new YamlDotNet.Serialization.SerializerBuilder().Build();
        var yaml = serializer.Serialize(escapedPath);

        // The new line replaces the existing virtualFileSystem line matched by
        // VirtualFileSystemRegex.
        var replacement = $"virtualFileSystem: {yaml}{Environment.NewLine}";
        // The regex matches only a line that starts with virtualFileSystem: and takes its line
        // break with it, so the replacement adds one back.
        ReplaceSingleMatch(path, ConfigFileEditor.VirtualFileSystemRegex, replacement);
    }
    #endregion

    #region Endpoint formatting
    internal static string FormatInterface(EndPoint endpoint)
    {
        return $"    <interface port=\"{nbguv.qmcsp(endpoint)}\" ip=\"{nbguv.ikupu(endpoint)}\" />";
    }

    internal static string FormatEndpoint(EndPoint endpoint)
    {
        return $"    <endpoint port=\"{nbguv.qmcsp(endpoint)}\" ip=\"{nbguv.ikupu(endpoint)}\" />";
    }
    #endregion
}
