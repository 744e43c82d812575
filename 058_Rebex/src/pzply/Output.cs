/*
 * Sends program messages to the Spectre.Console terminal, to the static Serilog logger, or to
 * both. Configure sets a shared quiet flag and colour settings that the console paths check and
 * the log paths ignore. The Interactive methods write only to the console and do nothing when
 * quiet. The Report methods log first and then call the matching Interactive method. Markup is
 * normalized before printing and stripped before logging.
 */
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using Spectre.Console;

namespace pzply;

public static class Output
{
	public static class DebugConsole
	{
		/// <summary>
		/// Because of Conditional, calls to this method are removed entirely from builds where the
		/// DEBUG symbol is not defined, arguments included.
		/// </summary>
		[Conditional("DEBUG")]
		public static void Write(string text)
		{
			if (!IsQuiet)
			{
				AnsiConsole.Foreground = Color.Yellow;
				AnsiConsole.WriteLine(text);
				AnsiConsole.ResetColors();
			}
		}
	}

	public static class DebugLog
	{
		[Conditional("DEBUG")]
		public static void Write(string text)
		{
			WriteLog(text, LogEventLevel.Debug);
		}
	}

	public const string DebugSymbol = "DEBUG";

	/// <summary>
	/// Compiled once and shared. NormalizeMarkup uses it to rewrite every match before
	/// Terminal.MarkupLine hands the text to Spectre.
	/// </summary>
	private static readonly Regex MarkupPattern = new Regex(global::ag.aw(723), RegexOptions.Compiled);

	/// <summary>
	/// Set only by Configure and read through IsQuiet. Until Configure runs it is false, so console
	/// output is on.
	/// </summary>
	private static bool quiet;

	public static bool IsQuiet => quiet;

	public static class Terminal
	{
		public static void WriteLine(string text)
		{
			AnsiConsole.WriteLine(text);
		}

		public static void MarkupLine(string text)
		{
			AnsiConsole.MarkupLine(NormalizeMarkup(text));
		}
	}

	public static class Interactive
	{
		public static void Markup(string text)
		{
			if (!IsQuiet)
			{
				Terminal.MarkupLine(text);
			}
		}

		public static void Text(string text)
		{
			if (!IsQuiet)
			{
				AnsiConsole.WriteLine(text);
			}
		}

		public static void Highlight(string text)
		{
			if (!IsQuiet)
			{
				// The plain-text variants escape the caller's text so that brackets print
				// literally. The Markup variants pass their text through unescaped, so that text
				// must already be valid Spectre markup.
				Terminal.MarkupLine(global::ag.aw(558) + text.EscapeMarkup() + global::ag.aw(6957));
			}
		}

		public static void WarningMarkup(string text)
		{
			if (!IsQuiet)
			{
				Terminal.MarkupLine(global::ag.aw(550) + text + global::ag.aw(6957));
			}
		}

		public static void Warning(string text)
		{
			if (!IsQuiet)
			{
				Terminal.MarkupLine(global::ag.aw(550) + text.EscapeMarkup() + global::ag.aw(6957));
			}
		}

		public static void ErrorMarkup(string text)
		{
			if (!IsQuiet)
			{
				Terminal.MarkupLine(global::ag.aw(6955) + text + global::ag.aw(6957));
			}
		}

		public static void Error(string text)
		{
			if (!IsQuiet)
			{
				Terminal.MarkupLine(global::ag.aw(6955) + text.EscapeMarkup() + global::ag.aw(6957));
			}
		}
	}

	/// <summary>
	/// Logging here is limited only by the Serilog level, not by quiet mode, so a quiet run still
	/// records every report. WarningMarkup and ErrorMarkup strip the markup before logging.
	/// </summary>
	public static class Report
	{
		public static void ErrorMarkup(string text)
		{
			string input = text;
			LogEventLevel level = LogEventLevel.Error;
			WriteMarkupLog(input, level);
			Interactive.ErrorMarkup(text);
		}

		public static void Text(string text)
		{
			string message = text;
			LogEventLevel level = LogEventLevel.Information;
			WriteLog(message, level);
			Interactive.Text(text);
		}

		public static void Markup(string text)
		{
			string message = text;
			LogEventLevel level = LogEventLevel.Information;
			WriteMarkupLog(message, level);
			Interactive.Markup(text);
		}

		public static void Highlight(string text)
		{
			string message = text;
			LogEventLevel level = LogEventLevel.Information;
			WriteLog(message, level);
			Interactive.Highlight(text);
		}

		public static void Warning(string text)
		{
			string message = text;
			LogEventLevel level = LogEventLevel.Warning;
			WriteLog(message, level);
			Interactive.Warning(text);
		}

		public static void WarningMarkup(string text)
		{
			string message = text;
			LogEventLevel level = LogEventLevel.Warning;
			WriteMarkupLog(message, level);
			Interactive.WarningMarkup(text);
		}
	}

	public static string NormalizeMarkup(string text)
	{
		return MarkupPattern.Replace(text, global::ag.aw(717));
	}

	/// <summary>
	/// The result is used as a Serilog message template in WriteLog and WriteMarkupLog, with no
	/// arguments supplied.
	/// </summary>
	public static string EscapeTemplate(string text)
	{
		return text.Replace(global::ag.aw(709), global::ag.aw(731)).Replace(global::ag.aw(728), global::ag.aw(734));
	}

	public static string EscapeMarkup(string text)
	{
		return text.EscapeMarkup();
	}

	public static string RemoveMarkup(string text)
	{
		return text.RemoveMarkup();
	}

	/// <summary>
	/// Renders the template with its values through a short-lived logger whose only sink is a new
	/// gztfs. It returns that sink's ToString, trimmed.
	/// </summary>
	public static string FormatMessage(string template, object[] values)
	{
		gztfs sink = new gztfs();
		ILogger logger = new LoggerConfiguration().WriteTo.Sink(sink).CreateLogger();
		logger.Error(template, values);
		return sink.ToString().Trim();
	}

	/// <summary>
	/// Quiet mode also forces no colour and turns off ANSI. With noColor alone, ANSI stays on and
	/// only colour is removed.
	/// </summary>
	public static void Configure(bool quiet, bool noColor)
	{
		Output.quiet = quiet;
		bool flag = noColor | quiet;
		if (flag)
		{
			AnsiConsole.Profile.Capabilities.ColorSystem = ColorSystem.NoColors;
		}
		if (quiet)
		{
			AnsiConsole.Profile.Capabilities.Ansi = false;
		}
	}

	private static void WriteLog(string text, LogEventLevel level)
	{
		// Returning early for disabled levels skips the string work entirely.
		if (!IsLogEnabled(level))
		{
			return;
		}
		string messageTemplate = EscapeTemplate(text);
		Log.Write(level, null, messageTemplate);
	}

	private static void WriteMarkupLog(string text, LogEventLevel level)
	{
		if (!IsLogEnabled(level))
		{
			return;
		}
		// Markup is removed before template escaping, so the log gets plain text.
		string messageTemplate = EscapeTemplate(text.RemoveMarkup());
		Log.Write(level, null, messageTemplate);
	}

	private static bool IsLogEnabled(LogEventLevel level)
	{
		return Log.IsEnabled(level);
	}
}
