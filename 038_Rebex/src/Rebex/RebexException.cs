using System;
using System.IO;

namespace Rebex;

/// <summary>
/// Represents an error that occurred during an operation.
/// </summary>
public class RebexException : Exception
{
    /// <summary>
    /// Initializes a new instance of the <see cref="RebexException"/> class.
    /// </summary>
    public RebexException() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="RebexException"/> class with a specified error message.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    public RebexException(string message) : base(message) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="RebexException"/> class with a specified error message and a reference to the inner exception.
    /// </summary>
    /// <param name="message">The error message that explains the reason for the exception.</param>
    /// <param name="innerException">The exception that is the cause of the current exception.</param>
    public RebexException(string message, Exception innerException) : base(message, innerException) { }

    /// <summary>
    /// Wraps this exception in an <see cref="IOException"/> with the same message.
    /// </summary>
    internal IOException ToIOException()
    {
        // Passing this instance as the inner exception lets code that catches the IOException
        // still reach the original RebexException, with its type, stack trace and any cause,
        // through InnerException. The message is copied so both report the same text.
        return new IOException(Message, this);
    }
}
