/*
 * Drives the command-line front end. It parses arguments into one of the given option types and
 * then acts on the result. With no verb, or with help requested, it renders a Markdown man page
 * read from the man pages folder. Middleware errors are printed and their options returned, while
 * operand overflow prints usage and help hints. It returns false when no verb was chosen or on a
 * usage error, and true after help or after reported middleware errors.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Rebex.SftpServer.Cli;
using Serilog;
using Spectre.Console;
using static zalbenor.ConsoleOutput;

namespace zalbenor;

public static class CliHandler
{
    public static ParseResult GetParseResult(Type[] cmdTypes, string[] args)
    {
        // Verbs match regardless of case, so "SVC START" parses like "svc start", and subcommands
        // nest under their parent command.
        AppSettings cfg = new() { UseCommandNameAsVerbPrefix= false, GroupSubCommandsUnderParentCommand=true, CaseInsensitive= true };
        var parsed = CommandLineParser.Parse(cmdTypes, args, cfg);
        return parsed;
    }

    /// <summary>
    /// Matches placeholders written as {{%NAME%}}; ShowManPage strips them so they never reach the
    /// rendered page.
    /// </summary>
    private static readonly Regex variablePattern = new("{{%[^%]+%}}", RegexOptions.Compiled);
    public static bool AppRunnerMiddleware(ParseResult parseResult, string execName, out VerbOptionsBase opts) 
    {
        // opts stays null on every path except the middleware-error case, so callers must check it
        // before use.
        opts = null!;
        var cliOpts = (VerbOptionsBase)parseResult.ParsedSubVerb;
        if (cliOpts == null) 
        {
            // verb is not selected
            ShowManPage(execName);
            return false;
        }

        // Help is checked before the result type, so a help request wins over any parse errors.
        if (cliOpts.Help)
        {
            // print man file
            string manName = cliOpts.ManPageFileName != null ? GetNonLocalizedManPageFileName(cliOpts.ManPageFileName) : execName;
            ShowManPage(manName);
            return true;
        }

        switch (parseResult)
        {
            case MiddlewareStepResult mstr:
                // there is an error
                foreach (var ex in mstr.Exceptions) Out.Error($"{ex}");
                opts = (VerbOptionsBase)mstr.ParsedSubVerb;
                return true;
            case OversuppliedOperandResult oor:
                // parsing error, show usage
                foreach (var ex in oor.Failure.Exceptions) Out.UsageError($"{ex}");
                // EscapeMarkup stops brackets in the usage text from being read as Spectre.Console
                // markup, while the surrounding [s] tags still apply.
                Out.OutLine("Usage: [s]" + oor.Failure.Command.Usage("dorvifen").EscapeMarkup() + "[/]");
                Out.OutLine("Type [s]" + oor.Failure.Command.UsageForHelp("dorvifen").EscapeMarkup() + "--help[/] for help");
                return false;
            default:
                // Any parse result other than the two handled kinds is rejected.
                throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Turns "prefix-rest" into a path under a prefix folder. For example, "dorvifen-user-add"
    /// becomes "dorvifen/user-add". Names that match neither prefix are returned unchanged.
    /// </summary>
    private static string GetNonLocalizedManPageFileName(string cliOptionsManPageName)
    {
        // For example, "dorvifenwa-svc-start" yields dorvifenwa joined with svc-start; a name such
        // as "other-page" is returned unchanged.
        return TryGetNonLocalizedManPageFileName("dorvifenwa")
            ?? TryGetNonLocalizedManPageFileName("dorvifen")
            ?? cliOptionsManPageName;

        string? TryGetNonLocalizedManPageFileName(string prefix)
        {
            if (cliOptionsManPageName.StartsWith(prefix + "-"))
                return System.IO.Path.Combine(prefix, cliOptionsManPageName[(prefix.Length+1)..]);
            return null;
        }
    }

    public static void ShowManPage(string resourceName)
    {
        // The page file is the resource name plus .md under the man pages folder; ReadAllText
        // throws if that file is missing.
        string name = System.IO.Path.Combine(AppPaths.ManPagesFolder, resourceName + ".md");
        string? content = File.ReadAllText(name);
        content = variablePattern.Replace(content, "");
        MarkdownRenderer.RenderMarkdownToConsole(content);
    }
}
