/*
 * Exception type that carries a message and can wrap the exception that caused it.
 */
using System;

namespace SshInternal
{
    class SshErrorException : Exception
    {
        public SshErrorException(string message) : base(message)
        {
        }
        public SshErrorException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
