/*
 * Internal exception type whose three constructors pass any message and inner exception straight
 * to Exception.
 */
using System;

namespace MailInternals;

internal class MailInternalException : Exception
{
    public MailInternalException()
    {
    }

    public MailInternalException(string message) : base(message)
    {
    }

    public MailInternalException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
