using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Serilog;
using Spectre.Console;

namespace zalbenor;

/// <summary>
/// Represents a message which will be
/// written to a logger or to the console.
/// </summary>
public class LogMessage
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly string message;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly object[]? parameters;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly LogMessageFormat format;

    public LogMessage(LogMessageFormat format, string message, object[]? parameters = null)
    {
        // A null message is rejected at construction, so Message is never null.
        this.message = message ?? throw new ArgumentNullException(nameof(message));
        this.format = format;
        this.parameters = parameters;
    }

    public string Message => this.message;

    public object[]? Parameters => this.parameters;

    public LogMessageFormat Format => this.format;

    public void LogTo(ILogger logger)
    {
        switch (Format)
        {
            case LogMessageFormat.Text:
                // Plain text is escaped so that braces in it are not read as template holes.
                logger.Error(
                    LogFormatting.EscapeTemplate(Message));
                break;
            case LogMessageFormat.Template:
                // Only this format passes Parameters, letting the logger capture structured
                // properties.
                logger.Error(Message, Parameters);
                break;
            case LogMessageFormat.Markup:
                // Markup tags are stripped for the log, then the remaining text is escaped as in
                // the Text case.
                logger.Error(
                    LogFormatting.EscapeTemplate(
                        LogFormatting.RemoveMarkup(
                            Message)));
                break;
            default:
                throw new NotSupportedException();
        }
    }

    public void RenderTo(IAnsiConsole console)
    {
        switch (Format)
        {
            case LogMessageFormat.Text:
                // Text and rendered templates are escaped so that square brackets print literally
                // instead of being read as markup.
                RenderConsole(LogFormatting.EscapeMarkup(Message));
                break;
            case LogMessageFormat.Template:
                RenderConsole(LogFormatting.EscapeMarkup(LogFormatting.FormatTemplate(Message, Parameters)));
                break;
            case LogMessageFormat.Markup:
                // Markup is passed through as is, so it must already be valid Spectre markup.
                RenderConsole(Message);
                break;
            default:
                throw new NotSupportedException();
        }
        return;

        void RenderConsole(string markup)
        {
            // Every message is shown in red, so an unbalanced tag inside the markup breaks the
            // whole line.
            console.MarkupLine($"[red]{markup}[/]");
        }
    }
}

/// <summary>
/// Holds a weak reference to an exception together with
/// the settings used to report it.
/// </summary>
public class ExceptionInfo
{
    /// <summary>
    /// ":l" makes Serilog render the string without quotes.
    /// </summary>
    public const string ExceptionMessageTemplate = "{Message:l}";

    /// <summary>
    /// A weak reference does not keep the exception alive, so the exception may be collected while
    /// this info still exists.
    /// </summary>
    private readonly WeakReference<Exception> exceptionReference;

    public ExceptionInfo(Exception wrapped)
    {
        this.exceptionReference = new WeakReference<Exception>(wrapped);
    }

    /// <summary>
    /// Specifies whether exception should preserve stack trace info.
    /// </summary>
    public StackTraceMode ShouldKeepStackTrace { get; set; }

    /// <summary>
    /// Specifies whether and where the exception should be logged.
    /// </summary>
    public LogTargets? ShouldLogMessage { get; set; }

    /// <summary>
    /// Log message to use for the exception.
    /// </summary>
    public LogMessage? LogSettings { get; set; }

    /// <summary>
    /// Exception has not been collected yet?
    /// </summary>
    public bool IsAlive => this.exceptionReference.TryGetTarget(out _);

    /// <summary>
    /// Tries to get the wrapped exception if it has not been collected yet.
    /// </summary>
    public bool TryGetException([NotNullWhen(true)] out Exception? exception) =>
        this.exceptionReference.TryGetTarget(out exception);

    public Exception GetException()
    {
        // Throws once the exception has been collected. Use TryGetException when collection is
        // possible.
        if (!TryGetException(out var exception))
            throw new InvalidOperationException("Exception has been already collected.");
        return exception;
    }
}
