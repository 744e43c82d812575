/*
 * Internal exception type carrying a message and, optionally, the exception that caused it, both
 * passed straight to System.Exception.
 */
using System;

namespace Rebex.Common
{
    internal class InternalException : System.Exception
    {
        public InternalException(string message) : base(message)
        {
        }
        public InternalException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
