/*
 * Parses command-line arguments into verb option objects and, depending on the outcome, either
 * returns the chosen verb, shows a text man page, or logs errors with hints. ParseArguments
 * produces the result that GetVerbFromAttributeIfUsed then inspects. When a verb asks for help,
 * its man page name is turned into a relative path by GetCommandChain and LookAccepted, and
 * ShowHelpForCommand loads the matching .txt file for rendering.
 */
using System;
using System.IO;
using Rebex.SftpServer.Cli;
using Spectre.Console;

namespace Rebex.SftpServer
{
	using Path = System.IO.Path;
	public static class CliHelpers
	{
		/// <summary>
		/// Parses the command line arguments against the given verb types.
		/// </summary>
		public static ParserResult ParseArguments(Type[] verbTypes, string[] args)
		{
			// Verb and option matching ignores case, and the built-in help and version handling
			// stays enabled.
			var config = new ParserSettings
				             {
					             CaseSensitive = false,
					             AutoHelp      = true,
					             AutoVersion   = true
				             };

			return CommandParser.Parse(verbTypes, args, config);
		}

		public static bool GetVerbFromAttributeIfUsed(ParserResult parserResult, string requestedVerb, out VerbOptionsBase? targetVerb)
		{
			// The out value stays null on every path except a successful parse, so callers must
			// check it even when the method returns true.
			targetVerb = null;

			var verbInstance = (VerbOptionsBase)parserResult.Value;

			// A null value is handled before anything else, and that case returns false after the
			// help for the requested verb is shown.
			if (verbInstance == null)
			{
				ShowHelpForCommand(requestedVerb);
				return false;
			}

			if (verbInstance.Help)
			{
				// A verb that names its own man page gets that name as a relative path, otherwise
				// the requested verb is used; either way the method returns true with no target
				// verb.
				var manPageFileName = verbInstance.ManPageFileName != null ? GetCommandChain(verbInstance.ManPageFileName) : requestedVerb;

				ShowHelpForCommand(manPageFileName);
				return true;
			}

			switch (parserResult)
			{
				case ParsedResult parsed:
					{
						foreach (var message in parsed.Warnings)
							Logger.ErrorHandler.Warning(message.ToString());

						targetVerb = (VerbOptionsBase)parsed.Value;
						return true;
					}
				// Errors are logged one per line, then two hints are printed that are built from
				// the command line the user typed.
				case NotParsedResult notParsed:
					{
						// parse error
						foreach (var yy in notParsed.Context.Errors)
							Logger.ErrorHandler.Error(yy.ToString());

						Logger.ErrorHandler.MarkupLine("[red]Please run [cyan]" + Utils.GetProgramWord(notParsed.Context.CommandLine, Utils.SERVICE).EscapeMarkup() + " help ?[/] for full list of available commands.[/]");
						Logger.ErrorHandler.MarkupLine("[red]Please run [cyan]" + Utils.GetVerbHelpCommand(notParsed.Context.CommandLine, Utils.SERVICE).EscapeMarkup() + "[/] for help about the requested verb.[/]");
						return false;
					}
				default:
					throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Each known top-level prefix is tried in turn; a name matching neither is returned
		/// unchanged, to be used as a file name directly.
		/// </summary>
		private static string GetCommandChain(string r)
		{
			var cur = new Internal { Remains = r };

			var accepted = LookAccepted(Utils.SFTP, ref cur) ?? LookAccepted(Utils.SERVICE, ref cur);

			if (accepted != null)
				return accepted;

			// Not an accepted verb. Hence use the path as-is.
			return cur.Remains;
		}

		/// <summary>
		/// For a command "x" this reads ManPagesDirectory/x.txt in full; a missing file makes
		/// File.ReadAllText throw.
		/// </summary>
		public static void ShowHelpForCommand(string command) => ManPageRenderer.Render(File.ReadAllText(Path.Combine(AppPaths.ManPagesDirectory, command + ".txt")), null);

		/// <summary>
		/// The match is case-sensitive and needs the prefix followed by one space; for prefix "P",
		/// "P user add" gives Path.Combine("P", "user add"), and "Puser" gives null.
		/// </summary>
		private static string? LookAccepted(string starter, ref Internal r)
		{
			// must be 'verb ' prefixed to continue
			if (r.Remains.StartsWith(starter + ' '))
				return Path.Combine(starter, r.Remains.Substring(starter.Length + 1));

			// it's not the top verb, return null
			return null;
		}

		private struct Internal
		{
			public string Remains;
		}
	}
}
