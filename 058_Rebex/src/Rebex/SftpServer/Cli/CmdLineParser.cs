/*
 * Turns command-line arguments into a verb model and decides, for a chosen verb, whether the
 * caller should go on running it. Parse builds the model in a lenient mode. When then checks its
 * result: it prints help text from the docs folder, logs parse errors, or hands back the parsed
 * options. ToConsole is the one place where help text files are read and printed.
 */
using System;
using System.Diagnostics;
using System.IO;
using Rebex.CommandLine;
using Rebex.SftpServer.Extensions;
using Rebex.SftpServer.Logging;
using Spectre.Console;

namespace Rebex.SftpServer.Cli
{
    using Path = System.IO.Path;
    public static class CmdLineParser
    {
        public static VerbRunModelController Parse(Type[] types, string[] args)
        {
            // Lenient parsing: unknown input and wrong argument counts for verbs do not stop
            // parsing, and a parse error shows the top-level help.
            var ctx = new ParseContext() { Strict = false, AllowIncorrectNumberOfArgumentsForVerbs = true, ShowTopLevelHelpOnError = true };
            var res = VerbRunModelFactory.Create(types, args, ctx);
            return res;
        }

        /// <summary>
        /// Returns true when the caller may go on. After a help request it also returns true, but
        /// parsed stays null, so callers must check parsed as well.
        /// </summary>
        public static bool When(VerbRunModelController verb, string verbName, out VerbOptionsBase parsed)
        {
            VerbOptionsBase parsedCmd = null;
            parsed = parsedCmd;

            VerbOptionsBase parsedOptions = verb.Value as VerbOptionsBase;
            if (parsedOptions == null)
            {
                ToConsole(verbName);
                return false;
            }

            if (parsedOptions.Help)
            {
                // A ManPageFileName such as "man/serve" is rebuilt with the platform separator;
                // without one, the verb name itself names the help file.
                var path = parsedOptions.ManPageFileName != null ? GetRelativeFilePath(parsedOptions.ManPageFileName) : verbName;
                ToConsole(path);
                return true;
            }

            // Errors the parser was asked to report are logged only at debug level here, and
            // parsing still counts as a success.
            if (verb is VerbRunModel tl)
            {
                foreach (var item in tl.RequestedErrors) Log.Debug(item.ToString());
                parsed = tl.Value as VerbOptionsBase;
                return true;
            }
            else if (verb is VerbRunModelFallback fallback)
            {
                // A fallback verb logs its errors as warnings and returns false without printing
                // any help.
                foreach (var item in fallback.FallbackValue.RequestedErrors) Log.Warning(item.ToString());
                Log.Verbose("Falling back to " + ManPages.GetVerbName(fallback.FallbackValue.VerbType, "man").EscapeMarkup() + " for subcommand execution");
                Log.Verbose("   Should show help: " + ManPages.GetManPageFileName(fallback.FallbackValue.VerbType, "man").EscapeMarkup() + " with ");
                return false;
            }

            // Any other controller type is not handled.
            throw new NotSupportedException();

            // Checks "bin/" before "man/"; a path with neither prefix is returned unchanged.
            static string GetRelativeFilePath(string p)
            {
                var txt = p;
                var found = findRelativeFilePath("bin");
                if (found != null) return found;
                found = findRelativeFilePath("man");
                if (found != null) return found;

                return txt;

                string findRelativeFilePath(string prefix)
                {
                    if (txt.StartsWith(prefix + "/"))
                    {
                        return Path.Combine(prefix, txt.Substring(prefix.Length + 1));
                    }
                    return null;
                }
            }
        }

        public static void ToConsole(string p)
        {
            // For example, "serve" reads DocsLocation/serve.txt; File.ReadAllText throws if that
            // file does not exist.
            var file = Path.Combine(Helptext.DocsLocation, p + ".txt");
            var txt = File.ReadAllText(file);
            Helptext.PrintToConsole(txt);
        }
    }
}
