/*
 * Wraps another exception as the inner cause, optionally with a new message.
 */
namespace ExceptionWrapping;

using System;

internal class WrappedException : Exception
{
    /// <summary>
    /// Copies the inner message; a null inner throws NullReferenceException.
    /// </summary>
    public WrappedException(Exception inner) : this(inner.Message, inner)
    {
    }

    public WrappedException(string message, Exception inner) : base(message, inner)
    {
    }
}
