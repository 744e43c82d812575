/*
 * Attaches a displayable error message to an exception and renders it either to a Serilog logger
 * or to a Spectre console. Kind decides how Message is read: as plain verbatim text, as a Serilog
 * template filled from Args, or as Spectre markup that is already formatted. LogMessage and
 * WriteMessage each switch on Kind, and any Kind value outside the three handled ones throws
 * NotSupportedException.
 */
using Serilog;
using Spectre.Console;
using System;

namespace Rebex.SftpServer.Tool;
using ILogger = Serilog.ILogger;

public class ActionableException
{
	public ActionableException(ActionableExceptionKind kind, string message, object[]? args = null)
	{
		// A null message is rejected here so both renderers can use Message without checks; Args
		// may stay null.
		Message = message ?? throw new ArgumentNullException(nameof(message));
		Kind = kind;
		Args = args;
	}

	public string Message { get; }

	public object[]? Args { get; }

	public ActionableExceptionKind Kind { get; }

	public void LogMessage(ILogger logger)
	{
		switch (Kind)
		{
			case ActionableExceptionKind.VerbatimException:
				{
					logger.Error(MarkupUtils.EscapeTemplate(Message));
					break;
				}
			case ActionableExceptionKind.Message:
				{
					// Message is used as the Serilog template, and Args fill its placeholders.
					logger.Error(Message, Args);
					break;
				}
			case ActionableExceptionKind.FormattedMessage:
				{
					// Markup is stripped first because the log is plain text, and the result is
					// then escaped as template text.
					logger.Error(MarkupUtils.EscapeTemplate(MarkupUtils.StripMarkup(Message)));
					break;
				}
			default:
				throw new NotSupportedException();
		}
	}

	public void WriteMessage(Spectre.Console.IAnsiConsole console)
	{
		switch (Kind)
		{
			case ActionableExceptionKind.VerbatimException:
				{
					DisplayMessage(MarkupUtils.EscapeMarkup(Message), console);
					break;
				}
			case ActionableExceptionKind.Message:
				{
					// The null-forgiving Args assumes this kind was built with arguments; the
					// filled text is escaped so that it shows literally.
					DisplayMessage(MarkupUtils.EscapeMarkup(MarkupUtils.FormatTemplate(Message, Args!)), console);
					break;
				}
			case ActionableExceptionKind.FormattedMessage:
				{
					// FormattedMessage already holds markup, so it is written unescaped and its
					// styling is kept.
					DisplayMessage(Message, console);
					break;
				}
			default:
				throw new NotSupportedException();
		}
	}

	static void DisplayMessage(string message, Spectre.Console.IAnsiConsole console)
	{
		// Every kind ends up inside this red markup, so the inner text must already be valid
		// markup.
		console.MarkupLine($"[red]{message}[/]");
	}
}
