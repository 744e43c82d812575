/*
 * An internal-only exception that carries a message and can optionally wrap the exception that
 * caused it.
 */
using System;

namespace blhug
{
    internal class InternalException : Exception
    {
        public InternalException(string message) : base(message)
        {
        }

        public InternalException(string message, Exception innerEx) : base(message, innerEx)
        {
        }
    }

}
