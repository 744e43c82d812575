using System;
using System.Collections.Generic;

namespace przdo;

/// <summary>
/// Helpers creating exceptions whose critical error message (Spectre.Console markup) is registered for display to the user.
/// </summary>
public static class ExpectedExceptions
{
    /// <summary>
    /// Creates <see cref="NotSupportedException"/> carrying the provided critical error message.
    /// </summary>
    public static NotSupportedException NotSupported(string criticalErrorMessage)
        => Create<NotSupportedException>(criticalErrorMessage, c => new NotSupportedException(c));
    /// <summary>
    /// Creates <see cref="InvalidOperationException"/> carrying the provided critical error message.
    /// </summary>
    public static InvalidOperationException InvalidOperation(string criticalErrorMessage)
        => Create<InvalidOperationException>(criticalErrorMessage, c => new InvalidOperationException(c));
    /// <summary>
    /// Creates <see cref="ArgumentException"/> carrying the provided critical error message.
    /// </summary>
    public static ArgumentException Argument(string criticalErrorMessage)
        => Create<ArgumentException>(criticalErrorMessage, c => new ArgumentException(c));

    /// <summary>
    /// A helper method for creating new instances of <typeparamref name="T"/> whose message is the critical error message without markup.
    /// </summary>
    static T Create<T>(string criticalErrorMessage, Func<string, T> exceptionFactory)
        where T : Exception
    {
        // The exception text gets the markup-free form so logs and stack traces show plain words;
        // the original markup is kept separately for console display.
        var exceptionMessage = Spectre.Console.Markup.Remove(criticalErrorMessage);
        var exception = exceptionFactory(exceptionMessage);
        // Registration happens before the exception is returned, so it is already tracked when the
        // caller throws it and a later handler can look it up.
        jsbob.fkvyd(exception, criticalErrorMessage);
        return exception;
    }
    /// <summary>
    /// Invokes <paramref name="func"/>; any exception it throws is registered with a critical error message and rethrown.
    /// </summary>
    public static T Run<T>(Func<T> func, Func<Exception, string> criticalErrorMessage)
    {
        // Only exceptions thrown by the delegate are registered; the result of a successful call
        // is passed through untouched.
        try
        {
            return func();
        }
        catch (Exception x)
        {
            // The message factory receives the caught exception, so the text can depend on it; if
            // the factory itself throws, that new exception replaces the original one.
            jsbob.fkvyd(x, criticalErrorMessage(x));
            // A bare rethrow keeps the original stack trace, and the registered entry still
            // matches because it is the same exception object.
            throw;
        }
    }
    /// <summary>
    /// Invokes <paramref name="func"/>; any exception it throws is registered with the provided critical error message and rethrown.
    /// </summary>
    public static T RunWithMessage<T>(Func<T> func, string criticalErrorMessage) => Run(func, (_ => criticalErrorMessage));
    /// <summary>
    /// Invokes <paramref name="func"/>; any exception it throws is registered with its own (escaped) message and rethrown.
    /// </summary>
    public static T RunWithExceptionMessage<T>(Func<T> func) => Run(func, x => Spectre.Console.StringExtensions.EscapeMarkup(x.Message));
}
