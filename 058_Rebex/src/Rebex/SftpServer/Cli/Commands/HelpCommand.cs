/*
 * Parses verb arguments and turns the parse result into either usable options or help and
 * diagnostic output. TryGet decides between four outcomes: a man page when there is no value, a
 * man page when the help flag is set, warnings on success, and errors plus usage text on failure.
 * Man pages are read from the executable's directory, stripped of terminal and bracket markup, and
 * echoed as markdown.
 */
using System;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.Client;

using Spectre.Console;

using SystemIO = System.IO;

namespace Rebex.SftpServer.Cli.Commands;

public static class HelpCommand
{
    public static CommandLineResult ParseCommandLine(Type[] optionsTypes, string[] args)
    {
        var options = new CommandLineParserOptions()
        {
            AllowShortSwitches = false,
            EnableMangedFormat = true,
            PermitEOO = true
        };


        var result = CommandLineParser.Parse(optionsTypes, args, options);

        return result;
    }

    /// <summary>
    /// Returns true with null options when help was shown, so callers must check options as well as
    /// the result.
    /// </summary>
    public static bool TryGet(CommandLineResult result, string verb, out VerbOptionsBase? options)
    {
        options = null;
        var verbOptions = (VerbOptionsBase?)result.Value;

        // A null value means no verb options were produced, so the verb's own man page is shown
        // instead.
        if (verbOptions == null)
        {
            ShowManPage(verb);
            return false;
        }

        if (verbOptions.Help)
        {
            // A requested man page name is normalized against the known prefixes first; otherwise
            // the verb name selects the page.
            var helpVerb = verbOptions.ManPageFileName is not null
                               ? FixupManPageFileName(verbOptions.ManPageFileName)
                               : verb;

            ShowManPage(helpVerb);
            return true;
        }

        switch (result)
        {
            case CommandLineSuccess success:
            {
                foreach (var message in success.Messages)
                {
                    Logging.Instance.Warning(message.ToString());
                }

                options = (VerbOptionsBase?)success.Value;
                return true;
            }
            case CommandLineFailure failure:
            {
                foreach (var error in failure.Report.Errors)
                {
                    Logging.Instance.Error(error.ToString());
                }


                // After the errors, the usage line and the synopsis line are printed with markup
                // escaped, so that brackets in the syntax are not read as console styling.
                Logging.Instance.Information(
                    $"usage: {UsageFormatter.FormatUsage(failure.Report.Syntax, Bootstrap.ProgramOptions).EscapeMarkup()}");

                Logging.Instance.Information(
                    $"       {UsageFormatter.FormatSynopsis(failure.Report.Syntax, Bootstrap.ProgramOptions).EscapeMarkup()}");
                return false;
            }
        }

        // Reached only for a result type other than success or failure.
        throw new NotSupportedException();
    }

    /// <summary>
    /// Tries the program list prefix, then the program options prefix; a name matching neither is
    /// returned unchanged.
    /// </summary>
    private static string FixupManPageFileName(string desired)
    {
        var state = new FixupState { File = desired };

        var full = FindMan(Bootstrap.ProgramList, ref state);
        if (full is not null) return full;

        full = FindMan(Bootstrap.ProgramOptions, ref state);
        if (full is not null) return full;

        return state.File;
    }

    public static void ShowManPage(string bundle)
    {
        // For bundle "x", this reads the file "x" plus the man extension in the executable's
        // directory.
        var file = SystemIO.Path.Combine(Bootstrap.ExecutingDirectory, bundle + Bootstrap.ManExtension);

        var content = SystemIO.File.ReadAllText(file);
        content = sResetMarkup.Replace(content, "");
        MarkdownFormatting.Echo(content, null);
    }

    /// <summary>
    /// The first group removes escape sequences of the form ESC[digits;...m, and the second group
    /// removes bracketed tags such as [bold] or [/].
    /// </summary>
    private static readonly System.Text.RegularExpressions.Regex sResetMarkup =
        new System.Text.RegularExpressions.Regex(@"(\x1b\[\d*;[^m]*m)|(\[()?(.*?)\](\/)?)",
                                                 System.Text.RegularExpressions.RegexOptions.Compiled);

    private static string? FindMan(string title, ref FixupState state)
    {
        // Title "p" and file "p/a" give Path.Combine("p","a"); "pa" does not match, because the
        // separator is required right after the title.
        var man = state.File.StartsWith(title + SystemIO.Path.DirectorySeparatorChar);
        if (man)
        {
            return SystemIO.Path.Combine(title, state.File.Substring(title.Length + 1));
        }

        return null;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    private struct FixupState
    {
        public string File;
    }
}
