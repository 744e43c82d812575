/*
 * Exception type shaped like the other one: a message plus an optional inner cause.
 */
using System;

namespace SshInternal
{
    class SshFailureException : Exception
    {
        public SshFailureException(string message) : base(message)
        {
        }
        public SshFailureException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
