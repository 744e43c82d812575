using System;

namespace WrappedErrors;

/// <summary>
/// Wraps an error as InnerException; the one-argument constructor reuses its message and throws
/// NullReferenceException on null, while the two-argument one accepts null.
/// </summary>
class WrappedException : Exception
{
    /// <summary>
    /// Create new instance for the specified exception.
    /// </summary>
    /// <param name="exception">Related exception.</param>
    public WrappedException(Exception exception) : this(exception.Message, exception)
    {
    }

    /// <summary>
    /// Create new instance with the specified message and related exception.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    /// <param name="exception">Related exception.</param>
    public WrappedException(string message, Exception? exception) : base(message, exception)
    {
    }
}
