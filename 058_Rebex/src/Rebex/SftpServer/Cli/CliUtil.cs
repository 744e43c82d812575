/*
 * Parses command-line arguments into a ParseTree, then interprets the result. HandleGlobalFlags
 * prints the general man page when no verb was bound and a verb-specific page for --help. It
 * prints warnings for decorated flags, and it prints errors plus usage for missing arguments.
 * PrintMan loads a markdown page from PritemexPaths.Js and renders it.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using CmdParse;
using Spectre.Console;

namespace Rebex.SftpServer.Cli;
using Path = System.IO.Path;

public static class CliUtil
{
	public static ParseTree Parser(Type[] contextType, string[] args)
	{
		// Flags match case-insensitively and may be abbreviated.
		var @params = new BindSettings { PrintUtility = false, RequirePartialFlagsMatch = true, IgnoreCase = true };
		return CmdParser.Create(contextType, args, @params);
	}

	/// <summary>
	/// A false result means output was printed and nothing more should run; the help path returns
	/// true but leaves options null, so callers must check both.
	/// </summary>
	public static bool HandleGlobalFlags(ParseTree tree, string manPageName, out VerbOptionsBase? options)
	{
		options = null;

		var verbOptions = (VerbOptionsBase)tree.Associated;
		if (verbOptions == null)
		{
			PrintMan(manPageName);
			return false;
		}

		if (verbOptions.Help)
		{
			// A verb with its own page name shows that page; otherwise the page passed by the
			// caller is used.
			var helpManPage = verbOptions.ManPageFileName != null ? AdjustManPageName(verbOptions.ManPageFileName) : manPageName;
			PrintMan(helpManPage);
			return true;
		}

		switch (tree)
		{
			case FlagParseTree flags:
			{
				foreach (var flag in flags.Decorate)
				{
					CliConsole.Default.WriteWarning(flag.ToString()!);
				}

				options = (VerbOptionsBase)flags.Associated;
				return true;
			}
			case MissingParseTree missing:
			{
				foreach (var m in missing.Result.Message)
				{
					CliConsole.Default.WriteError(m.ToString()!);
				}

				// The usage and help strings use the program name dorvifen and are escaped before
				// the markup is added.
				CliConsole.Default.WriteInfo("Usage: [s]" + missing.Result.Usage.GetUsageString("dorvifen").EscapeMarkup() + "[/]");
				CliConsole.Default.WriteInfo("Type [s]" + missing.Result.Usage.GetHelpString("dorvifen").EscapeMarkup() + "--help[/] for help");
				return false;
			}
			default:
				// Any other kind of parse tree is not supported.
				throw new NotSupportedException();
		}
	}

	/// <summary>
	/// A page named "dorvifenwa-x" maps to "dorvifenwa/x" and "dorvifen-x" to "dorvifen/x". The
	/// longer prefix is tried first, because "dorvifenwa-..." also starts with "dorvifen". A name
	/// with neither prefix is returned unchanged.
	/// </summary>
	private static string AdjustManPageName(string name)
	{
		static string? Search(string prefix, ref Name name)
		{
			// "dorvifen-user" becomes Path.Combine("dorvifen", "user"); a prefix without the
			// hyphen does not match.
			return name.name.StartsWith(prefix + "-") ? Path.Combine(prefix, name.name[(prefix.Length + 1) ..]) : null;
		}

		var n = new Name { name = name };
		return Search("dorvifenwa", ref n) ?? Search("dorvifen", ref n) ?? n.name;
	}

	/// <summary>
	/// Reads "&lt;name&gt;.md" from PritemexPaths.Js and strips every {{% ... %}} tag before it is
	/// rendered.
	/// </summary>
	public static void PrintMan(string manPageName)
	{
		var file = Path.Combine(PritemexPaths.Js, manPageName + ".md");
		var content = File.ReadAllText(file);
		content = ManRecommendedTag.Replace(content, "");
		content.RenderOrWrap();
	}

	/// <summary>
	/// A tag matches only if no % occurs between "{{%" and "%}}".
	/// </summary>
	private static readonly Regex ManRecommendedTag = new("{{%[^%]+%}}", RegexOptions.Compiled);

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	private struct Name
	{
		public string name;
	}
}
