/*
 * Parses command-line arguments into verb options and shows man pages. Parse runs the verb parser
 * with fixed settings, and TryGetOptions then reads the result. It shows a man page when options
 * are missing or help is asked for, prints warnings on success, and prints errors plus usage and
 * help hints on failure. ShowManPage reads a page file, strips it with a shared compiled regex and
 * renders it.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Rebex.SftpServer.Cli;
using Spectre.Console;

namespace Rebex.SftpServer.Core;
using Path = System.IO.Path;

public static class VerbParsing
{
    /// <summary>
    /// Compiled once and shared by every ShowManPage call.
    /// </summary>
    private static readonly Regex ManPageCleanup = new Regex("", RegexOptions.Compiled);

    public static ParserResult Parse(Type[] verbTypes, string[] args)
    {
        // Verb and option names match in any case, unknown arguments are skipped instead of
        // failing, and the parser handles help by itself.
        var settings = new ParserSettings { CaseSensitive = false, IgnoreUnknownArguments = true, AutoHelp = true };
        return VerbParser.Parse(verbTypes, args, settings);
    }

    public static bool TryGetOptions(ParserResult result, string verbName, out VerbOptionsBase? options)
    {
        options = null;

        // A null value means no verb options were produced, so the man page named after the verb
        // is shown and the method returns false.
        var verbOptions = (VerbOptionsBase)result.Value;
        if (verbOptions == null)
        {
            ShowManPage(verbName);
            return false;
        }

        // Help returns true while options stays null, so callers must check options for null
        // before using them.
        if (verbOptions.Help)
        {
            // If the options name a man page file, that file name is resolved; otherwise the verb
            // name is used as the page name.
            string page = verbOptions.ManPageFileName != null ? ResolveManPage(verbOptions.ManPageFileName) : verbName;
            ShowManPage(page);
            return true;
        }

        switch (result)
        {
            // Warnings do not stop parsing: each is printed and the parsed options are still
            // returned.
            case ParsedResult parsed:
                foreach (var warning in parsed.Warnings)
                {
                    ConsoleOutput.Current.Warning(warning.ToString());
                }

                options = (VerbOptionsBase)parsed.Value;
                return true;

            // Each error is printed, followed by usage and help hint lines for the verb; the hint
            // text is escaped so Spectre markup characters print as they are.
            case NotParsedResult notParsed:
                foreach (var error in notParsed.Info.Errors)
                {
                    ConsoleOutput.Current.Error(error.ToString());
                }

                ConsoleOutput.Current.MarkupLine("" + HelpHints.UsageLine(notParsed.Info.VerbName, "").EscapeMarkup() + "");
                ConsoleOutput.Current.MarkupLine("" + HelpHints.HelpLine(notParsed.Info.VerbName, "").EscapeMarkup() + "");
                return false;

            // Only the two result types above are handled; any other subtype throws.
            default:
                throw new NotSupportedException();
        }
    }

    private static string ResolveManPage(string fileName)
    {
        // The first section prefix that matches wins; if neither matches, the file name is
        // returned unchanged.
        return StripSection("") ?? StripSection("") ?? fileName;

        string? StripSection(string section)
        {
            // On a match, the section plus one more character is cut from the front and the rest
            // is joined under the section as a subdirectory.
            if (fileName.StartsWith(section + ""))
            {
                return Path.Combine(section, fileName.Substring(section.Length + 1));
            }

            return null;
        }
    }

    public static void ShowManPage(string name)
    {
        // The page name gets a fixed suffix under the man page directory; File.ReadAllText throws
        // if the file is missing.
        string path = Path.Combine(AppPaths.ManPageDirectory, name + "");
        string text = File.ReadAllText(path);
        text = ManPageCleanup.Replace(text, "");
        ManPageRenderer.Render(text, null);
    }
}
