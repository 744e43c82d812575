/*
 * Rewrites parts of a YAML-like configuration file in place using regular expressions. Each public
 * patch method builds replacement list lines, from endpoints or a key path, and hands them to
 * Replace. Replace reads the whole file, requires exactly one match, substitutes it and writes the
 * file back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Rebex.SftpServer.Tool;

namespace PritemexPostInstaller;


public static class ConfigPatcher
{
    /// <summary>
    /// Matches the whole run of consecutive "  - " lines directly after a "bindings:" line; the
    /// lookbehind keeps the header out of the match, so only the entries are replaced.
    /// </summary>
    private static readonly Regex bindingsRegex = new Regex(@"^(?<=bindings:\r\n)(  - .+\r\n)+", RegexOptions.Multiline);
    /// <summary>
    /// Matches only this one exact localhost entry on port 8880, which the web administration
    /// endpoints replace.
    /// </summary>
    private static readonly Regex waBindingsRegex = new Regex(@"^  - \{ hostname: localhost, port: 8880 \}\r\n", RegexOptions.Multiline);
    private static readonly Regex keyPathRegex = new Regex(@"^(?<=keys:\r\n)(  - config/keys/\r\n)", RegexOptions.Multiline);

    private static void Replace(string filePath, Regex regex, string replacement)
    {
        string contents = File.ReadAllText(filePath);

        // Zero or several matches throw before anything is written, so the file is left untouched
        // on error.
        switch (regex.Matches(contents).Count)
        {
            case 0:
                throw new InvalidOperationException("Unable to match pattern in configuration file.");

            case > 1:
                throw new InvalidOperationException("Multiple matches found in configuration file.");
        }

        string newContents = regex.Replace(contents, replacement);

        File.WriteAllText(filePath, newContents);
    }

    public static void PatchBindings(string filePath, IReadOnlyList<EndPoint> endPoints)
    {
        string replacement = string.Join(Environment.NewLine, endPoints.Select(static ep => $"  - {{ port: {ep.GetPort()}, ipAddress: \"{ep.GetIPAddress()}\", scp: true, sftp: true }}")) + Environment.NewLine;

        Replace(filePath, bindingsRegex, replacement);
    }

    public static void PatchWABindings(string filePath, IReadOnlyList<EndPoint> endPoints)
    {
        string replacement = string.Join(Environment.NewLine, endPoints.Select(static ep => $"  - {{ port: {ep.GetPort()}, hostname: \"{ep.GetIPAddress()}\" }}")) + Environment.NewLine;

        Replace(filePath, waBindingsRegex, replacement);
    }

    public static void PatchKeyPath(string filePath, string keyPath)
    {
        // Backslashes become forward slashes, so C:\keys is written as C:/keys.
        Replace(filePath, keyPathRegex, $"  - {keyPath.Replace('\\', '/')}{Environment.NewLine}");
    }
}
