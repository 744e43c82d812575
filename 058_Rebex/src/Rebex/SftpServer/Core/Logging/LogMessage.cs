using System;
using Serilog;
using Spectre.Console;

namespace Rebex.SftpServer.Core.Logging;
using ILogger = Serilog.ILogger;

/// <summary>
///     A message that is formatted identically and emitted into a log and the CLI.
/// </summary>
public class LogMessage
{
    /// <summary>
    ///     Creates an instance of the <see cref="LogMessage"/>.
    /// </summary>
    /// <param name="level">The message level.</param>
    /// <param name="messageTemplate">The message (template) from which this message is built.</param>
    /// <param name="args">The arguments used to instantiate the message template.</param>
    public LogMessage(LogMessageLevel level, string messageTemplate, object[]? args = null)
    {
        // The template is mandatory because every output path formats it; args may stay null.
        MessageTemplate = messageTemplate ?? throw new ArgumentNullException(nameof(messageTemplate));
        Level = level;
        Args = args;
    }
    
    public string MessageTemplate { get; }
    public object[]? Args { get; }
    public LogMessageLevel Level { get; }

    /// <summary>
    ///     Writes this message as an error to the given <paramref name="log" />.
    /// </summary>
    public void LogTo(ILogger log)
    {
        switch (Level)
        {
            case LogMessageLevel.PlainText:
                // Plain text is escaped so that braces in it are not read as Serilog template
                // holes.
                log.Error(MessageFormatting.EscapeTemplate(MessageTemplate));
                break;
            case LogMessageLevel.Template:
                // Only the Template level passes Args to the logger; the other levels ignore them.
                log.Error(MessageTemplate, Args);
                break;
            case LogMessageLevel.Markup:
                // Markup tags are stripped first, then escaped, so the log holds the visible text
                // only.
                log.Error(MessageFormatting.EscapeTemplate(MessageFormatting.RemoveMarkup(MessageTemplate)));
                break;
            default:
                throw new NotSupportedException();
        }
    }

    /// <summary>
    ///     Writes this message as markup to the given <paramref name="console" />.
    /// </summary>
    public void LogTo(IAnsiConsole console)
    {
        switch (Level)
        {
            case LogMessageLevel.Markup:
                WriteLine(MessageTemplate);
                break;
            case LogMessageLevel.PlainText:
                // Plain text and rendered templates are escaped so that square brackets in them
                // reach the console literally rather than being parsed as markup.
                WriteLine(MessageFormatting.EscapeMarkup(MessageTemplate));
                break;
            case LogMessageLevel.Template:
                // The template is rendered before escaping, so brackets inside argument values are
                // escaped as well.
                WriteLine(MessageFormatting.EscapeMarkup(MessageFormatting.RenderTemplate(MessageTemplate, Args)));
                break;
            default:
                throw new NotSupportedException();
        }

        // Every console line is wrapped in a green style, so the markup passed in must have
        // balanced tags or MarkupLine throws.
        void WriteLine(string markup) => console.MarkupLine("[green]" + markup + "[/]");
    }
}
