/*
 * Edits configuration files in place with regular expressions. Each public method builds
 * replacement text from endpoints or a data directory and rewrites the file. Handle reads the
 * whole file, requires exactly one match, and writes the substituted text back. When there are
 * zero or several matches it throws, and the file is left untouched. UpdateEnabledProtocols skips
 * that check and replaces every match. Each call reads the file fresh, so later edits to the same
 * file see earlier results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using PritemexPostInstaller;
using Rebex.SftpServer.Tool;
using Serilog;
using YamlDotNet.Serialization;

namespace Rebex.DorviFen;

public static class IISManager
{
    private static readonly Regex BindingInfoRegex = new Regex("<bindings>(?<bindings>[\r\n\t]*(<(binding\\s+?(?<binding>protocol\\s*?=\\s*?[\"']http(s)?[\"']).*?)(/)?>([\r\n\t]*))+?).*?(</bindings>)",
            RegexOptions.Multiline),

        BindingRegex = new Regex("<binding\\s+?(?<binding>protocol\\s*?=\\s*?[\"'].*?[\"'].*?)/>",
            RegexOptions.Multiline),

        BindingLogRegex = new Regex(@"\sbindingInformation:'.*?'",
        RegexOptions.Multiline),

        EnabledProtocolsRegex = new Regex(@"enabledProtocols=""[+\s\w,]*?""",
            RegexOptions.Multiline),

        YamlDataDirRegex = new Regex(@"^[ \t]*DATADIR:.*\r?\n",
            RegexOptions.Multiline);

    /// <summary>
    /// The match count is checked before anything is written, so a failed lookup never leaves a
    /// partly edited file.
    /// </summary>
    private static void Handle(string configPath, Regex regex, string? newValue)
    {
        var text = File.ReadAllText(configPath);
        var matchCount = regex.Matches(text).Count;
        switch (matchCount)
        {
            case 1:
                break;
            case 0:
                throw new InvalidOperationException("Couldn't find text in config");
            default:
                throw new InvalidOperationException("Multiple matches in config - unable to update text");
        }

        var replacement = regex.Replace(text, newValue);

        File.WriteAllText(configPath, replacement);
    }

    public static void UpdateBindings(string configPath, IReadOnlyList<EndPoint> endpoints)
    {
        while (true)
        {
            string? newBindings = string.Join(Environment.NewLine, endpoints.Select(e =>
                                        $"<binding protocol=\"http\" bindingInformation=\"*:{e.GetPort()}:{e.GetIPAddress()}\" />")) +
                                  Environment.NewLine;
            Handle(configPath, BindingInfoRegex, "<bindings>" + Environment.NewLine + newBindings + "</bindings>");
            break;
        }
    }

    /// <summary>
    /// Replaces every enabledProtocols attribute with "http" followed by the first endpoint's port,
    /// for example `enabledProtocols="http 8080"`. An empty endpoint list throws from First before
    /// the file is written.
    /// </summary>
    public static void UpdateEnabledProtocols(string configPath, IReadOnlyList<EndPoint> endpoints)
    {
        var text = File.ReadAllText(configPath);
        var replacement = EnabledProtocolsRegex.Replace(text,
            $"enabledProtocols=\"http " +
            endpoints.Select(e => $"{e.GetPort()}").First() + "\"");
        File.WriteAllText(configPath, replacement);
    }

    /// <summary>
    /// Swaps the single `bindingInformation:'...'` occurrence, together with its leading whitespace
    /// character, for one `binding -add http -p &lt;port&gt; -a &lt;address&gt;` line per endpoint.
    /// </summary>
    public static void UpdateBindingsInfo(string configPath, IReadOnlyList<EndPoint> endpoints)
    {
        while (true)
        {
            string? newBindings = string.Join(Environment.NewLine, endpoints.Select(e =>
                                        $"binding -add http -p {e.GetPort()} -a {e.GetIPAddress()}")) +
                                  Environment.NewLine;
            Handle(configPath, BindingLogRegex, newBindings);
            break;
        }
    }

    /// <summary>
    /// Rewrites the single indented DATADIR line. The pattern also consumes the line break, which
    /// the replacement restores. A DATADIR line at the very end of the file with no line break does
    /// not match, so Handle throws.
    /// </summary>
    public static void Escape(string envPath, string dataDir)
    {
        var dataDirYaml = PathExtensions.Escape(dataDir, '\\');
        var serializer = new SerializerBuilder().Build();
        var yaml = serializer.Serialize(dataDirYaml);
        Handle(envPath, YamlDataDirRegex, "  DATADIR: " + yaml + Environment.NewLine);
    }
}
