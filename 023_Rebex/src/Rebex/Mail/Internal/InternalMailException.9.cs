/*
 * An exception type visible only inside its assembly; its three constructors pass any message and
 * inner exception straight to System.Exception.
 */
namespace Rebex.Mail.Internal
{
    using System;

    internal class InternalMailException : Exception
    {
        public InternalMailException()
        {
            return;
        }

        public InternalMailException(string message) : base(message)
        {
            return;
        }

        public InternalMailException(string message, Exception innerException) : base(message, innerException)
        {
            return;
        }
    }
}
