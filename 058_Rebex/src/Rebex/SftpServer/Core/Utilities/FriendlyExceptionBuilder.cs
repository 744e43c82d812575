using System;
using Rebex.SftpServer.Core.Utilities.Exceptions;
using Spectre.Console;

namespace Rebex.SftpServer.Core.Utilities;

/// <summary>
/// A helper class for creating exceptions that carry a user-facing markup message and for running
/// exception-wrapped closures.
/// </summary>
public static class FriendlyExceptionBuilder
{
    /// <summary>
    /// Creates a <see cref="NotSupportedException"/> from a Spectre.Console markup message.
    /// </summary>
    /// <param name="markupMessage">
    /// The markup message; its plain text becomes the exception message.
    /// </param>
    public static NotSupportedException NotSupported(string markupMessage)
    {
        return Create(markupMessage, msg => new NotSupportedException(msg));
    }

    /// <summary>
    /// Creates a <see cref="InvalidOperationException"/> from a Spectre.Console markup message.
    /// </summary>
    /// <param name="markupMessage">
    /// The markup message; its plain text becomes the exception message.
    /// </param>
    public static InvalidOperationException InvalidOperation(string markupMessage)
    {
        return Create(markupMessage, msg => new InvalidOperationException(msg));
    }

    /// <summary>
    /// Creates a <see cref="ArgumentException"/> from a Spectre.Console markup message.
    /// </summary>
    /// <param name="markupMessage">
    /// The markup message; its plain text becomes the exception message.
    /// </param>
    public static ArgumentException Arg(string markupMessage)
    {
        return Create(markupMessage, msg => new ArgumentException(msg));
    }

    private static T Create<T>(string markupMessage, Func<string, T> factory) where T : Exception
    {
        // The exception message is the markup with its tags removed, so logs and Message show
        // plain text while the original markup is still kept for the console.
        var message = Spectre.Console.Markup.Remove(markupMessage);
        var exception = factory(message);
        // The LogMessage is set after the exception is constructed because metadata is attached to
        // an existing instance.
        exception.SetFriendlyMessage(markupMessage);
        return exception;
    }

    /// <summary>
    ///     Invokes the supplied <paramref name="thunk" /> within a try-catch; on failure, attaches the message built by
    ///     <paramref name="exceptionLogMessage" /> to the exception and rethrows it.
    /// </summary>
    public static T WithExceptionLog<T>(
        Func<T> thunk,
        Func<Exception, string> exceptionLogMessage
    )
    {
        try
        {
            return thunk();
        }
        catch (Exception e)
        {
            // Any LogMessage attached earlier is replaced, and the UserFriendly flag is added to
            // the flags already set.
            e.SetFriendlyMessage(exceptionLogMessage(e));
            // A bare throw is used so the original stack trace is preserved.
            throw;
        }
    }

    /// <summary>
    /// Same as <see cref="WithExceptionLog{T}(System.Func{T},System.Func{System.Exception,string})"/>, using a fixed
    /// markup message.
    /// </summary>
    /// <param name="thunk">The closure to run.</param>
    /// <param name="exceptionLogMessage">The markup message attached on failure.</param>
    public static T WithException<T>(
        Func<T> thunk,
        string exceptionLogMessage
    )
    {
        return WithExceptionLog(thunk, _ => exceptionLogMessage);
    }
    
    /// <summary>
    /// Same as <see cref="WithExceptionLog{T}(System.Func{T},System.Func{System.Exception,string})"/>, using the
    /// escaped exception message.
    /// </summary>
    /// <param name="thunk">The closure to run.</param>
    public static T WithException<T>(
        Func<T> thunk
    )
    {
        // The message is escaped because the exception text is plain and may contain square
        // brackets that markup would otherwise read as tags.
        return WithExceptionLog(thunk, e => e.Message.EscapeMarkup());
    }
}
