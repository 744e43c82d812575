/*
 * Declares an exception type that adds no state of its own, passing an optional message and inner
 * exception unchanged to Exception.
 */
using System;

namespace Rebex.Mail.Internal
{
    internal class InternalMailException : Exception
    {
        public InternalMailException()
        {
        }

        public InternalMailException(string message)
            : base(message)
        {
        }

        public InternalMailException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
