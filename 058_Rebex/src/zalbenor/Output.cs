/*
 * Routes program output to two places: the Serilog log and the Spectre console. It also switches
 * global console capabilities between an interactive console mode and a service mode. Screen
 * writes to the console only when service mode is off and no Suppress scope is active in the
 * current async flow. Report sends each message to both the log and Screen. Terminal writes
 * unconditionally and rewrites the "[s]" style tag. DebugLog and DebugConsole calls are kept only
 * in builds that define DEBUG. The static constructor selects console mode on first use and then
 * turns colour off if NO_COLOR is exactly "1".
 */
namespace zalbenor;

public static class Output
{
    public const string DebugSymbol = "DEBUG";

    /// <summary>
    /// The lookbehind skips "[[s]", which Spectre reads as an escaped literal bracket. For example,
    /// "[s]ok[/]" becomes "[white]ok[/]" and "[[s]" is left unchanged.
    /// </summary>
    public static string ApplyStyles(string text) => standardStyle.Replace(text, "[white]");

    /// <summary>
    /// Doubling the braces makes Serilog print the text literally instead of reading "{name}" as a
    /// property placeholder. For example, "{x}" becomes "{{x}}".
    /// </summary>
    public static string EscapeTemplate(this string text) => text.Replace("{", "{{").Replace("}", "}}");

    public static string EscapeConsoleMarkup(this string text) => Spectre.Console.StringExtensions.EscapeMarkup(text);

    public static string StripMarkup(this string text) => Spectre.Console.StringExtensions.RemoveMarkup(text);

    /// <summary>
    /// Renders a Serilog message template with positional values through a throwaway logger. Error
    /// level is used so that Serilog's default Information minimum does not drop the event. Single
    /// throws unless the sink's Events hold exactly one entry.
    /// </summary>
    public static string RenderTemplate(string template, object[] values)
    {
        var configuration = new Serilog.LoggerConfiguration();
        var sink = new przdo.MemoryLogSink();
        configuration.WriteTo.Sink(sink);
        Serilog.Core.Logger logger = configuration.CreateLogger();
        logger.Error(template, values);
        return System.Linq.Enumerable.Single(sink.Events).RenderMessage().Trim();
    }

    /// <summary>
    /// The level is checked first so that escaping is skipped for disabled levels. The message is
    /// written as a template with no arguments, so after escaping it appears verbatim.
    /// </summary>
    private static void LogEscaped(string message, Serilog.Events.LogEventLevel level)
    {
        if (!IsLogEnabled(level))
        {
            return;
        }
        string template = message.EscapeTemplate();
        Serilog.Log.Write(level, template);
    }

    /// <summary>
    /// Used for console markup text: tags are removed before brace escaping, so the log line holds
    /// only the visible text.
    /// </summary>
    private static void LogStripped(string message, Serilog.Events.LogEventLevel level)
    {
        if (!IsLogEnabled(level))
        {
            return;
        }
        string template = message.StripMarkup().EscapeTemplate();
        Serilog.Log.Write(level, template);
    }

    private static bool IsLogEnabled(Serilog.Events.LogEventLevel level) => Serilog.Log.IsEnabled(level);

    /// <summary>
    /// Forces true colour and ANSI regardless of what the terminal reported.
    /// </summary>
    public static void EnableConsoleMode()
    {
        serviceMode = false;
        Spectre.Console.AnsiConsole.Profile.Capabilities.ColorSystem = Spectre.Console.ColorSystem.TrueColor;
        Spectre.Console.AnsiConsole.Profile.Capabilities.Ansi = true;
    }

    /// <summary>
    /// With service mode set, every Screen method returns without writing; Report still logs.
    /// </summary>
    public static void EnableServiceMode()
    {
        serviceMode = true;
        DisableColors();
        Spectre.Console.AnsiConsole.Profile.Capabilities.Ansi = false;
    }

    public static void DisableColors()
    {
        Spectre.Console.AnsiConsole.Profile.Capabilities.ColorSystem = Spectre.Console.ColorSystem.NoColors;
    }

    private static readonly System.Text.RegularExpressions.Regex standardStyle = new System.Text.RegularExpressions.Regex("(?<!\\[)\\[s\\]", System.Text.RegularExpressions.RegexOptions.Compiled);

    private static bool serviceMode;

    public static bool IsServiceMode => serviceMode;

    /// <summary>
    /// Runs before the first use of Output, so every process starts in console mode.
    /// </summary>
    static Output()
    {
        EnableConsoleMode();
        if (System.Environment.GetEnvironmentVariable("NO_COLOR") == "1")
        {
            DisableColors();
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Shared gate for every Screen method.
        /// </summary>
        private static bool CanWrite => !Output.IsServiceMode && !IsSuppressed;

        /// <summary>
        /// Holds no state, so each Dispose decrements the shared depth once; each Suppress needs
        /// exactly one matching Dispose.
        /// </summary>
        private readonly struct SuppressionScope : System.IDisposable
        {
            public void Dispose()
            {
                suppressionDepth.Value--;
            }
        }

        /// <summary>
        /// Nested calls stack: two Suppress scopes need two disposals before output resumes.
        /// </summary>
        public static System.IDisposable Suppress()
        {
            suppressionDepth.Value++;
            return new SuppressionScope();
        }

        /// <summary>
        /// AsyncLocal limits suppression to the current async flow and the flows it starts. Other
        /// threads keep writing.
        /// </summary>
        private static readonly System.Threading.AsyncLocal<int> suppressionDepth = new System.Threading.AsyncLocal<int>();

        public static bool IsSuppressed => suppressionDepth.Value > 0;

        public static void MarkupLine(string text)
        {
            if (CanWrite)
            {
                Output.Terminal.MarkupLine(text);
            }
        }

        public static void Markup(string text)
        {
            if (CanWrite)
            {
                Output.Terminal.Markup(text);
            }
        }

        /// <summary>
        /// Behaves the same as MarkupLine; the text is parsed as markup after the [s] rewrite.
        /// </summary>
        public static void InfoMarkup(string text)
        {
            if (CanWrite)
            {
                Output.Terminal.MarkupLine(text);
            }
        }

        /// <summary>
        /// Written through WriteLine rather than Markup, so brackets in the text print literally.
        /// </summary>
        public static void Info(string text)
        {
            if (CanWrite)
            {
                Spectre.Console.AnsiConsole.WriteLine(text);
            }
        }

        /// <summary>
        /// Escaping makes any brackets in the message show inside the green span rather than being
        /// parsed as tags.
        /// </summary>
        public static void Success(string text)
        {
            if (CanWrite)
            {
                Output.Terminal.MarkupLine("[green]" + text.EscapeConsoleMarkup() + "[/]");
            }
        }

        /// <summary>
        /// The text is not escaped, so the caller's own markup takes effect inside the yellow span.
        /// </summary>
        public static void WarningMarkup(string text)
        {
            if (CanWrite)
            {
                Output.Terminal.MarkupLine("[yellow]" + text + "[/]");
            }
        }

        public static void Warning(string text)
        {
            if (CanWrite)
            {
                Output.Terminal.MarkupLine("[yellow]" + text.EscapeConsoleMarkup() + "[/]");
            }
        }

        public static void NewLine()
        {
            if (CanWrite)
            {
                Spectre.Console.AnsiConsole.WriteLine();
            }
        }

        public static void ErrorMarkup(string text)
        {
            if (CanWrite)
            {
                Output.Terminal.MarkupLine("[red]" + text + "[/]");
            }
        }

        public static void Error(string text)
        {
            if (CanWrite)
            {
                Output.Terminal.MarkupLine("[red]" + text.EscapeConsoleMarkup() + "[/]");
            }
        }
    }

    public static class DebugLog
    {
        /// <summary>
        /// Because of Conditional, calls and their argument evaluation are removed from callers
        /// compiled without DEBUG.
        /// </summary>
        [System.Diagnostics.Conditional(DebugSymbol)]
        public static void Write(string message)
        {
            Output.LogEscaped(message, Serilog.Events.LogEventLevel.Debug);
        }
    }

    public static class DebugConsole
    {
        [System.Diagnostics.Conditional(DebugSymbol)]
        public static void WriteLine(string message)
        {
            // Checks only service mode, so this output ignores Screen suppression.
            if (!Output.IsServiceMode)
            {
                Spectre.Console.AnsiConsole.Foreground = Spectre.Console.Color.Yellow;
                Spectre.Console.AnsiConsole.WriteLine(message);
                Spectre.Console.AnsiConsole.ResetColors();
            }
        }
    }

    /// <summary>
    /// Each method logs first and then writes to the screen. Logging happens even when Screen
    /// output is gated off.
    /// </summary>
    public static class Report
    {
        public static void Error(string message)
        {
            Output.LogEscaped(message, Serilog.Events.LogEventLevel.Error);
            Output.Screen.Error(message);
        }

        /// <summary>
        /// The log receives the markup stripped to plain text, while the screen receives the markup
        /// rendered.
        /// </summary>
        public static void ErrorMarkup(string message)
        {
            Output.LogStripped(message, Serilog.Events.LogEventLevel.Error);
            Output.Screen.ErrorMarkup(message);
        }

        public static void Info(string message)
        {
            Output.LogEscaped(message, Serilog.Events.LogEventLevel.Information);
            Output.Screen.Info(message);
        }

        public static void InfoMarkup(string message)
        {
            Output.LogStripped(message, Serilog.Events.LogEventLevel.Information);
            Output.Screen.InfoMarkup(message);
        }

        public static void Success(string message)
        {
            Output.LogEscaped(message, Serilog.Events.LogEventLevel.Information);
            Output.Screen.Success(message);
        }

        public static void Warning(string message)
        {
            Output.LogEscaped(message, Serilog.Events.LogEventLevel.Warning);
            Output.Screen.Warning(message);
        }

        public static void WarningMarkup(string message)
        {
            Output.LogStripped(message, Serilog.Events.LogEventLevel.Warning);
            Output.Screen.WarningMarkup(message);
        }
    }

    /// <summary>
    /// Writes with no service-mode or suppression check.
    /// </summary>
    public static class Terminal
    {
        public static void WriteError(string text)
        {
            // The interpolated form escapes the value, so the text shows literally in red; the [s]
            // rewrite is not applied here.
            Spectre.Console.AnsiConsole.MarkupLineInterpolated($"[red]{text}[/]");
        }

        public static void WriteLine(string text)
        {
            Spectre.Console.AnsiConsole.WriteLine(text);
        }

        public static void MarkupLine(string text)
        {
            Spectre.Console.AnsiConsole.MarkupLine(Output.ApplyStyles(text));
        }

        public static void Markup(string text)
        {
            Spectre.Console.AnsiConsole.Markup(Output.ApplyStyles(text));
        }
    }
}
