/*
 * Sends messages to the Serilog logger, the Spectre.Console terminal, or both. SetAnsiSupport
 * stores the flag that every DisplayLog method and the debug writer check first. With ANSI
 * disabled those print nothing, while LogAndConsole methods still write their log entry. Log text
 * has its brackets doubled, and for color variants its Spectre tags are removed first. Markup
 * console output has ANSI escape codes stripped before Spectre parses it.
 */
using System.Diagnostics;
using System.Text.RegularExpressions;
using Serilog;
using Serilog.Events;
using Spectre.Console;

namespace SftpServer.console;

public static class AsciiAnsiOutput
{
    internal const string DEBUG = nameof (DEBUG);

    /// <summary>
    /// Matches an escape sequence made of ESC and [, then any characters outside @ to ~, then one
    /// final character in that range. Example: "\x1B[31mred" filters to "red".
    /// </summary>
    private static readonly Regex RemoveAnsi =
        new Regex (@"\x1B\[[^@-~]*[@-~]", RegexOptions.Compiled);
    
    private static bool _ansiDisabled = false;
    public static  bool AnsiDisabled => _ansiDisabled;

    public static string FilterAnsiCode (string str) => RemoveAnsi.Replace (str, string.Empty);
    
    /// <summary>
    /// Doubles every bracket, the Spectre escape form. Example: "[a]" becomes "[[a]]".
    /// </summary>
    public static string EscapeMarkup (string text) =>
        text.Replace ("[", "[[").Replace ("]", "]]");

    public static string MarkupEscape (string text) => Spectre.Console.StringExtensions.EscapeMarkup (text);
    
    public static string RemoveMarkup (string text) => Spectre.Console.StringExtensions.RemoveMarkup (text);

    public static class AnsiNotSupport
    {
        /// <summary>
        /// Calls to this method are removed unless DEBUG is defined, and even then it prints
        /// nothing while ANSI is disabled.
        /// </summary>
        [Conditional (DEBUG)]
        public static void WriteLineWithDebug (string message)
        {
            if (AnsiDisabled) return;

            AnsiConsole.Foreground = Color.Yellow;
            AnsiConsole.WriteLine (message);
            AnsiConsole.ResetColors ();
        }
    }

    /// <summary>
    /// Creates a short-lived logger whose only sink is a ConsoleLogSink, logs the template and
    /// values at error level, and returns the sink's text with surrounding whitespace trimmed.
    /// </summary>
    public static string GetLogMessage (string str, object[] values)
    {
        Serilog.LoggerConfiguration loggerConfiguration = new LoggerConfiguration ();
        var                         consoleLogSink      = new ConsoleLogSink ();

        loggerConfiguration.WriteTo.Sink (consoleLogSink);

        var logger = loggerConfiguration.CreateLogger ();
        logger.Error (str, values);

        return consoleLogSink.ToString ().Trim ();
    }

    public static void SetAnsiSupport (bool disableAnsi, bool noColor)
    {
        _ansiDisabled = disableAnsi;

        // Either flag removes color, but only disableAnsi turns off ANSI output and silences the
        // DisplayLog methods.
        if (disableAnsi || noColor) AnsiConsole.Profile.Capabilities.ColorSystem = ColorSystem.NoColors;

        if (disableAnsi) AnsiConsole.Profile.Capabilities.Ansi = false;
    }

    private static void WriteLog (string info, LogEventLevel logLevel)
    {
        // When the level is disabled, nothing is escaped or written.
        if (!CheckIsEnabled (logLevel)) return;

        var message = EscapeMarkup (info);
        Log.Write (logLevel, null, message);
    }

    private static void WriteLogAsciiFilter (string info, LogEventLevel logLevel)
    {
        if (!CheckIsEnabled (logLevel)) return;

        // Spectre tags are removed before escaping, so "[red]x[/]" is logged as just "x".
        var message = EscapeMarkup (RemoveMarkup (info));
        Log.Write (logLevel, null, message);
    }

    private static bool CheckIsEnabled (LogEventLevel level) => Log.IsEnabled (level);

    public static class AnsiConsoleOut
    {
        /// <summary>
        /// Just for DEBUG
        /// </summary>
        /// <param name="str"></param>
        [Conditional (DEBUG)]
        public static void PrintlnFlush (string str) =>
            WriteLog (str, LogEventLevel.Debug);
    }

    /// <summary>
    ///  ConsoleLog.*
    /// Printing only on the console
    /// </summary>
    public static class ConsoleLog
    {
        /// <summary>
        ///   ConsoleLog.PrintLn
        ///
        /// This printing function will not output any character functions, so it can be used when printing the result value
        /// </summary>
        /// <param name="info"></param>
        public static void PrintLn (string info)
        {
            AnsiConsole.WriteLine (info);
        }

        /// <summary>
        ///   ConsoleLog.PrintLnMarkup
        ///
        /// This printing will support printing macros
        /// </summary>
        /// <param name="info"></param>
        public static void PrintLnMarkup (string info)
        {
            // ANSI codes are stripped, but Spectre tags in the text are still rendered. Malformed
            // tags can make MarkupLine throw.
            AnsiConsole.MarkupLine (FilterAnsiCode (info));
        }
    }

    /// <summary>
    ///  DisplayLog.*
    /// Printing only on the console
    /// </summary>
    public static class DisplayLog
    {
        public static void WriteLogColor (string info)
        {
            if (AnsiDisabled) return;

            ConsoleLog.PrintLnMarkup (info);
        }

        public static void WriteLine (string info)
        {
            if (AnsiDisabled) return;

            AnsiConsole.WriteLine (info);
        }

        /// <summary>
        ///   DisplayLog.WriteLogMarkup
        ///
        /// This printing function will support color codes. When encountering unsupported ASCII color characters,
        /// error messages may occur during printing, and the printed text may be incorrectly marked off.
        /// At this time, please use the function to skip printing ConsoleLog.PrintLnMarkup()
        /// </summary>
        /// <param name="info"></param>
        public static void WriteLogMarkup (string info)
        {
            if (AnsiDisabled) return;

            // The text is escaped so its brackets print literally, and the doubled brackets of the
            // wrapper also print as plain brackets.
            ConsoleLog.PrintLnMarkup ($"[[PAGR-WriteLogMarkup]] {Spectre.Console.Markup.Escape (info)}[[End]]");
        }

        public static void WriteLog (string info)
        {
            if (AnsiDisabled) return;

            // The text is not escaped, so any Spectre tags in it are rendered as markup.
            ConsoleLog.PrintLnMarkup ($"PAGR-WriteLog {info}[[End]]");
        }

        public static void WriteLogEscaped (string info)
        {
            if (AnsiDisabled) return;

            ConsoleLog.PrintLnMarkup ($"PAGR-WriteLog {Spectre.Console.Markup.Escape (info)}[[End]]");
        }

        public static void WriteText (string info)
        {
            if (AnsiDisabled) return;

            ConsoleLog.PrintLnMarkup ($"{info}[[End]]");
        }

        public static void WriteTextEscaped (string info)
        {
            if (AnsiDisabled) return;

            ConsoleLog.PrintLnMarkup ($"{Spectre.Console.Markup.Escape (info)}[[End]]");
        }
    }

    /// <summary>
    /// Each method writes the log entry first, then the console line. The console part is skipped
    /// when ANSI is disabled, but the log entry is still written.
    /// </summary>
    public static class LogAndConsole
    {
        public static void ErrorMarkup (string info)
        {
            // The log receives the text with its markup removed, while the console renders the
            // same text as markup.
            WriteLogAsciiFilter (info, LogEventLevel.Error);
            DisplayLog.WriteText (info);
        }

        public static void Information (string info)
        {
            WriteLog (info, LogEventLevel.Information);
            DisplayLog.WriteLine (info);
        }

        public static void InformationColor (string info)
        {
            WriteLogAsciiFilter (info, LogEventLevel.Information);
            DisplayLog.WriteLogColor (info);
        }

        public static void InformationMarkup (string info)
        {
            WriteLog (info, LogEventLevel.Information);
            // The log keeps the raw text with its brackets doubled, while the console shows it
            // escaped inside the wrapper.
            DisplayLog.WriteLogMarkup (info);
        }

        public static void WarningEscaped (string info)
        {
            WriteLog (info, LogEventLevel.Warning);
            DisplayLog.WriteLogEscaped (info);
        }

        public static void WarningColor (string info)
        {
            WriteLogAsciiFilter (info, LogEventLevel.Warning);
            DisplayLog.WriteLog (info);
        }
    }
}
