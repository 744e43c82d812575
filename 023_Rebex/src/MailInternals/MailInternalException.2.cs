/*
 * Declares an assembly-internal exception type whose constructors pass the message and inner
 * exception straight to Exception.
 */
using System;
namespace MailInternals
{
    class MailInternalException : Exception
    {
        public MailInternalException() { }
        public MailInternalException(string msg) : base(msg) { }
        public MailInternalException(string msg, Exception inner) : base(msg, inner) { }

    }
}
