/*
 * Exception type with a message and an optional inner exception preserved as cause.
 */
namespace Errors;

using System;

class ProcessingException : Exception
{
    public ProcessingException(string m) : base(m) { }

    public ProcessingException(string m, Exception inner) : base(m, inner) { }
}
