/*
 * Parses command-line arguments into one of the given verb option types, matching long option
 * names without regard to case, and turns the result into usable options or console output.
 * TryGetOptions shows the default man page when no verb object was produced, and shows a man page
 * when help was requested. Otherwise it prints warnings and hands back options on success, or
 * prints errors, usage and a help hint on failure. Man pages are markdown files read from the man
 * page folder and rendered to the console.
 */
using System;
using System.IO;
using Rebex.CmdParse;
using Spectre.Console;
using zalbenor;
using ManPageRenderer = Rebex.MarkMan.MarkdownRenderer;

namespace Rebex.SftpServer.Cli;
using Path = System.IO.Path;

public static class VerbParser
{
    private const string ConfigPrefix = "config";
    /// <summary>
    /// Used both as the command name in usage text and as a man page folder prefix.
    /// </summary>
    private const string ToolName = "server";

    public static ParseResult Parse(Type[] verbTypes, string[] args)
    {
        // Long option names match without regard to case.
        var settings = new ParserOptions { CaseSensitiveOptionLongNames = false };
        return Parser.Parse(verbTypes, args, settings);
    }

    /// <summary>
    /// Returns true with options set on success; a help request also returns true but leaves
    /// options null, so callers must check options before use.
    /// </summary>
    public static bool TryGetOptions(ParseResult result, string defaultManPage, out VerbOptionsBase? options)
    {
        options = null;
        var parsedOptions = (VerbOptionsBase)result.Instance;
        if (parsedOptions == null)
        {
            ShowManPage(defaultManPage);
            return false;
        }

        if (parsedOptions.Help)
        {
            // A man page name given with the option is mapped through ResolveManPage; without one,
            // the default page is shown.
            var manPage = parsedOptions.ManPageFileName != null
                ? ResolveManPage(parsedOptions.ManPageFileName)
                : defaultManPage;
            ShowManPage(manPage);
            return true;
        }

        switch (result)
        {
            case Parsed parsed:
                foreach (var warning in parsed.Warnings)
                {
                    Output.Screen.Warning(warning.ToString());
                }

                options = (VerbOptionsBase)parsed.Instance;
                return true;

            case NotParsed notParsed:
                foreach (var error in notParsed.BindingResult.Errors)
                {
                    Output.Screen.Error(error.ToString());
                }

                // The usage text is escaped because square brackets in it would otherwise be read
                // as Spectre markup.
                Output.Screen.Markup(
                    "Usage: [bold]" + HelpText.Usage(notParsed.BindingResult.Type, ToolName).EscapeMarkup() + "[/]");
                Output.Screen.Markup(
                    "For more information run [bold]" + HelpText.VerbCommand(notParsed.BindingResult.Type, ToolName).EscapeMarkup() + "[/]");
                return false;

            // Only Parsed and NotParsed are handled; any other result type throws.
            default:
                throw new NotSupportedException();
        }
    }

    public static void ShowManPage(string name)
    {
        // For example, name "config/users" reads "config/users.md" under the man page folder.
        var path = Path.Combine(PathUtils.ManPageFolder, name + ".md");
        ManPageRenderer.Render(File.ReadAllText(path), null);
    }

    private static string ResolveManPage(string fileName)
    {
        // For example, "config/users" becomes Path.Combine("config", "users"), which uses the
        // platform separator, and "server/start" becomes Path.Combine("server", "start"); a name
        // with neither prefix is returned unchanged.
        return TryStripPrefix(ConfigPrefix) ?? TryStripPrefix(ToolName) ?? fileName;

        string? TryStripPrefix(string prefix)
        {
            return fileName.StartsWith(prefix + "/")
                ? Path.Combine(prefix, fileName.Substring(prefix.Length + 1))
                : null;
        }
    }
}
