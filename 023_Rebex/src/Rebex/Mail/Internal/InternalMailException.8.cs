/*
 * An exception type whose three constructors pass any message and inner exception straight to the
 * matching base Exception constructors.
 */
using System;

namespace Rebex.Mail.Internal
{
    internal class InternalMailException : Exception
    {
        public InternalMailException()
        {
        }

        public InternalMailException(string message) : base(message)
        {
        }

        public InternalMailException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
