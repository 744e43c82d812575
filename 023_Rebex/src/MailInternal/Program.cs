/*
 * Declares an exception type whose constructors pass their arguments unchanged to the base
 * Exception.
 */
using System;

namespace MailInternal
{
class MailComponentException : Exception
{
    public MailComponentException()
    {
    }

    public MailComponentException(string message)
    : base(message)
    {
    }

    /// <summary>
    /// Keeps the causing exception as InnerException.
    /// </summary>
    public MailComponentException(string message, Exception innerException)
    : base(message, innerException)
    {
    }
};
}
