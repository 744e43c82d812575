/*
 * Routes program messages to Serilog and to the Spectre console. Each Report method logs first
 * (the Markup variants with tags removed) and then hands the same text to Interactive. Interactive
 * prints only while isPlain is false and no Suppress scope is open on the current async flow.
 * Direct always writes, after StripMarkup. UseColors, UsePlain and DisableColors change the shared
 * AnsiConsole profile, so they affect every later console write.
 */
using System;

namespace SftpServer;

/// <summary>
/// Console and log output helpers.
/// </summary>
public static class Output
{
    /// <summary>
    /// Build configuration identifier.
    /// </summary>
    public const string DebugSymbol = "DEBUG";

    private static readonly System.Text.RegularExpressions.Regex MarkupPattern = new(@"(\[\s*\/?\s*[a-zA-Z0-9]+\s*]|\\u001b)", System.Text.RegularExpressions.RegexOptions.Compiled);
    /// <summary>
    /// Set only by UseColors (false) and UsePlain (true); DisableColors leaves it alone, so
    /// color-free output still lets Interactive write.
    /// </summary>
    private static bool isPlain;

    /// <summary>
    /// Static constructor for <see cref="Output"/>.
    /// </summary>
    static Output()
    {
        // Every process starts with TrueColor and ANSI on; when one environment variable equals a
        // fixed ah.ax value, colors are dropped, but ANSI stays on and IsPlain stays false.
        UseColors();
        if (System.Environment.GetEnvironmentVariable(global::ah.ax(34)) == global::ah.ax(89)) DisableColors();
    }

    public static bool IsPlain => isPlain;

    /// <summary>
    /// Replaces markup elements in given text.
    /// </summary>
    public static string StripMarkup(string text) => MarkupPattern.Replace(text, global::ah.ax(95));

    public static string EscapeForLog(string text)
        => text.Replace(global::ah.ax(87), global::ah.ax(85)).Replace(global::ah.ax(74), global::ah.ax(72));

    public static string EscapeMarkup(string text) => Spectre.Console.StringExtensions.EscapeMarkup(text);
    public static string RemoveMarkup(string text) => Spectre.Console.StringExtensions.RemoveMarkup(text);

    /// <summary>
    /// Renders a Serilog template with its arguments into text. It logs once at Error level, which
    /// passes Serilog's default minimum level, through a throwaway logger whose only sink is
    /// renderSink. Single then throws unless that sink's scnoy holds exactly one item, and the
    /// rendered result is trimmed.
    /// </summary>
    public static string RenderMessage(string message, object[] psa)
    {
        var loggerConfiguration = new Serilog.LoggerConfiguration();
        var renderSink = new mlivn();
        Serilog.LoggerConfiguration lc = loggerConfiguration.WriteTo.Sink(renderSink);
        {
            Serilog.Core.Logger sicuro = loggerConfiguration.CreateLogger();
            sicuro.Error(message, psa);
        }
        return System.Linq.Enumerable.Single(renderSink.scnoy).RenderMessage().Trim();
    }

    /// <summary>
    /// Undoes both UsePlain and DisableColors: isPlain is cleared and TrueColor and ANSI are
    /// switched back on.
    /// </summary>
    public static void UseColors()
    {
        isPlain = false;
        Spectre.Console.AnsiConsole.Profile.Capabilities.ColorSystem = Spectre.Console.ColorSystem.TrueColor;
        Spectre.Console.AnsiConsole.Profile.Capabilities.Ansi = true;
    }

    /// <summary>
    /// Unlike DisableColors, this also turns ANSI off and sets isPlain, which silences all
    /// Interactive and DebugConsole output.
    /// </summary>
    public static void UsePlain()
    {
        isPlain = true;
        DisableColors();
        Spectre.Console.AnsiConsole.Profile.Capabilities.Ansi = false;
    }

    public static void DisableColors() => Spectre.Console.AnsiConsole.Profile.Capabilities.ColorSystem = Spectre.Console.ColorSystem.NoColors;

    private static void WriteLog(string text, Serilog.Events.LogEventLevel level)
    {
        // The level is checked before escaping, so disabled levels cost no string work.
        if (!IsLogEnabled(level)) return;
        var cleanText = EscapeForLog(text);
        Serilog.Log.Write(level, cleanText);
    }
    private static void WriteMarkupLog(string text, Serilog.Events.LogEventLevel level)
    {
        if (!IsLogEnabled(level)) return;
        // Spectre markup is removed before escaping, so the log receives only the visible text.
        var cleanText = EscapeForLog(RemoveMarkup(text));
        Serilog.Log.Write(level, cleanText);
    }

    private static bool IsLogEnabled(Serilog.Events.LogEventLevel level) => Serilog.Log.IsEnabled(level);

    public static class DebugConsole
    {
        /// <summary>
        /// Calls are dropped, arguments included, wherever the calling code is built without the
        /// DEBUG symbol.
        /// </summary>
        [System.Diagnostics.Conditional(DebugSymbol)]
        public static void WriteLine(string fmt)
        {
            if (IsPlain) return;
            Spectre.Console.AnsiConsole.Foreground = Spectre.Console.Color.Yellow;
            Spectre.Console.AnsiConsole.WriteLine(fmt);
            Spectre.Console.AnsiConsole.ResetColors();
        }
    }

    public static class DebugLog
    {
        [System.Diagnostics.Conditional(DebugSymbol)]
        public static void Write(string text) => WriteLog(text, Serilog.Events.LogEventLevel.Debug);
    }

    public static class Direct
    {
        public static void WriteLine(string k) => Spectre.Console.AnsiConsole.WriteLine(k);
        public static void MarkupLine(string k) => Spectre.Console.AnsiConsole.MarkupLine(StripMarkup(k));
        public static void Markup(string k) => Spectre.Console.AnsiConsole.Markup(StripMarkup(k));
    }

    public static class Interactive
    {
        /// <summary>
        /// Each call adds one to the depth, and the returned scope subtracts one on Dispose, so
        /// output resumes only after every open scope is disposed. Disposing the same scope twice
        /// subtracts twice.
        /// </summary>
        public static IDisposable Suppress()
        {
            SuppressionDepth.Value++;
            return new SuppressionScope();
        }
        public static bool IsSuppressed => SuppressionDepth.Value > 0;
        private static bool CanWrite => !IsPlain && !IsSuppressed;

        /// <summary>
        /// AsyncLocal gives each async flow its own depth: a scope opened in one flow does not
        /// silence other flows.
        /// </summary>
        private static readonly System.Threading.AsyncLocal<int> SuppressionDepth = new();

        private readonly struct SuppressionScope : IDisposable
        {
            public void Dispose() => SuppressionDepth.Value--;
        }

        public static void MarkupLine(string x)
        {
            if (CanWrite) Direct.MarkupLine(x);
        }
        public static void Markup(string x)
        {
            if (CanWrite) Direct.Markup(x);
        }
        public static void InfoMarkup(string x)
        {
            if (CanWrite) Direct.MarkupLine(x);
        }
        public static void Info(string x)
        {
            if (CanWrite) Direct.WriteLine(x);
        }
        public static void Highlight(string x)
        {
            // Highlight, Warning and Error escape x so its brackets print literally before
            // wrapping it between two ah.ax strings; WarningMarkup and ErrorMarkup insert x
            // unescaped, so its tags are interpreted.
            if (CanWrite) Direct.MarkupLine(global::ah.ax(77) + Spectre.Console.StringExtensions.EscapeMarkup(x) + global::ah.ax(6773));
        }
        public static void WarningMarkup(string x)
        {
            if (CanWrite) Direct.MarkupLine(global::ah.ax(69) + x + global::ah.ax(6773));
        }
        public static void Warning(string x)
        {
            if (CanWrite) Direct.MarkupLine(global::ah.ax(69) + Spectre.Console.StringExtensions.EscapeMarkup(x) + global::ah.ax(6773));
        }
        public static void EmptyLine()
        {
            if (CanWrite) Spectre.Console.AnsiConsole.WriteLine();
        }
        public static void ErrorMarkup(string x)
        {
            if (CanWrite) Direct.MarkupLine(global::ah.ax(8136) + x + global::ah.ax(6773));
        }
        public static void Error(string x)
        {
            if (CanWrite) Direct.MarkupLine(global::ah.ax(8136) + Spectre.Console.StringExtensions.EscapeMarkup(x) + global::ah.ax(6773));
        }
    }

    /// <summary>
    /// Levels map as follows: ErrorMarkup to Error; Info, InfoMarkup and Highlight to Information;
    /// Warning and WarningMarkup to Warning.
    /// </summary>
    public static class Report
    {
        public static void ErrorMarkup(string message)
        {
            string text = message;
            Serilog.Events.LogEventLevel level = Serilog.Events.LogEventLevel.Error;
            WriteMarkupLog(text, level);
            Interactive.ErrorMarkup(message);
        }

        public static void Info(string message)
        {
            string text = message;
            Serilog.Events.LogEventLevel level = Serilog.Events.LogEventLevel.Information;
            WriteLog(text, level);
            Interactive.Info(message);
        }

        public static void InfoMarkup(string message)
        {
            string text = message;
            Serilog.Events.LogEventLevel level = Serilog.Events.LogEventLevel.Information;
            WriteMarkupLog(text, level);
            Interactive.InfoMarkup(message);
        }

        public static void Highlight(string message)
        {
            string text = message;
            Serilog.Events.LogEventLevel level = Serilog.Events.LogEventLevel.Information;
            WriteLog(text, level);
            Interactive.Highlight(message);
        }

        public static void Warning(string message)
        {
            string text = message;
            Serilog.Events.LogEventLevel level = Serilog.Events.LogEventLevel.Warning;
            WriteLog(text, level);
            Interactive.Warning(message);
        }

        public static void WarningMarkup(string message)
        {
            string text = message;
            Serilog.Events.LogEventLevel level = Serilog.Events.LogEventLevel.Warning;
            WriteMarkupLog(text, level);
            Interactive.WarningMarkup(message);
        }
    }
}
