/*
 * An exception type visible only inside its assembly, whose three constructors pass their
 * arguments to Exception unchanged.
 */
using System;

namespace MailInternals
{
    internal class InternalMailException : Exception
    {
        public InternalMailException() {}

        public InternalMailException(string message) : base(message) {}

        public InternalMailException(string message, Exception innerException) : base(message, innerException) {}
    }
}
