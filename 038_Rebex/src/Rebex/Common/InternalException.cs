/*
 * Wraps another exception as an internal exception, keeping it as the inner cause.
 */
using System;

namespace Rebex.Common;

internal class InternalException : Exception
{
    /// <summary>
    /// Copies the wrapped exception's message; passing null throws before the base constructor
    /// runs.
    /// </summary>
    public InternalException(Exception ex)
        : this(ex.Message, ex)
    {
    }

    public InternalException(string message, Exception? inner)
        : base(message, inner)
    {
    }
}
