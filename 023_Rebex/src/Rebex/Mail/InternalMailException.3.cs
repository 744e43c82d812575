/*
 * Declares an assembly-internal exception whose three constructors pass any message and inner
 * exception to Exception unchanged.
 */
using System;

namespace Rebex.Mail
{
    class InternalMailException : Exception
    {
        public InternalMailException() { }
        public InternalMailException(string message) : base(message) { }
        public InternalMailException(string message, Exception inner) : base(message, inner) { }
    }
}
