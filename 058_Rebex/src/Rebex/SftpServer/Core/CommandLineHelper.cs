using System;
using System.IO;
using System.Linq;
using JetBrains.Annotations;
using Rebex.SftpServer.Cli;

// ReSharper disable PossibleMultipleEnumeration

namespace Rebex.SftpServer.Core;
using Path = System.IO.Path;

/// <summary>
/// Utility for command line parsing and manual pages
/// </summary>
[PublicAPI]
public static class CommandLineHelper {
    /// <summary>
    /// Evaluates whether a list of command line arguments contains the option name
    /// </summary>
    public static bool HasOptionName(string[] args) => args.Contains(OptionNames.Name);

    /// <summary>
    /// Evaluates whether a list of command line arguments contains the option alias
    /// </summary>
    public static bool HasOptionAlias(string[] args) => args.Contains(OptionNames.Alias);

    /// <summary>
    /// Gets the argument that comes after the option in a list of command line arguments
    /// </summary>
    public static string GetOptionValue(string[] args) => args.SkipWhile(arg => arg != OptionNames.Value).Skip(1).FirstOrDefault();

    /// <summary>
    /// Runs parser and gets resulting verb from the verb type collection
    /// </summary>
    public static TVerb ParseVerb<TVerb>(Type[] verbTypes, string[] args, string manPage) where TVerb : class {
        // Options are matched case-insensitively, and unambiguous prefixes of option names are
        // accepted.
        var settings = new ParserSettings() {
            CaseSensitive = false,
            AllowAbbreviations = true,
            EnableHelp = true
        };

        var result = CommandLineParser.Parse(verbTypes, args, settings);
        var verb = (VerbOptionsBase) result.Options;
        // When no verb can be determined, the general manual page is shown and null is returned.
        if (verb == null) {
            PrintManPage(manPage);
            return null;
        }

        // A parse that asks for help on a verb without its own manual page falls back to
        // the general manual page.
        if (verb.Help && verb.ManPageFileName is null) {
            PrintManPage(manPage);
            return null;
        }

        // Help takes precedence over both success and errors, and the verb's manual page is
        // printed instead.
        if (verb.Help) {
            PrintVerbManPage(verb);
            return null;
        }

        switch (result) {
            case ParseSuccessResult success: {
                foreach (var warning in success.Warnings) {
                    Serilog.Log.Warning(warning.ToString());
                }

                return (TVerb) success.Options;
            }
            case ParseErrorResult error: {
                foreach (var message in error.Error.Messages) {
                    Console.WriteLine(message);
                }

                // The second line is padded to the same width as the first, so the caret lines up
                // under the failing position.
                Console.WriteLine("Parser error context: " + ErrorContext.GetText(error.Error.Context, "\""));
                Console.WriteLine("                     " + ErrorContext.GetIndent(error.Error.Context, "\"") + "^");

                return null;
            }
            // Only success and error results are expected here, so any other result type throws.
            default:
                throw new NotSupportedException();
        }
    }

    private static void PrintVerbManPage(VerbOptionsBase verb) {
        // A recognised prefix followed by a slash is rebuilt with a path separator, and otherwise
        // the name is used as it stands.
        var manPageName = GetPrefixedManPage("Man") ?? GetPrefixedManPage("\"") ?? verb.ManPageFileName;
        PrintManPage(manPageName);

        string GetPrefixedManPage(string prefix) {
            var fileName = verb.ManPageFileName;
            if (fileName.StartsWith(prefix + "/")) {
                return Path.Combine(prefix, fileName.Substring(prefix.Length + 1));
            }

            return null;
        }
    }

    private static void PrintManPage(string name) {
        // The path is resolved from a fixed relative folder, so a missing file makes ReadAllText
        // throw.
        var path = PathUtil.GetFullPath(Path.Combine("Config/Cli/Man", name + "/man.md"));

        var text = File.ReadAllText(path);

        var document = ManPageParser.Parse(text);
        ManPagePrinter.Print(document);
    }
}
