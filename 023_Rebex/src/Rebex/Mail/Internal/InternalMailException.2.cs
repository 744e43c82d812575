/*
 * Defines an assembly-internal exception whose message and inner-exception constructors pass their
 * arguments straight to Exception.
 */
namespace Rebex.Mail.Internal
{
    using System;

    internal class InternalMailException : Exception
    {
        public InternalMailException()
        {
        }

        public InternalMailException(string message) : base(message)
        {
        }

        public InternalMailException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
