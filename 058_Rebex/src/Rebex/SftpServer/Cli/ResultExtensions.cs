/*
 * Parses command-line verbs and decides whether to run a verb or print manual text. Help returns
 * the parsed options only for a successful parse that did not ask for help. In every other case it
 * prints a manual page or logs parse errors, then returns null. Manual pages are plain text files
 * next to the executable, found by appending ".txt" to a page name.
 */
using System;
using System.IO;
using Spectre.Console;

namespace Rebex.SftpServer.Cli
{
	using Path = System.IO.Path;
	public static class ResultExtensions
	{
		public static ParseResult Parse(Type[] verbTypes, string[] args)
		{
			// Option names are matched case-insensitively, and so are enum values, so
			// "--Level=warning" and "--level=Warning" parse the same.
			var settings = new ParserSettings { CaseSensitive = false, CaseInsensitiveEnumValues = true, AutoHelp = true };
			return CommandLineParser.ParseArguments(verbTypes, args, settings);
		}

		public static VerbOptionsBase? Help(ParseResult result, string manpageFileName)
		{
			var invokedVerbOptions = (VerbOptionsBase?)result.Value;

			// With no options object at all, the general manual named by the caller is shown.
			if (invokedVerbOptions == null)
			{
				TryPrintHelpSources(manpageFileName);
				return null;
			}

			// A help request that names no manual page falls back to the general manual.
			if (invokedVerbOptions.Help && invokedVerbOptions.ManPageFileName == null)
			{
				TryPrintHelpSources(manpageFileName);
				return null;
			}

			// The manual page name is known to be non-null here, because a help request without
			// one returned just above.
			if (invokedVerbOptions.Help)
			{
				PrintManPart(invokedVerbOptions);
				return null;
			}

			switch (result)
			{
				// Warnings do not stop the verb, so they are logged and the parsed options are
				// still returned.
				case ParsedResult parsed:
				{
					foreach (var warning in parsed.Warnings)
						AppLog.Default.Warning(warning.ToString());

					return (VerbOptionsBase?)parsed.Value;
				}
				case NotParsedResult notParsed:
				{
					foreach (var error in notParsed.Details.Errors)
						AppLog.Default.Error(error.ToString());

					// Input is escaped so that brackets in user arguments are not read as Spectre
					// console markup.
					AppLog.Default.Information("Specified options:\n" + HelpFormatter.FormatSpecifiedOptions(notParsed.Details.Input, "sftpserver").EscapeMarkup() + "");
					AppLog.Default.Information("Usage:\n" + HelpFormatter.FormatUsage(notParsed.Details.Input, "sftpserver").EscapeMarkup() + "");
					return null;
				}
				// Any ParseResult subtype other than the two handled above is rejected.
				default:
					throw new NotSupportedException();
			}
		}

		private static void PrintManPart(VerbOptionsBase invokedVerbOptions)
		{
			// Turns a "folder.page" name into a path under that folder. For example, "man.users"
			// becomes "man/users" (with the platform separator), while "users" yields null.
			string? MatchHelpManualPath(string fileFolder)
			{
				var combined = invokedVerbOptions.ManPageFileName;
				if (combined.StartsWith(fileFolder + "."))
					return Path.Combine(fileFolder, combined.Substring(fileFolder.Length + 1));
				return null;
			}

			// The "man" prefix is tried first, then "sftpserver". If neither matches, the name is
			// used unchanged.
			var manpageFileName = MatchHelpManualPath("man")
				?? MatchHelpManualPath("sftpserver")
				?? invokedVerbOptions.ManPageFileName;
			TryPrintHelpSources(manpageFileName);
		}

		public static void TryPrintHelpSources(string manpageFileName)
		{
            // For a name of "man/users" this reads "<exe dir>/man/users.txt". File.ReadAllText
            // throws if the file is missing, and that exception reaches the caller.
            var txtPath = Path.Combine(PathResolver.ExeDirectory, manpageFileName + ".txt");
            AnsiMarkupRenderer.Render(File.ReadAllText(txtPath), null);
		}
	}
}
