/*
 * Ties a markup message to exceptions through AddAction, so that a later handler can show that
 * message instead of a default one. The verbatim factories give the exception a plain Message with
 * the markup removed, while the original markup text is kept for the console. They return the
 * exception and leave throwing to the caller. HandleAction runs a function and, if it throws,
 * attaches a message built from that exception and rethrows it.
 */
using System;
using System.Runtime.CompilerServices;

namespace Rebex.SftpServer.Tool;

public static class ActionableExceptions
{
    public static NotSupportedException ThrowVerbatim(string message)
    {
        // Markup.Remove strips Spectre tags, so for example "[s]x[/]" becomes "x" in the
        // exception's own Message.
        var escaped = Spectre.Console.Markup.Remove(message);

        // The single-string AddAction overload attaches the markup text as a FormattedMessage, so
        // the console shows it styled.
        return new NotSupportedException(escaped).AddAction(message);
    }

    public static InvalidOperationException InvalidOperationVerbatim(string message)
    {
        var escaped = Spectre.Console.Markup.Remove(message);

        return new InvalidOperationException(escaped).AddAction(message);
    }

    public static ArgumentException ArgumentVerbatim(string message)
    {
        var escaped = Spectre.Console.Markup.Remove(message);

        return new ArgumentException(escaped).AddAction(message);
    }

    public static T HandleAction<T>(Func<T> function, Func<Exception, string> format)
    {
        try
        {
            return function();
        }
        catch(Exception e)
        {
            e.AddAction(format(e));
            // The bare throw rethrows the same instance with its stack trace, which the attached
            // details are matched against by reference.
            throw;
        }
    }

    public static T HandleVerbatim<T>(Func<T> function, string message)
    {
        // The message ignores the caught exception, so every failure gets the same text, read as
        // markup.
        return HandleAction(function, _ => message);
    }

    public static T HandleFormattedMessage<T>(Func<T> function)
    {
        // The exception's own Message is escaped so that any brackets in it print literally.
        return HandleAction(function, static ex => Spectre.Console.StringExtensions.EscapeMarkup(ex.Message));
    }
}
