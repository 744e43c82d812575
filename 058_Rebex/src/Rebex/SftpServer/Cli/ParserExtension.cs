/*
 * Parses command-line arguments against a set of verb option types and then acts on the result.
 * Depending on the outcome it prints a help page, warnings or errors to the console, or hands back
 * the parsed verb options. Help pages are Markdown files in the help directory, stripped of paired
 * terminal escape sequences before rendering.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Rebex.SftpServer.Util;

namespace Rebex.SftpServer.Cli;
using Path = System.IO.Path;

public static class ParserExtension
{
    public static ParseResult Parse(Type[] allowedVerbs, string[] args)
    {
        var settings = new ParserSettings
        {
            CaseSensitive = false,
            AutoHelp = true,
            AutoVersion = true
        };

        return CommandLineParser.Parse(allowedVerbs, args, settings);
    }

    /// <summary>
    /// The return value and the out value together give four outcomes. True with options set means
    /// the verb should run. True with options null means a help page was shown. False means help or
    /// errors were printed instead.
    /// </summary>
    public static bool TryHandlePostParse(ParseResult pr, string invokedVerbName, out VerbOptionsBase? verboption)
    {
        verboption = null;
        var value = (VerbOptionsBase?)pr.Value;

        if (value == null)
        {
            RenderToConsole(invokedVerbName);
            return false;
        }

        if (value.Help)
        {
            // A verb may name its own manual page, whose project prefix is resolved first;
            // otherwise the page is named after the invoked verb.
            string actualFile = value.ManPageFileName != null
                ? ResolveManPageFileName(value.ManPageFileName)
                : invokedVerbName;
            RenderToConsole(actualFile);
            return true;
        }

        if (pr is ParsedResult parsed)
        {
            foreach (ParseError warning in parsed.Warnings)
            {
                ConsoleOutput.Instance.Warning(warning.ToString()!);
            }

            verboption = (VerbOptionsBase?)parsed.Value;
            return true;
        }

        if (pr is not NotParsedResult notParsed)
        {
            throw new NotSupportedException();
        }

        // Errors
        foreach (ParseError err in notParsed.Failure.Errors)
        {
            ConsoleOutput.Instance.Error(err.ToString()!);
        }

        ConsoleOutput.Instance.MarkupLine(
            "Error: invalid command line [u]option[/] parameter " +
            Spectre.Console.StringExtensions.EscapeMarkup(UsageFormatter.FormatUsage(notParsed.Failure.Verb, Consts.ProjectName)) +
            "."
        );

        ConsoleOutput.Instance.MarkupLine(
            "Use [u]" +
            Spectre.Console.StringExtensions.EscapeMarkup(UsageFormatter.FormatHelpCommand(notParsed.Failure.Verb, Consts.ProjectName)) +
            "[/] [red]--help[/] for more information."
        );

        return false;
    }

    /// <summary>
    /// Matches two adjacent escape sequences with only whitespace between them, so the replacement
    /// removes both sequences together with that whitespace.
    /// </summary>
    private static readonly Regex MarkupFormatterPostProcessor = new(@"\e\[[\d{1,2};]*m(\s*)\e\[[\d{1,2};]*m",
        RegexOptions.Compiled);

    private static string ResolveManPageFileName(string fileName)
    {
        // The alternative project name is tried before the main one, and a name carrying neither
        // prefix is returned unchanged.
        return StripPrefix(Consts.AlternativeProjectName) ?? StripPrefix(Consts.ProjectName) ?? fileName;

        string? StripPrefix(string prefix)
        {
            if (!fileName.StartsWith(prefix + "/"))
            {
                return null;
            }

            return Path.Combine(prefix, fileName.Substring(prefix.Length + 1));
        }
    }

    public static void RenderToConsole(string path)
    {
        // The page path is relative to the help directory and gets ".md" appended, and
        // File.ReadAllText throws if that file does not exist.
        string fName = Path.Combine(AppConstants.HelpDirectory, path + ".md");
        string content = File.ReadAllText(fName);
        content = MarkupFormatterPostProcessor.Replace(content, "");

        MarkdownConsoleRenderer.Render(content, null);
    }
}
